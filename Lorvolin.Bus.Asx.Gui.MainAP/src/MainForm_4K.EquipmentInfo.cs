/*
 * Switches the image area layout and brings the menus, toolbar buttons and side panels into line
 * with the new layout, the selected area and the play state. It also provides small lookups that
 * get camera and equipment records through command objects from PermissionController, falling back
 * to a default value when the command or the record is unavailable. The layout change reports the
 * current mode and selected area before it updates the controls. It then reads the selected
 * camera's record to decide whether the fish-eye button and the wiper panel apply. The same
 * lookups fill the list of map icon cameras the logged-on user may see. A separate routine packs
 * the form's status flags into one comma-separated message.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Media;
using System.Threading;
using Microsoft.Win32;

using OPE = Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// MainForm for Windows Form.
    /// </summary>
    public partial class MainForm_4K : System.Windows.Forms.Form
    {
        /// <summary>
        /// Change Area Mode
        /// </summary>
        /// <param name="areaMode">Area Mode</param>
        private void ChangeRaiseNumberOfArea(ImageAreaUC.AreaModeType areaMode)
        {
            // The search monitor mode is switched on here if it is off. The matching check near
            // the end of the method switches it off again, so that exit path runs on every layout
            // change.
            if (!_isPOSSearchMonitorDisplay)
            {
                SetPOSSearchMonitorMode(!_isPOSSearchMonitorDisplay);
            }

            // Same pairing as the search monitor above: the rectangle edit mode is entered here,
            // and the check near the end of the method leaves it again.
            if (!this.pnlPcMorRectEdit.Visible)
            {
                SetMORRRectEditMonitorMode(true);
            }
            // Doesn't need mic Setup Control Close-button Near the end button area of each panel such as area change
            MicSetupControlEnable(false);

            // Prev AreaMode Register
            this._prevAreaMode = areaMode;
            // The message is built from the _areaMode field, not from the areaMode argument. In
            // one-area mode the selected area index is always sent as 0. For example, a mode value
            // of 2 with _selectArea 5 gives "2,5".
            int tempSelectArea = this._selectArea;
            if(this._areaMode == ImageAreaUC.AreaModeType.OneMode)
            {
                tempSelectArea = 0;
            }
            string messageString = ((int)(this._areaMode)).ToString();
            messageString = messageString + "," + tempSelectArea.ToString();
            // Judge Window Monitor
            allIP_SendMessageString(WMP_MAIN_P_JUDGE_IMAEG, messageString);
            // Single-area layout: only the one-area switch stays checked. Text input, speed, SD
            // play, print and enhancement controls are then set from the selected area's icon
            // type, camera and judge image.
            if (areaMode == ImageAreaUC.AreaModeType.OneMode)
            {
                // 選択領域表示
                this.mnuStrokesSwitch1.Checked = true;
                this.tbrStrokesSwitch1.Checked = true;

                // The text input controls are hidden for these five icon types and shown for every
                // other type.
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
                // Speed adjustment is shown when the area has no camera (ID 0) or when its icon
                // type is HD300.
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
                chkSdPlay.IsEnabled = true;
                // Every other layout switch in the menu and the toolbar is cleared, so that only
                // the one-area switch checked above stays on.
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

                // Save and print follow _JudgeImage only when the user holds the print category.
                // Without that permission these items keep whatever state they already had.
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

                // Applies only when the visibility enhancement option is licensed. The enhancement
                // controls are then enabled exactly when a judge image is present.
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
                // Unchecking as well as disabling keeps SD play from staying active while the
                // control can't be reached.
                chkSdPlay.IsEnabled = false;
                chkSdPlay.Checked = false;

                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.VisivilityEnhance))
                {
                    this.ChangeEnhancementEnable(false, _areaMode);
                }

                // Any mode not listed here, one-area mode included, falls to default and leaves
                // every layout switch unchecked.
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
            // Both flags stay false unless the selected area has a camera and the camera info
            // command is available.
            bool isPtzType = false;
            CommandInfo commInfo;
            ICameraInfo mtd;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out commInfo);

            // A camera ID of 0 means the area has no camera, so no camera record is fetched and
            // the fish-eye and wiper decisions default to off.
            if (commInfo != null && _areaInfo[_selectArea].imageInfo.cameraID != 0
                && commInfo.CommandStatus == CommandStatus.OK)
            {
                mtd = (ICameraInfo)commInfo.Command;
                OPE.CameraModel camera;
                mtd.GetCameraInfo(_areaInfo[_selectArea].imageInfo.cameraID, out camera);

                // Fish-eye support is judged from the camera's catalog name and version, not from
                // the area's icon type.
                isFishEyeType= CapabilityInfoCommon.CheckFishEyeFunction(camera.DispCatalogName, camera.VersionNo);

                // For equipment type 0, only a pan/tilt unit counts. For type 1, the wiper
                // capability of the model decides. Any other equipment type leaves isPtzType
                // false, which hides the wiper panel further down.
                if (_areaInfo[_selectArea].imageInfo.equipmentType == 0)
                {
                    if (camera.PanTiltType == (int)PanTiltType.PanTiltUnit)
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
                // The fish-eye button is enabled only when all of these hold: a judge image
                // exists, the icon type is one of these three, the camera supports fish-eye,
                // distortion correction is on for the area, the user holds the control category,
                // and _pcMorCheckFlag is false.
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
                && _playState == ImageAreaUC.PlayStateType.PlayLive)
            {
                this.mnuEvMode.Enabled = true;
            }
            else
            {
                this.mnuEvMode.Enabled = false;
            }
            // While EV mode is checked, image-dependent features are disabled. This holds even if
            // branches above had enabled them, because this block runs after those branches.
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

                // With the four-VGA option, the fish-eye crop settings are written to the registry
                // before EV mode takes over.
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FourVga))
                {
                    //4VGARearのレジストリ書き込み EVモード中は機能しないため。
                    ReadWriteFishEyeCropInfo(WM_MAIN_P_FISHEYE_REGISTRY_WRITE);
                }

                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.VisivilityEnhance))
                {
                    // The Closed handler is detached before Close so that closing the form here
                    // does not run its closed-event logic. The field is then cleared so a later
                    // call won't touch the disposed form.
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

            // Leaves the search monitor mode that the start of the method entered.
            if (_isPOSSearchMonitorDisplay)
            {
                // POS SearchMonitor Mode ESC.
                SetPOSSearchMonitorMode(!_isPOSSearchMonitorDisplay);
            }

            // Leaves the rectangle edit mode entered at the start of the method.
            if (this.pnlPcMorRectEdit.Visible)
            {
                // MOR Rect EditMonitor Mode ESC.
                SetMORRRectEditMonitorMode(false);
            }

            // The wiper panel and the privacy mode panel are never shown together. When the wiper
            // panel is hidden, visibility of the privacy panel is left to SetPrivacyModeVisible.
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
            // Returns -1 when the command is unavailable, when equipmentId is 0, or when the
            // lookup returns anything but 0.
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
            // Returns an empty string when the command is unavailable, when the ID is 0, or when a
            // lookup fails.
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

                            if (mtdCamera.GetCameraList(data.EquipmentId, out cameraList) == 0)
                            {
                                // Only the first camera in the list is used, whatever the number
                                // of cameras returned.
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
            // Returns an empty string when the command is unavailable, when cameraId is 0, or when
            // the lookup returns nonzero.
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
        private static int GetCameraCh(int cameraId)
        {
            // Static, so it can be used without a form instance. Returns channel 0 when no camera
            // record is found.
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
            // Returns 0 when the camera record can't be read, so the caller can't tell that case
            // apart from a stored equipment ID of 0.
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
        /// Pan/Tiltタイプを取得
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <returns>Pan/Tiltタイプ</returns>
        private static int GetPanTiltType(int cameraId)
        {
            // Returns 0 when the record can't be read. The caller can't tell that from a stored
            // pan/tilt type of 0.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "MainForm.GetPanTiltType()");

            CommandInfo commInfo;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out commInfo);

            if (commInfo != null && commInfo.CommandStatus == CommandStatus.OK)
            {
                ICameraInfo mtd = (ICameraInfo)commInfo.Command;
                OPE.CameraModel data;

                if (cameraId != 0
                    && mtd.GetCameraInfo(cameraId, out data) == 0)
                {
                    return data.PanTiltType;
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
            // The stored integer is cast straight to FourStreamModeType. If the record can't be
            // read, the result is None.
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
                    // A stored value with no matching enum member still passes the cast unchanged.
                    return (Lorvolin.Bus.Asx.Logic.Equipments.FourStreamModeType)data.FourStreamMode;
                }
            }
            return Lorvolin.Bus.Asx.Logic.Equipments.FourStreamModeType.None;
        }

        /// <summary>
        /// Returns the whole camera record, or null when the command is unavailable, when cameraId
        /// is 0, or when the lookup fails. Callers must check for null before reading fields.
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

        // NV20割込み機能
        private void MakeMapCameraList()
        {
            CommandInfo commInfo;
            // Uses the literal command name "MapMonitor" rather than one of the COMMAND_TYPE
            // constants used above.
            PermissionController.Instance.QueryCommand("MapMonitor", null, out commInfo);

            if (commInfo != null && commInfo.CommandStatus == CommandStatus.OK)
            {
                IMapMonitor mtd = (IMapMonitor)commInfo.Command;
                Collection<Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.MapMonitorInfoModel> model = new Collection<Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.MapMonitorInfoModel>();
                mtd.GetMapList(out model);
                mtd = null;

                if (model.Equals(null))
                {
                    return;
                }
                // Walks every camera on every map and keeps a camera ID only if the logged-on
                // user's partition enables both its equipment (key 0) and the camera itself (key
                // 1).
                foreach (Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.MapMonitorInfoModel mapdata in model)
                {
                    foreach (Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.MapMonitorInfoCameraModel camera in mapdata.MapCameraData)
                    {
                        if ((PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(0, camera.EquipmentId)
                            && (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, camera.CameraId))))
                        {
                            // The list is not cleared first, so repeated calls add to it. The
                            // Contains check keeps a camera that appears on several maps from
                            // being added twice.
                            if (!_mapIconCameraList.Contains(camera.CameraId))
                            {
                                _mapIconCameraList.Add(camera.CameraId);
                            }
                        }
                    }
                }
                model = null;
            }
            commInfo = null;
        }

        #region マルチキャスト関連

        /// <summary>
        /// アプリケーション情報の要求 受信時処理
        /// </summary>
        private void GetStatus()
        {
            // Builds seven comma-separated fields in this order: area mode, download state,
            // control panel, audio live play, sound state, volume and the 2317 volume. There is no
            // trailing comma. For example, mode 2 with nothing downloading, the panel shown, audio
            // on, sound state 0 and volumes 50 and 30 gives "2,0,1,1,0,50,30".
            string messageString = "";

            // モード
            messageString = messageString + ((int)(this._areaMode)).ToString() + ",";

            // システム環境設定画面
            if (this._flgDownloadForm || IsDownloadingFormForPos() || CheckDownloadState())
            {
                // The download field is 1 if the download form flag is set, if the POS download
                // form is open, or if CheckDownloadState reports a download in progress.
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

            // The message is sent only as a reply string. No state on this form is changed.
            allIP_SendMessageString(WMP_GET_STATUS, messageString);
        }

        #endregion
    }
}
