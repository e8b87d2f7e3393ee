/*
 * Shows alarm, trouble and licence-registration popups as child forms in the lower-right corner of
 * the full-screen view, stacked from the bottom up with the licence popup lowest. alarmType
 * chooses the kind: 0 is alarm, 1 or 2 is trouble, 3 is licence, and any other value does nothing.
 * If a popup of that kind is already shown, the existing form is updated and its counter raised up
 * to a capped text. Otherwise a new form is placed, added to Controls and shown, and the previous
 * form is disposed. The private overload does this first and, for licensed picture alarms, then
 * opens a separate alarm image window, subject to a count limit.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Gui.ScalingLibrary;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

using static Lorvolin.Bus.Asx.Logic.Equipments.AlarmEventArgs;
using Camera = Lorvolin.Bus.Asx.Logic.AsDB.Camera;
namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    // The large-display view's popups, as FullScreenForm.AlarmPopups.cs shows them: the same code with the
    // 4K popup form (AlarmMessageForm_4K, 552 px from the right edge) and MainForm_4K.
    public partial class FullScreenForm_4K : FullScreenFormBase
    {
        #region /// <summary> Method ///

        /// <summary>
        /// Precondition: when a display flag is true, the matching popup field must be non-null,
        /// because the update paths and the stacking code dereference it without a check.
        /// </summary>
        public void ShowPopUpAlarmMessage(int equipmentId, int cameraId, string equipmentName, string cameraName, string alarmMessageId, AsDateTime alarmGenerationDate, int alarmType, int alarmCount, bool isFourStreamMatch, FaceMatchingAlarmData fmaData)
        {
            APLog.Print("FullScreenForm_4K", APLog.LogLevel.Debug, "ShowPopUpAlarmMessage()" );

            // The text is resolved here because both the update path and the new-form path use it.
            // The licence case replaces it with a resource string.
            string popupDisplayAlarmMessage = SetPopupDisplayAlarmMessage(alarmMessageId);

            QueryCommandParameter parameter = null;
            CommandInfo commandInfo = null;
            ICameraInfo source = null;
            // Camera info is queried only until one lookup succeeds: after that _alarmCameraInfo
            // stays set and later calls skip the query. A cameraId of 0 or a nonzero return from
            // GetCameraInfo leaves it null, so the next call tries again. The query is passed a
            // null parameter.
            if (_alarmCameraInfo == null)
            {
                PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, parameter, out commandInfo);
                if ((commandInfo != null) && (commandInfo.CommandStatus == CommandStatus.Success))
                {
                    source = (ICameraInfo)commandInfo.Command;
                    if (cameraId != 0)
                    {
                        CameraModel cameraInfo;
                        if (source.GetCameraInfo(cameraId, out cameraInfo) == 0)
                        {
                            _alarmCameraInfo = cameraInfo;
                        }
                    }
                }
            }

            switch (alarmType)
            {
                case 0:

                    // The ID and date are recorded before the branch, so they reflect the newest
                    // alarm even when the existing popup is only updated.
                    _alarmPopupMessageId = alarmMessageId;
                    _alarmGenerationDate = alarmGenerationDate;

                    if (_displayAlarmMessageState)
                    {
                        // Update path: the shown alarm popup takes the new alarm's fields in
                        // place, with no new form and no change of ownership.
                        _fullScreenAlarmPopupMessageForm.AlarmEquipmentName = equipmentName;
                        _fullScreenAlarmPopupMessageForm.AlarmCameraName = cameraName;
                        _fullScreenAlarmPopupMessageForm.PopupMessage = popupDisplayAlarmMessage;
                        _fullScreenAlarmPopupMessageForm.GenerationDate = _asDateformatter.FormatDateTime(alarmGenerationDate);
 
                        _fullScreenAlarmPopupMessageForm.AlarmPlaytime = alarmGenerationDate;
                        _fullScreenAlarmPopupMessageForm.EquipmentID = equipmentId;
                        _fullScreenAlarmPopupMessageForm.CameraId = cameraId;

                        _fullScreenAlarmPopupMessageForm.IsFourStreamMatch = isFourStreamMatch;
                        // For face-matching server equipment, equipmentId is remapped from the
                        // camera, and the original value is restored if the lookup gives 0.
                        // EquipmentID was already assigned from the original value, so the
                        // remapped ID only reaches SetLivePlayButtonVisible.
                        if (FMServerDataManager.Instance.CheckFMServerID(equipmentId))
                        {
                            int saveEquipmentId = equipmentId;
                            equipmentId = FMServerDataManager.Instance.GetEquipmentID(cameraId);
                            if (equipmentId == 0)
                            {
                                equipmentId = saveEquipmentId;
                            }
                            _fullScreenAlarmPopupMessageForm.FMAlarmData = fmaData;
                        }
                        else
                        {
                            _fullScreenAlarmPopupMessageForm.FMAlarmData = null;
                        }

                        // The alarm popup is restacked so that the licence popup stays at the
                        // bottom and the trouble popup keeps its order relative to the alarm
                        // popup; a larger Y means lower on screen. For example, with Height 2160,
                        // licence 100, trouble 200, alarm 250 and trouble below alarm, the alarm
                        // popup goes to 2160 - (100 + 200 + 250) = 1610 and the trouble popup is
                        // not moved.
                        if (_displayLicenceRegistMessageState)
                        {
                            if (_displayTroubleMessageState)
                            {
                                if (_fullScreenTroublePopupMessageForm.Location.Y > _fullScreenAlarmPopupMessageForm.Location.Y)
                                {
                                    _fullScreenAlarmPopupMessageForm.Location = new Point(_fullScreenAlarmPopupMessageForm.Location.X, this.Height - (_fullScreenLicenceRegistPopupMessageForm.Height + _fullScreenTroublePopupMessageForm.Height + _fullScreenAlarmPopupMessageForm.Height));
                                }
                                else
                                {
                                    // Here the alarm popup was the lower one. The trouble popup
                                    // moves to the top, at 2160 - (100 + 250 + 200) = 1610 in the
                                    // example, and takes the alarm popup's X. The alarm popup then
                                    // sits just above the licence popup, at 2160 - (100 + 250) =
                                    // 1810.
                                    _fullScreenTroublePopupMessageForm.Location = new Point(_fullScreenAlarmPopupMessageForm.Location.X, this.Height - (_fullScreenLicenceRegistPopupMessageForm.Height + _fullScreenAlarmPopupMessageForm.Height + _fullScreenTroublePopupMessageForm.Height));
                                    _fullScreenAlarmPopupMessageForm.Location = new Point(_fullScreenAlarmPopupMessageForm.Location.X, this.Height - (_fullScreenLicenceRegistPopupMessageForm.Height + _fullScreenAlarmPopupMessageForm.Height));
                                }
                            }
                            else
                            {
                                _fullScreenAlarmPopupMessageForm.Location = new Point(_fullScreenAlarmPopupMessageForm.Location.X, this.Height - (_fullScreenLicenceRegistPopupMessageForm.Height + _fullScreenAlarmPopupMessageForm.Height));
                            }
                        }
                        else
                        {
                            if (_displayTroubleMessageState)
                            {
                                if (_fullScreenTroublePopupMessageForm.Location.Y > _fullScreenAlarmPopupMessageForm.Location.Y)
                                {
                                    _fullScreenAlarmPopupMessageForm.Location = new Point(_fullScreenAlarmPopupMessageForm.Location.X, this.Height - (_fullScreenTroublePopupMessageForm.Height + _fullScreenAlarmPopupMessageForm.Height));
                                }
                                else
                                {
                                    // The same reordering without a licence popup: the trouble
                                    // popup goes on top and the alarm popup drops to the bottom
                                    // edge.
                                    _fullScreenTroublePopupMessageForm.Location = new Point(_fullScreenAlarmPopupMessageForm.Location.X, this.Height - (_fullScreenAlarmPopupMessageForm.Height + _fullScreenTroublePopupMessageForm.Height));
                                    _fullScreenAlarmPopupMessageForm.Location = new Point(_fullScreenAlarmPopupMessageForm.Location.X, this.Height - _fullScreenAlarmPopupMessageForm.Height);
                                }
                            }
                            else
                            {
                                // When the alarm popup is alone, it sits flush with the bottom
                                // edge.
                                _fullScreenAlarmPopupMessageForm.Location = new Point(_fullScreenAlarmPopupMessageForm.Location.X, this.Height - _fullScreenAlarmPopupMessageForm.Height);
                            }
                        }

                        _fullScreenAlarmPopupMessageForm.SetLivePlayButtonVisible(equipmentId, cameraId, isFourStreamMatch);

                        // The count is kept as text. "1000<" stays as it is, a number of 1000 or
                        // more becomes "1000<", and anything else is raised by one; so "999"
                        // becomes "1000" and the next alarm shows "1000<". The text must be
                        // numeric or the cap marker for Convert.ToInt32 to parse it.
                        if (_fullScreenAlarmPopupMessageForm.PopupMessageCount == "1000<")
                        {
                            _fullScreenAlarmPopupMessageForm.PopupMessageCount = "1000<";
                        }
                        else if ((Convert.ToInt32(_fullScreenAlarmPopupMessageForm.PopupMessageCount) >= 1000))
                        {
                            _fullScreenAlarmPopupMessageForm.PopupMessageCount = "1000<";
                        }
                        else
                        {
                            alarmCount = (Convert.ToInt32(_fullScreenAlarmPopupMessageForm.PopupMessageCount) + 1);
                            _fullScreenAlarmPopupMessageForm.PopupMessageCount = alarmCount.ToString();
                        }

                        // Returning here leaves the controller manager pointing at the existing
                        // form.
                        return;
                    }

                    // New-form path. It also runs when an earlier alarm form exists but its
                    // display flag is false; that form is disposed below. The current display
                    // flags go to the constructor.
                    AlarmMessageForm_4K alarmMessageForm = new AlarmMessageForm_4K(equipmentId, cameraId, equipmentName, cameraName, popupDisplayAlarmMessage, alarmGenerationDate, alarmType, _displayAlarmMessageState, _displayTroubleMessageState, _displayLicenceRegistMessageState, alarmCount, isFourStreamMatch, fmaData);

                    // All three popup kinds report closing to amf_Closed.
                    alarmMessageForm.Closed += new EventHandler(amf_Closed);

                    // The form must stop being top-level before it can be added to Controls as a
                    // child of this view.
                    alarmMessageForm.TopLevel = false;

                    // Every popup shares the column 552 px left of the right edge; for example,
                    // Width 3840 gives X = 3288.
                    int X = this.Width - 552;

                    // A new alarm popup goes above any shown trouble and licence popups. For
                    // example, with Height 2160, alarm 250, trouble 200 and licence 100, Y = 2160
                    // - 250 - 200 - 100 = 1610.
                    int Y = this.Height - alarmMessageForm.Height;

                    if (_displayTroubleMessageState)
                    {
                        Y = Y - _fullScreenTroublePopupMessageForm.Height;
                    }

                    if (_displayLicenceRegistMessageState)
                    {
                        Y = Y - _fullScreenLicenceRegistPopupMessageForm.Height;
                    }

                    alarmMessageForm.Location = new Point(X, Y);

                    // The bottom-right anchor keeps the popup's distance from the lower-right
                    // corner when the view resizes.
                    alarmMessageForm.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

                    Controls.Add(alarmMessageForm);
                    alarmMessageForm.Show();
                    alarmMessageForm.BringToFront();

                    // The old form is disposed only after the new one is added and shown.
                    if (_fullScreenAlarmPopupMessageForm != null)
                    {
                        _fullScreenAlarmPopupMessageForm.Dispose();
                        _fullScreenAlarmPopupMessageForm = null;
                    }

                    _fullScreenAlarmPopupMessageForm = alarmMessageForm;

                    // The update path above depends on this flag, and this is the only place in
                    // this method that sets it.
                    _displayAlarmMessageState = true;

                    // Only the alarm popup is given to the controller manager. The manager is
                    // dereferenced here without the null check that ControllerDisposeDataMode
                    // makes, so it must exist by the time the first alarm popup is created.
                    _cu950ControllerEventManager.SetAlarmMessageFormObject = alarmMessageForm;

                    break;

                case 1:
                case 2:

                    _troublePopupMessageId = alarmMessageId;
                    _troubleGenerationDate = alarmGenerationDate;

                    // The trouble update path also sets AlarmType, so the shown form can switch
                    // between 1 and 2. It does not restack anything, and its counter caps at
                    // "2000<" in the same way as the alarm counter caps at "1000<".
                    if (_displayTroubleMessageState)
                    {
                        _fullScreenTroublePopupMessageForm.AlarmEquipmentName = equipmentName;
                        _fullScreenTroublePopupMessageForm.AlarmCameraName = cameraName;
                        _fullScreenTroublePopupMessageForm.PopupMessage = popupDisplayAlarmMessage;
                        _fullScreenTroublePopupMessageForm.GenerationDate = _asDateformatter.FormatDateTime(alarmGenerationDate);
                        _fullScreenTroublePopupMessageForm.AlarmType = alarmType;

                        if (_fullScreenTroublePopupMessageForm.PopupMessageCount == "2000<")
                        {
                            _fullScreenTroublePopupMessageForm.PopupMessageCount = "2000<";
                        }
                        else if ((Convert.ToInt32(_fullScreenTroublePopupMessageForm.PopupMessageCount) >= 2000))
                        {
                            _fullScreenTroublePopupMessageForm.PopupMessageCount = "2000<";
                        }
                        else
                        {
                            alarmCount = (Convert.ToInt32(_fullScreenTroublePopupMessageForm.PopupMessageCount) + 1);
                            _fullScreenTroublePopupMessageForm.PopupMessageCount = alarmCount.ToString();
                        }
                        return;
                    }

                    // Trouble popups never receive face-matching data.
                    AlarmMessageForm_4K troubleMessageForm = new AlarmMessageForm_4K(equipmentId, cameraId, equipmentName, cameraName, popupDisplayAlarmMessage, alarmGenerationDate, alarmType, _displayAlarmMessageState, _displayTroubleMessageState, _displayLicenceRegistMessageState, alarmCount, isFourStreamMatch, null);

                    troubleMessageForm.Closed += new EventHandler(amf_Closed);

                    troubleMessageForm.TopLevel = false;

                    int troubleX = this.Width - 552;

                    // A new trouble popup is stacked above any shown alarm and licence popups, in
                    // the same way as a new alarm popup.
                    int troubleY = this.Height - troubleMessageForm.Height;
                    if (_displayAlarmMessageState)
                    {
                        troubleY = troubleY - _fullScreenAlarmPopupMessageForm.Height;
                    }

                    if (_displayLicenceRegistMessageState)
                    {
                        troubleY = troubleY - _fullScreenLicenceRegistPopupMessageForm.Height;
                    }

                    troubleMessageForm.Location = new Point(troubleX, troubleY);

                    troubleMessageForm.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

                    Controls.Add(troubleMessageForm);
                    troubleMessageForm.Show();
                    troubleMessageForm.BringToFront();

                    if (_fullScreenTroublePopupMessageForm != null)
                    {
                        _fullScreenTroublePopupMessageForm.Dispose();
                        _fullScreenTroublePopupMessageForm = null;
                    }

                    _fullScreenTroublePopupMessageForm = troubleMessageForm;

                    _displayTroubleMessageState = true;

                    break;
                    
                case 3:

                    _licenceRegistPopupMessageId = alarmMessageId;
                    _licenceRegistGenerationDate = alarmGenerationDate;

                    // When a licence popup is already shown, only the ID and date are recorded; it
                    // has no counter.
                    if (_displayLicenceRegistMessageState)
                    {
                        return;
                    }
                    popupDisplayAlarmMessage = _mainRM.GetString("LR_POPUP_MEGGASE");

                    // The licence popup has no equipment or camera: it is built with IDs of 0 and
                    // empty names.
                    AlarmMessageForm_4K licenceRegistMessageForm = new AlarmMessageForm_4K(0, 0, String.Empty, String.Empty, popupDisplayAlarmMessage, alarmGenerationDate, alarmType, _displayAlarmMessageState, _displayTroubleMessageState, _displayLicenceRegistMessageState, alarmCount, isFourStreamMatch, null);

                    licenceRegistMessageForm.Closed += new EventHandler(amf_Closed);

                    licenceRegistMessageForm.TopLevel = false;

                    // The licence popup takes the bottom, and the existing popups move up by its
                    // height while keeping their order. For example, with Height 2160, licence
                    // 100, trouble 200, alarm 250 and alarm above trouble: trouble goes to 1860,
                    // alarm to 1610 and licence to 2060. These moves also reset X to the shared
                    // column.
                    if ((_displayAlarmMessageState && _displayTroubleMessageState))
                    {
                        if (_fullScreenAlarmPopupMessageForm.Location.Y < _fullScreenTroublePopupMessageForm.Location.Y)
                        {
                            _fullScreenAlarmPopupMessageForm.Location = new Point(this.Width - 552, this.Height - (licenceRegistMessageForm.Height + _fullScreenTroublePopupMessageForm.Height + _fullScreenAlarmPopupMessageForm.Height));
                            _fullScreenTroublePopupMessageForm.Location = new Point(this.Width - 552, this.Height - (licenceRegistMessageForm.Height + _fullScreenTroublePopupMessageForm.Height));
                        }
                        else
                        {
                            _fullScreenTroublePopupMessageForm.Location = new Point(this.Width - 552, this.Height - (licenceRegistMessageForm.Height + _fullScreenAlarmPopupMessageForm.Height + _fullScreenTroublePopupMessageForm.Height));
                            _fullScreenAlarmPopupMessageForm.Location = new Point(this.Width - 552, this.Height - (licenceRegistMessageForm.Height + _fullScreenAlarmPopupMessageForm.Height));
                        }
                        licenceRegistMessageForm.Location = new Point(this.Width - 552, this.Height - licenceRegistMessageForm.Height);
                    }
                    else if ((_displayAlarmMessageState ) || (_displayTroubleMessageState))
                    {
                        // With only one other popup shown, that popup goes directly above the
                        // licence popup.
                        if (_displayAlarmMessageState)
                        {
                            _fullScreenAlarmPopupMessageForm.Location = new Point(this.Width - 552, this.Height - (licenceRegistMessageForm.Height + _fullScreenAlarmPopupMessageForm.Height));
                        }
                        else if (_displayTroubleMessageState)
                        {
                            _fullScreenTroublePopupMessageForm.Location = new Point(this.Width - 552, this.Height - (licenceRegistMessageForm.Height + _fullScreenTroublePopupMessageForm.Height));
                        }
                        licenceRegistMessageForm.Location = new Point(this.Width - 552, this.Height - licenceRegistMessageForm.Height);
                    }
                    else
                    {
                        licenceRegistMessageForm.Location = new Point(this.Width - 552, this.Height - licenceRegistMessageForm.Height);
                    }
                    
                    licenceRegistMessageForm.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

                    Controls.Add(licenceRegistMessageForm);
                    licenceRegistMessageForm.Show();
                    licenceRegistMessageForm.BringToFront();

                    if (_fullScreenLicenceRegistPopupMessageForm != null)
                    {
                        _fullScreenLicenceRegistPopupMessageForm.Dispose();
                        _fullScreenLicenceRegistPopupMessageForm = null;
                    }

                    _fullScreenLicenceRegistPopupMessageForm = licenceRegistMessageForm;

                    // Later licence messages then stop at the early return.
                    _displayLicenceRegistMessageState = true;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Shows the popup through the public overload, then opens an alarm image window only under
        /// these conditions: the licence-key option is enabled, alarmType is 0, the equipment and
        /// camera are valid, and picout is true. For alarmType 0 the alarm popup field is set by
        /// either path of the public overload, so it can be used here.
        /// </summary>
        private void ShowPopUpAlarmMessage(int equipmentId, int cameraId, string equipmentName, string cameraName, string alarmMessageId, AsDateTime alarmGenerationDate, int alarmType, int alarmCount, string cameraIPAdd, bool picout, bool isFourStreamMatch, FaceMatchingAlarmData fmaData)
        {
            ShowPopUpAlarmMessage(equipmentId, cameraId, equipmentName, cameraName, alarmMessageId, alarmGenerationDate, alarmType, alarmCount, isFourStreamMatch, fmaData);

            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.OptionStatus1_LicenceKey))
            {
                if (alarmType == 0)
                {
                    if (IsValidEquipmentAndCamera(equipmentId, cameraId))
                    {
                        if (picout)
                        {
                            // With a separate image window, the popup's own alarm-play picture and
                            // label are hidden, and this happens even when the image window limit
                            // is reached.
                            _fullScreenAlarmPopupMessageForm.PicAlarmPlayVisible = false;
                            _fullScreenAlarmPopupMessageForm.LblAlarmPlayVisible = false;

                            // The limit comes from the "AlarmImageDisplayNumberLimit" setting. At
                            // or over that limit, no window opens and MessageBoxOutDisplay runs
                            // instead.
                            if (AlarmImageFormDisplayCount() < ConstantManager.Instance.GetAsInt("AlarmImageDisplayNumberLimit"))
                            {
                                Camera tbl = new Camera();
                                CameraModel model = new CameraModel();

                                // A return value of 0 means the camera was found. Any other value
                                // opens no image window.
                                if (tbl.GetCameraInfo(cameraId, out model) == 0)
                                {
                                    // A channel ID of 0 uses the constructor without a channel.
                                    // Any other ID is passed as two-digit text; for example, 3
                                    // becomes "03".
                                    if (model.EncChannelId == 0)
                                    {
                                        _fullScreenAlarmImageForm = new AlarmImageForm(alarmGenerationDate, cameraIPAdd, equipmentName, cameraName);
                                    }
                                    else
                                    {
                                        _fullScreenAlarmImageForm = new AlarmImageForm(model.EncChannelId.ToString("d2"), alarmGenerationDate, cameraIPAdd, equipmentName, cameraName);
                                    }
                                    _fullScreenAlarmImageForm.Show();
                                    // Adding the event field subscribes whatever handlers
                                    // AlarmImageFormClosed holds at this moment. Handlers added to
                                    // AlarmImageFormClosed later are not reached, and if it is
                                    // null now, nothing is subscribed.
                                    _fullScreenAlarmImageForm.FormClosed += AlarmImageFormClosed;

                                    // The shared count grows only when the window reports Viewing,
                                    // so a window that is not viewing does not count toward the
                                    // limit.
                                    if (_fullScreenAlarmImageForm.Viewing)
                                    {
                                        this.AlarmImageFormDisplayCountAdd.Invoke();
                                    }
                                    tbl.Dispose();
                                    tbl = null;
                                }
                            }
                            else
                            {
                                this.MessageBoxOutDisplay();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 機器ツリーのアイコンを正常・異常にする（健全性の OK / NG のメッセージ）: the large-display
        /// main window's trees are its event trees, whose icons it sets itself
        /// (MainForm_4K.SetRecorderAndCameraIcon, one copy)
        /// </summary>
        private static void SetRecorderAndCameraIcon(string errWord, int equipmentId, int cameraId, EventTreeControl tv)
        {
            APLog.Print("FullScreenForm_4K", APLog.LogLevel.Debug, "SetRecorderAndCameraIcon()");
            // Passes every argument unchanged to the main window's instance, which must be set.
            MainForm_4K.MainFormInstance.SetRecorderAndCameraIcon(errWord, equipmentId, cameraId, tv);
        }

        #endregion /// </summary> Method ///
    }
}
