/*
 * Shows and stacks the main form's alarm, device-trouble and licence-registration popups, and
 * hands them over to a full-screen form. ShowPopUpAlarmMessage picks one of three
 * AlarmMessageForm_4K slots by alarmType: 0 is the alarm slot, 1 or 2 the trouble slot, and 3 the
 * licence slot. It either refreshes the slot's open form or creates a child form anchored at the
 * bottom right and stacks it against the others. Each slot keeps a form field, a display flag and
 * the last message id and date; ShowFullScreenPopupMessage reads these to replay the popups on the
 * full-screen form, then moves the error event subscriptions to that form. The image overload also
 * opens AlarmImageForm windows, counted in _alarmImageFormCount against a configured limit, and
 * shows MessageBoxOutDisplay once that limit is reached.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.Resources;
using System.ComponentModel;


namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public partial class MainForm_4K : Form
    {
        /// <summary>
        /// アラームメッセージをを表示します。
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="cameraId">カメラID</param>
        /// <param name="equipmentName">機器名</param>
        /// <param name="cameraName">カメラ名</param>
        /// <param name="alarmMessageId">発生メッセージID</param>
        /// <param name="alarmGenerationDate">発生日付</param>
        /// <param name="alarmType">発生種類</param>
        /// <param name="alarmCount">カウント</param>
        private void ShowPopUpAlarmMessage(int equipmentId, int cameraId, string equipmentName, string cameraName, string alarmMessageId, FW.DateLib.AsDateTime alarmGenerationDate, int alarmType, int alarmCount, bool isFourStreamMatch, Logic.Equipments.AlarmEventArgs.FaceMatchingAlarmData fmaData)
        {
            // The message text is looked up before the type is checked, so it is computed even for
            // alarmType values other than 0 to 3; those values match no branch and change nothing
            // else. The licence branch later replaces this text with a resource string.
            string alarmMessage = SetPopupDisplayNwTroubleMessage(alarmMessageId);

            // Type 0 is the alarm slot. Its id and date are saved whether or not a form is already
            // open, since ShowFullScreenPopupMessage replays the popup from these fields.
            if (0 == alarmType)
            {
                _alarmPopupMessageId = alarmMessageId;
                _alarmGenerationDate = alarmGenerationDate;

                // When the flag is set, the open form is reused: its texts, ids and FM data are
                // overwritten, it is repositioned within the stack, and its counter is advanced
                // instead of restarting.
                if (_displayPopupAlarmMessageFlg == true)
                {
                    //既にアラームメッセージが表示されている場合、表示を書き換える
                    _alarmPopupMessageForm.AlarmEquipmentName = equipmentName;
                    _alarmPopupMessageForm.AlarmCameraName = cameraName;
                    _alarmPopupMessageForm.PopupMessage = alarmMessage;
                    _alarmPopupMessageForm.GenerationDate = this._asDateformatter.FormatDateTime(alarmGenerationDate);
                    _alarmPopupMessageForm.AlarmPlaytime = alarmGenerationDate;
                    // EquipmentID receives the incoming id before the FM server substitution
                    // below, so only the live-play button call sees the substituted id.
                    _alarmPopupMessageForm.EquipmentID = equipmentId;
                    _alarmPopupMessageForm.CameraId = cameraId;
                    _alarmPopupMessageForm.IsFourStreamMatch = isFourStreamMatch;

                    // For an FM server id, the equipment is looked up from the camera, and a
                    // result of 0 restores the original id. For example, FM server id 7 whose
                    // camera maps to 12 becomes 12, while one whose camera maps to 0 stays 7.
                    if (Logic.Equipments.Common.FMServerDataManager.Instance.CheckFMServerID(equipmentId))
                    {
                        int setId = equipmentId;
                        equipmentId = Logic.Equipments.Common.FMServerDataManager.Instance.GetEquipmentID(cameraId);
                        if (equipmentId == 0)
                        {
                            equipmentId = setId;
                        }

                        _alarmPopupMessageForm.FMAlarmData = fmaData;
                    }
                    else
                    {
                        // Non-FM alarms clear FMAlarmData so that data from an earlier FM alarm
                        // does not remain on the reused form.
                        _alarmPopupMessageForm.FMAlarmData = null;
                    }

                    //他の警告ポップアップが表示されている場合は、位置を調整する
                    if (_displayPopupLicenceRegistMessageFlg == true)
                    {
                        // With the licence popup open it sits lowest, so the alarm and trouble
                        // popups are stacked above it. Comparing Y values keeps whichever of those
                        // two is already higher on top, and a reused alarm form keeps its current
                        // X throughout this block.
                        if (_displayPopupTroubleMessageFlg == true)
                        {
                            //アラームポップアップを表示されて左上に機器障害を表示している場合は、機器障害の上にアラームポップアップを表示する

                            Point p = _troublePopupMessageForm.Location;
                            // A larger Y is lower on screen. Here the trouble popup is below the
                            // alarm, so only the alarm form moves, to the top of the three-high
                            // stack.
                            if (p.Y > _alarmPopupMessageForm.Location.Y)
                            {
                                // Example with main height 1000, licence 100, trouble 150 and
                                // alarm 200: the alarm's Y is 1000 - (100 + 150 + 200 + 36) = 514.
                                _alarmPopupMessageForm.Location = new Point(_alarmPopupMessageForm.Location.X, this.Height - (_LicenceRegistPopupMessageForm.Height + _troublePopupMessageForm.Height + _alarmPopupMessageForm.Height + 36));
                            }
                            else
                            {
                                // Otherwise the trouble popup is already above the alarm. It is
                                // put at the top of the stack and the alarm directly above the
                                // licence popup; with the same heights, trouble goes to 514 and
                                // alarm to 1000 - (100 + 200 + 36) = 664.
                                _troublePopupMessageForm.Location = new Point(_alarmPopupMessageForm.Location.X, this.Height - (_LicenceRegistPopupMessageForm.Height + _alarmPopupMessageForm.Height + _troublePopupMessageForm.Height + 36));
                                _alarmPopupMessageForm.Location = new Point(_alarmPopupMessageForm.Location.X, this.Height - (_LicenceRegistPopupMessageForm.Height + _alarmPopupMessageForm.Height + 36));
                            }
                        }
                        else
                        {
                            // Only the licence popup is open, so the alarm sits directly above it.
                            _alarmPopupMessageForm.Location = new Point(_alarmPopupMessageForm.Location.X, this.Height - (_LicenceRegistPopupMessageForm.Height + _alarmPopupMessageForm.Height + 36));
                        }
                    }
                    else if (_displayPopupTroubleMessageFlg == true)
                    {
                        //機器障害ポップアップを表示されて左上に機器障害を表示している場合は、機器障害の上にアラームポップアップを表示する

                        Point p = _troublePopupMessageForm.Location;
                        if (p.Y > _alarmPopupMessageForm.Location.Y)
                        {
                            // Trouble lies below the alarm, so the alarm goes on top of it, for
                            // example at 1000 - (150 + 200 + 36) = 614.
                            _alarmPopupMessageForm.Location = new Point(_alarmPopupMessageForm.Location.X, this.Height - (_troublePopupMessageForm.Height + _alarmPopupMessageForm.Height + 36));
                        }
                        else
                        {
                            // The alarm lies below, so trouble is moved above it and the alarm
                            // takes the bottom slot at 1000 - (200 + 36) = 764.
                            _troublePopupMessageForm.Location = new Point(_alarmPopupMessageForm.Location.X, this.Height - (_alarmPopupMessageForm.Height + _troublePopupMessageForm.Height + 36));
                            _alarmPopupMessageForm.Location = new Point(_alarmPopupMessageForm.Location.X, this.Height - (_alarmPopupMessageForm.Height + 36));
                        }
                    }
                    else
                    {
                        // Alone, the alarm's bottom edge is kept 36 pixels above the main form's
                        // height. Every stacking formula in this file starts from this bottom
                        // slot.
                        _alarmPopupMessageForm.Location = new Point(_alarmPopupMessageForm.Location.X, this.Height - (_alarmPopupMessageForm.Height + 36));
                    }

                    // Receives the equipment id resolved by the FM server lookup, not the value
                    // stored in EquipmentID.
                    _alarmPopupMessageForm.SetLivePlayButtonVisible(equipmentId, cameraId, isFourStreamMatch);

                    // In full-screen mode the caller's count is shown as given. Otherwise the
                    // form's own displayed count is advanced by one per call.
                    if (_fullScreenPopupMessageFlg)
                    {
                        // Counts above 1000 show as "1000<", while exactly 1000 still shows as
                        // "1000".
                        if (alarmCount > 1000)
                        {
                            _alarmPopupMessageForm.PopupMessageCount = "1000<";
                        }
                        else
                        {
                            _alarmPopupMessageForm.PopupMessageCount = alarmCount.ToString();
                        }
                    }
                    else
                    {
                        // The "1000<" text is checked first because Convert.ToInt32 would throw a
                        // FormatException on it.
                        if( _alarmPopupMessageForm.PopupMessageCount == "1000<" )
                        {
                            _alarmPopupMessageForm.PopupMessageCount = "1000<";
                        }
                        else if (Convert.ToInt32(_alarmPopupMessageForm.PopupMessageCount) >= 1000)
                        {
                            // A count that reached 1000 by incrementing turns into "1000<" on the
                            // next call and stays that way.
                            _alarmPopupMessageForm.PopupMessageCount = "1000<";
                        }
                        else
                        {
                            // Example: "998" becomes "999", and "999" becomes "1000".
                            alarmCount = Convert.ToInt32(_alarmPopupMessageForm.PopupMessageCount) + 1;
                            _alarmPopupMessageForm.PopupMessageCount = alarmCount.ToString();
                        }
                    }
                }
                else
                {
                    // A new form receives the three display flags as they were before this popup
                    // is registered, so the alarm flag passed here is always false.
                    AlarmMessageForm_4K amf = new AlarmMessageForm_4K(equipmentId, cameraId, equipmentName, cameraName, alarmMessage,
                                                        alarmGenerationDate, alarmType, _displayPopupAlarmMessageFlg,
                                                        _displayPopupTroubleMessageFlg, _displayPopupLicenceRegistMessageFlg, alarmCount, isFourStreamMatch, fmaData);
                    // Closed and Closing are both forwarded, Closing with its CancelEventArgs so
                    // amf_Closing can read or set Cancel.
                    amf.Closed += delegate(object sender, EventArgs e)
                    {
                        amf_Closed(sender, e);
                    };
                    //閉じる、イベントコールバック
                    amf.Closing += delegate(object sender, CancelEventArgs e)
                    {
                        amf_Closing(sender, e);
                    };
                    // TopLevel must be false before the form is added to this.Controls, because
                    // WinForms rejects a top-level control as a child.
                    amf.TopLevel = false;

                    // The X is 562 pixels left of the main form's width, the same X used for the
                    // popups in the licence branch and in AdjustAlarmMessageFormWidth.
                    int displayPopupAlarmMessageWidth = this.Width - 562;
                    // The new alarm starts at the bottom slot and is raised by the height of each
                    // other open popup, so it ends up above them. For example, height 1000, amf
                    // 200 and an open trouble popup of 150 give 1000 - 236 - 150 = 614.
                    int displayPopupAlarmMessageHeight = this.Height - (amf.Height + 36);

                    if (_displayPopupTroubleMessageFlg == true)
                    {
                        displayPopupAlarmMessageHeight = displayPopupAlarmMessageHeight - _troublePopupMessageForm.Height;
                    }

                    if (_displayPopupLicenceRegistMessageFlg == true)
                    {
                        displayPopupAlarmMessageHeight = displayPopupAlarmMessageHeight - _LicenceRegistPopupMessageForm.Height;
                    }

                    amf.Location = new Point(displayPopupAlarmMessageWidth, displayPopupAlarmMessageHeight);
                    // Anchoring to bottom and right keeps the popup at the same distance from
                    // those edges when the main form is resized.
                    amf.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
                    this.Controls.Add(amf);
                    amf.Show();
                    amf.BringToFront();
                    // The controller event manager drops its old alarm form reference here, and is
                    // handed the new form once the field and flag are updated.
                    _cu950ControllerEventManager.DeleteAlarmMessageForm();
                    // A form still held while the flag was false is disposed before the field is
                    // pointed at the new one.
                    if (_alarmPopupMessageForm != null)
                    {
                        _alarmPopupMessageForm.Dispose();
                        _alarmPopupMessageForm = null;
                    }
                    _alarmPopupMessageForm = amf;
                    _displayPopupAlarmMessageFlg = true;
                    _cu950ControllerEventManager.SetAlarmMessageFormObject = amf;
                }
            }
            else if (1 == alarmType || 2 == alarmType)
            {
                // Types 1 and 2 share the trouble slot. As with alarms, the id and date are
                // recorded for the full-screen replay even when the open form is reused.
                _troublePopupMessageId = alarmMessageId;
                _troubleGenerationDate = alarmGenerationDate;
                if (_displayPopupTroubleMessageFlg == true)
                {
               
                    //既に機器障害メッセージが表示されている場合、表示を書き換える
                    _troublePopupMessageForm.AlarmEquipmentName = equipmentName;
                    _troublePopupMessageForm.AlarmCameraName = cameraName;
                    _troublePopupMessageForm.PopupMessage = alarmMessage;
                    _troublePopupMessageForm.GenerationDate = this._asDateformatter.FormatDateTime(alarmGenerationDate);
                    // AlarmType is rewritten because a type 1 form can be reused for type 2 and
                    // back. Unlike the alarm slot, a reused trouble form is not moved.
                    _troublePopupMessageForm.AlarmType = alarmType;

                    // Uses the same counting as the alarm slot, but capped at 2000 and shown as
                    // "2000<".
                    if (_fullScreenPopupMessageFlg)
                    {
                        if (alarmCount > 2000)
                        {
                            _troublePopupMessageForm.PopupMessageCount = "2000<";
                        }
                        else
                        {
                            _troublePopupMessageForm.PopupMessageCount = alarmCount.ToString();
                        }
                    }
                    else
                    {
                        // Checked before Convert.ToInt32, which cannot parse "2000<".
                        if( _troublePopupMessageForm.PopupMessageCount == "2000<" )
                        {
                            _troublePopupMessageForm.PopupMessageCount = "2000<";
                        }
                        else if (Convert.ToInt32(_troublePopupMessageForm.PopupMessageCount) >= 2000)
                        {
                            _troublePopupMessageForm.PopupMessageCount = "2000<";
                        }
                        else
                        {
                            // Example: "1999" becomes "2000", and the following call turns it into
                            // "2000<".
                            alarmCount = Convert.ToInt32(_troublePopupMessageForm.PopupMessageCount) + 1;
                            _troublePopupMessageForm.PopupMessageCount = alarmCount.ToString();
                        }
                    }
                }
                else
                {
                    // Trouble popups are created without FM data, so null is passed.
                    AlarmMessageForm_4K amf = new AlarmMessageForm_4K(equipmentId, cameraId, equipmentName, cameraName, alarmMessage,
                                                        alarmGenerationDate, alarmType, _displayPopupAlarmMessageFlg,
                                                        _displayPopupTroubleMessageFlg, _displayPopupLicenceRegistMessageFlg, alarmCount, isFourStreamMatch, null);
                    // Only Closed is forwarded for trouble forms; no Closing handler is attached.
                    amf.Closed += delegate(object sender, EventArgs e)
                    {
                        amf_Closed(sender, e);
                    };
                    amf.TopLevel = false;

                    int displayPopupAlarmMessageWidth = this.Width - 562;
                    int displayPopupAlarmMessageHeight = this.Height - (amf.Height + 36);

                    // The new trouble popup is raised above an open alarm popup and licence popup,
                    // mirroring the alarm placement.
                    if (_displayPopupAlarmMessageFlg == true)
                    {
                        displayPopupAlarmMessageHeight = displayPopupAlarmMessageHeight - _alarmPopupMessageForm.Height;
                    }

                    if (_displayPopupLicenceRegistMessageFlg == true)
                    {
                        displayPopupAlarmMessageHeight = displayPopupAlarmMessageHeight - _LicenceRegistPopupMessageForm.Height;
                    }

                    amf.Location = new Point(displayPopupAlarmMessageWidth, displayPopupAlarmMessageHeight);
                    amf.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
                    this.Controls.Add(amf);
                    amf.Show();
                    amf.BringToFront();

                    // Disposes any previous trouble form before the new one takes the slot.
                    if (_troublePopupMessageForm != null)
                    {
                        _troublePopupMessageForm.Dispose();
                        _troublePopupMessageForm = null;
                    }
                    _troublePopupMessageForm = amf;
                    _displayPopupTroubleMessageFlg = true;
                }
            }
            else if(3 == alarmType)
            {
                // Type 3 is the licence-registration slot, and its id and date are saved even when
                // a form is already open.
                _licenceRegistPopupMessageId = alarmMessageId;
                _licenceRegistGenerationDate = alarmGenerationDate;
                // An open licence popup is left exactly as it is, with no change to text, count or
                // position.
                if (_displayPopupLicenceRegistMessageFlg == true)
                {
                }
                else
                {
                    // The licence popup ignores the looked-up message and uses the
                    // LR_POPUP_MEGGASE resource text.
                    alarmMessage = _mainRM.GetString("LR_POPUP_MEGGASE");

                    // Ids of 0 and empty names are passed, so the licence popup carries no
                    // equipment or camera.
                    AlarmMessageForm_4K amf = new AlarmMessageForm_4K(0, 0, string.Empty, string.Empty, alarmMessage,
                                                        alarmGenerationDate, alarmType, _displayPopupAlarmMessageFlg,
                                                        _displayPopupTroubleMessageFlg, _displayPopupLicenceRegistMessageFlg, alarmCount, isFourStreamMatch, null);
                    amf.Closed += delegate(object sender, EventArgs e)
                    {
                        amf_Closed(sender, e);
                    };
                    amf.TopLevel = false;

                    #region < 警告ウィンドウ位置調整 >
                    // The licence popup always takes the bottom slot, so each open popup is pushed
                    // up by its height while their order is kept. Every popup's X is reset to
                    // Width - 562.
                    if (this._displayPopupAlarmMessageFlg && this._displayPopupTroubleMessageFlg)
                    {
                        Point alarmLocation = _alarmPopupMessageForm.Location;

                        // A smaller Y means the alarm is the higher one, so it stays on top. For
                        // example, height 1000, licence 100, trouble 150 and alarm 200 put the
                        // alarm at 514, trouble at 714 and licence at 864.
                        if (alarmLocation.Y < _troublePopupMessageForm.Location.Y)
                        {
                            _alarmPopupMessageForm.Location = new Point(this.Width - 562, this.Height - (amf.Height + _troublePopupMessageForm.Height + _alarmPopupMessageForm.Height + 36));
                            _troublePopupMessageForm.Location = new Point(this.Width - 562, this.Height - (amf.Height + _troublePopupMessageForm.Height + 36));
                        }
                        else
                        {
                            // Otherwise trouble is the higher popup and keeps the top position
                            // above the alarm.
                            _troublePopupMessageForm.Location = new Point(this.Width - 562, this.Height - (amf.Height + _alarmPopupMessageForm.Height + _troublePopupMessageForm.Height + 36));
                            _alarmPopupMessageForm.Location = new Point(this.Width - 562, this.Height - (amf.Height + _alarmPopupMessageForm.Height + 36));
                        }

                        amf.Location = new Point(this.Width - 562, this.Height - (amf.Height + 36));

                    }
                    else if (this._displayPopupAlarmMessageFlg || this._displayPopupTroubleMessageFlg)
                    {
                        // With one other popup open, that popup is moved directly above the
                        // licence slot.
                        if (this._displayPopupAlarmMessageFlg)
                        {
                            _alarmPopupMessageForm.Location = new Point(this.Width - 562, this.Height - (amf.Height + _alarmPopupMessageForm.Height + 36));
                        }
                        else if (this._displayPopupTroubleMessageFlg)
                        {
                            _troublePopupMessageForm.Location = new Point(this.Width - 562, this.Height - (amf.Height + _troublePopupMessageForm.Height + 36));
                        }

                        amf.Location = new Point(this.Width - 562, this.Height - (amf.Height + 36));
                    }
                    else
                    {
                        // With no other popup open, the licence popup simply takes the bottom
                        // slot.
                        amf.Location = new Point(this.Width - 562, this.Height - (amf.Height + 36));
                    }
                    #endregion

                    amf.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
                    this.Controls.Add(amf);
                    amf.Show();
                    amf.BringToFront();
                    // Disposes any previous licence form before the new one takes the slot.
                    if (_LicenceRegistPopupMessageForm != null)
                    {
                        _LicenceRegistPopupMessageForm.Dispose();
                        _LicenceRegistPopupMessageForm = null;
                    }
                    _LicenceRegistPopupMessageForm = amf;
                    _displayPopupLicenceRegistMessageFlg = true;
                }

            }
        }

        /// <summary>
        /// アラームメッセージをを表示します。(画像つき)
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="cameraId">カメラID</param>
        /// <param name="equipmentName">機器名</param>
        /// <param name="cameraName">カメラ名</param>
        /// <param name="alarmMessageId">発生メッセージID</param>
        /// <param name="alarmGenerationDate">発生日付</param>
        /// <param name="alarmType">発生種類</param>
        /// <param name="alarmCount">カウント</param>
        private void ShowPopUpAlarmMessage(int equipmentId, int cameraId, string equipmentName, string cameraName, string alarmMessageId, FW.DateLib.AsDateTime alarmGenerationDate, int alarmType, int alarmCount, string cameraIPAdd, bool picout, bool isFourStreamMatch, Logic.Equipments.AlarmEventArgs.FaceMatchingAlarmData fmaData)
        {
            // The text popup is shown first, so for alarmType 0 _alarmPopupMessageForm is set,
            // reused or new, before the image part below reads it.
            ShowPopUpAlarmMessage(equipmentId, cameraId, equipmentName, cameraName, alarmMessageId, alarmGenerationDate,alarmType,alarmCount , isFourStreamMatch, fmaData);
            //アラーム画像機能のチェックとアラーム光軸からの発生チェック
            if ((FW.Common.ConstantManager.OptionList.Contains(FW.Common.LicenceKeyManage.OptionFunction.AlarmImage)) && (alarmType == 0))
            {
                if (IsValidEquipmentAndCamera(equipmentId, cameraId) == true)
                {
                    // When picout is true, the popup's image button and label are hidden. An image
                    // window is opened if the open count is below the AlarmImageDisplayNumberLimit
                    // setting.
                    if (picout == true)
                    {
                        // アラーム画像が出力可能の時だけアラーム画像表示のボタンを表示
                        _alarmPopupMessageForm.PicAlarmPlayVisible = false; //画像ボタン非表示
                        _alarmPopupMessageForm.LblAlarmPlayVisible = false;//ラベル非表示
                        // Once the count has reached the limit, no image form opens and the
                        // MessageBoxOutDisplay notice is shown instead.
                        if (_alarmImageFormCount < FW.Common.ConstantManager.Instance.GetAsInt("AlarmImageDisplayNumberLimit") )
                        {
                            Logic.AsDB.Camera dbCamera = new Logic.AsDB.Camera();
                            Logic.DataModel.OperationDataModel.CameraModel targetModel = new Logic.DataModel.OperationDataModel.CameraModel();

                            // The image form is created only when GetCameraInfo returns 0;
                            // otherwise nothing opens and the count is unchanged.
                            if (dbCamera.GetCameraInfo(cameraId, out targetModel) == 0)
                            {
                                //デコードボードのチャンネル番号を0埋めの2ケタの文字列に変換して設定する。
                                if (targetModel.EncChannelId == 0)
                                {
                                    // An encoder channel of 0 uses the constructor without a
                                    // channel.
                                    _alarmImageForm = new AlarmImageForm(alarmGenerationDate, cameraIPAdd, equipmentName, cameraName);
                                }
                                else
                                {
                                    // A nonzero channel is passed as a two-digit zero-padded
                                    // string, so 5 becomes "05" and 12 stays "12".
                                    _alarmImageForm = new AlarmImageForm(targetModel.EncChannelId.ToString("d2"), alarmGenerationDate, cameraIPAdd, equipmentName, cameraName);
                                }

                                // Shown with this form as owner, and the close handler that lowers
                                // the count is attached right after.
                                _alarmImageForm.Show(this);
                                _alarmImageForm.FormClosed += new FormClosedEventHandler(_alarmImageForm_FormClosed);
                                // The count only grows when the image form reports Viewing, while
                                // _alarmImageForm_FormClosed lowers it on every close but never
                                // below zero.
                                if (_alarmImageForm.Viewing)
                                {
                                    _alarmImageFormCount = _alarmImageFormCount + 1;
                                }
                            }

                            // The DB helper is disposed whether or not the camera lookup
                            // succeeded.
                            dbCamera.Dispose();
                            dbCamera = null;
                        }
                        else
                        {
                            MessageBoxOutDisplay();
                        }
                    }
                }    
            }        
        }

        /// <summary>
        /// アラーム表示ウィンドウの位置を調整します
        /// </summary>
        private void AdjustAlarmMessageFormWidth()
        {

            // Shifts every open popup vertically by one common offset so the lowest one returns to
            // the bottom slot, and resets each one's X to Width - 562.
            int moveHeight = 0;

            // Each of these stays 0 for a popup that is not shown.
            int alarmPopupMessage = 0;
            int troublePopupMessage = 0;
            int licenceRegistPopupMessage = 0;

            int topMost = 0;

            if (_displayPopupAlarmMessageFlg == true)
            {
                Point alarmLocation = _alarmPopupMessageForm.Location;
                alarmPopupMessage = alarmLocation.Y;
            }

            if (_displayPopupTroubleMessageFlg == true)
            {
                Point troubleLocation = _troublePopupMessageForm.Location;
                troublePopupMessage = troubleLocation.Y;
            }

            if (_displayPopupLicenceRegistMessageFlg == true)
            {
                Point licenceRegistLocation = _LicenceRegistPopupMessageForm.Location;
                licenceRegistPopupMessage = licenceRegistLocation.Y;
            }

            // topMost is the largest Y, which belongs to the lowest popup on screen.
            topMost = Math.Max(alarmPopupMessage, Math.Max(troublePopupMessage, licenceRegistPopupMessage));

            // If no popup is open, or the lowest one sits at Y 0, topMost is 0. In that case
            // moveHeight stays 0 and the popups only get their X reset.
            if (topMost != 0)
            {
                int tmpHeight = 0;

                //一番上に表示されているメッセージを取得する
                if (topMost == alarmPopupMessage)
                {
                    // When Y values tie, the height is taken in the order alarm, then trouble,
                    // then licence.
                    tmpHeight = _alarmPopupMessageForm.Height;
                }
                else if (topMost == troublePopupMessage)
                {
                    tmpHeight = _troublePopupMessageForm.Height;
                }
                else if (topMost == licenceRegistPopupMessage)
                {
                    tmpHeight = _LicenceRegistPopupMessageForm.Height;
                }


                // Example: height 1000 and a lowest popup 200 high at Y 700 give a bottom-slot Y
                // of 1000 - 236 = 764. moveHeight is then 700 - 764 = -64, so all open popups move
                // down by 64 and keep their spacing.
                int heightAdjust = this.Height - (tmpHeight + 36);

                moveHeight = topMost - heightAdjust;

            }

            if (_displayPopupAlarmMessageFlg == true)
            {
                // Subtracting the same offset from every open popup keeps their relative stacking.
                _alarmPopupMessageForm.Location = new System.Drawing.Point(this.Width - 562, _alarmPopupMessageForm.Location.Y - moveHeight);
            }

            if (_displayPopupTroubleMessageFlg == true)
            {
                _troublePopupMessageForm.Location = new System.Drawing.Point(this.Width - 562, _troublePopupMessageForm.Location.Y - moveHeight);
            }

            if (_displayPopupLicenceRegistMessageFlg == true)
            {
                _LicenceRegistPopupMessageForm.Location = new System.Drawing.Point(this.Width - 562, _LicenceRegistPopupMessageForm.Location.Y - moveHeight);
            }
            
        }

        /// <summary>
        /// アラーム画像フォームが閉じられた時の処理
        /// </summary>
        /// <param name="sender">呼出しもと</param>
        /// <param name="e">イベント情報</param>
        void _alarmImageForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            //アラーム画像フォームの表示カウントを引く
            if (_alarmImageFormCount > 0)
            {
                // The guard keeps the count from going below zero.
                _alarmImageFormCount = _alarmImageFormCount - 1;
            }

            // Closing an image window also closes the limit notice if it is open, since the count
            // has just dropped.
            if (_messageBoxOutFlag)
            {
                _messageBoxForm.Close();
            }

        }

        /// <summary>
        /// アラーム画像フォームの表示のチェック
        /// </summary>
        private int AlarmImageFormDisplayCount()
        {
            // Returns the number of image windows currently counted as open.
            return _alarmImageFormCount;
        }

        /// <summary>
        /// アラーム画像フォームの表示数を加える（アラーム画像フォームの表示のチェック数量を加える）
        /// </summary>
        private void AlarmImageFormDisplayCountAdd()
        {
            // Adds one to the count without checking the limit.
            _alarmImageFormCount = _alarmImageFormCount + 1;
        }

        /// <summary>
        /// メッセージボックスフォームの表示
        /// </summary>
        private void MessageBoxOutDisplay()
        {
            // Only one notice exists at a time: a new one is created when none is shown, and an
            // open one is activated instead.
            if (_messageBoxOutFlag == false)
            {
                _messageBoxOutFlag = true;

                // A form kept while the flag was false is disposed before being replaced.
                if (_messageBoxForm != null)
                {
                    _messageBoxForm.Dispose();
                    _messageBoxForm = null;
                }
                //メッセージボックスフォームの表示
                _messageBoxForm = new MessageBoxForm();
                // The close handler resets the flag, so the next call creates a fresh notice.
                _messageBoxForm.FormClosed += new FormClosedEventHandler(_messageBoxForm_FormClosed);
                _messageBoxForm.Show();
            }
            else
            {
                _messageBoxForm.Activate();
            }

            //メッセージの再表示
            _messageBoxForm.TopMost = true;
            // Turning TopMost on and then off raises the notice above other windows once without
            // keeping it always on top.
            _messageBoxForm.TopMost = false;
        }

        /// <summary>
        /// メッセージボックスフォームが閉じられた時の処理
        /// </summary>
        /// <param name="sender">呼出しもと</param>
        /// <param name="e">イベント情報</param>
        void _messageBoxForm_FormClosed(object sender, FormClosedEventArgs e)
        {

            // Disposes the closed notice and clears the flag so that MessageBoxOutDisplay creates
            // a new one next time.
            _messageBoxForm.Dispose();
            _messageBoxForm = null;
            _messageBoxOutFlag = false;

        }

        /// <summary>
        /// 4画面ポップアップウィンドウの表示
        /// </summary>
        private void ShowFullScreenPopupMessage(FullScreenForm_4K frmFullScreen)
        {
            // Replays each open popup on the full-screen form. It then moves the alarm, network
            // error, hardware error and alarm-delete subscriptions from this form's handlers to
            // the full-screen form's, so later events go there. The branches cover the seven
            // non-empty combinations of the three flags. With no popup open, nothing is replayed
            // and _popupMsgTopState keeps its value, but the subscriptions still move.
            if ((_displayPopupAlarmMessageFlg == true) && (_displayPopupTroubleMessageFlg == false) && (_displayPopupLicenceRegistMessageFlg == false))
            {
                // Alarm replays pass the stored ids, FM data and four-stream flag, and
                // GetAlarmPopupCount converts the displayed count text.
                frmFullScreen.ShowPopUpAlarmMessage(this._alarmPopupMessageForm.EquipmentID, this._alarmPopupMessageForm.CameraId, this._alarmPopupMessageForm.AlarmEquipmentName, this._alarmPopupMessageForm.AlarmCameraName, _alarmPopupMessageId, _alarmGenerationDate,
                    _alarmPopupMessageForm.AlarmType, GetAlarmPopupCount(this._alarmPopupMessageForm.PopupMessageCount), this._alarmPopupMessageForm.IsFourStreamMatch, this._alarmPopupMessageForm.FMAlarmData);
                _popupMsgTopState = false;
            }
            else if ((_displayPopupAlarmMessageFlg == false) && (_displayPopupTroubleMessageFlg == true) && (_displayPopupLicenceRegistMessageFlg == false))
            {
                // Trouble and licence replays pass 0 for both ids and use the shorter overload.
                frmFullScreen.ShowPopUpAlarmMessage(0, 0, this._troublePopupMessageForm.AlarmEquipmentName, this._troublePopupMessageForm.AlarmCameraName, _troublePopupMessageId, _troubleGenerationDate,
                    _troublePopupMessageForm.AlarmType, GetTroublePopupCount(this._troublePopupMessageForm.PopupMessageCount));
                _popupMsgTopState = true;
            }
            else if ((_displayPopupAlarmMessageFlg == false) && (_displayPopupTroubleMessageFlg == false) && (_displayPopupLicenceRegistMessageFlg == true))
            {
                // The licence count text also goes through GetTroublePopupCount.
                frmFullScreen.ShowPopUpAlarmMessage(0, 0, this._LicenceRegistPopupMessageForm.AlarmEquipmentName, this._LicenceRegistPopupMessageForm.AlarmCameraName, _licenceRegistPopupMessageId, _licenceRegistGenerationDate,
                    _LicenceRegistPopupMessageForm.AlarmType, GetTroublePopupCount(this._LicenceRegistPopupMessageForm.PopupMessageCount));
                _popupMsgTopState = false;
            }
            else if ((_displayPopupAlarmMessageFlg == true) && (_displayPopupTroubleMessageFlg == true) && (_displayPopupLicenceRegistMessageFlg == true))
            {
                Point alarmLocation = _alarmPopupMessageForm.Location;

                // The popup lower on this form, with the larger Y, is replayed first, and the
                // licence popup always last. _popupMsgTopState is false when the alarm goes first
                // and true when the trouble popup does.
                if (alarmLocation.Y > _troublePopupMessageForm.Location.Y)
                {
                    frmFullScreen.ShowPopUpAlarmMessage(this._alarmPopupMessageForm.EquipmentID, this._alarmPopupMessageForm.CameraId, this._alarmPopupMessageForm.AlarmEquipmentName, this._alarmPopupMessageForm.AlarmCameraName, _alarmPopupMessageId, _alarmGenerationDate,
                        _alarmPopupMessageForm.AlarmType, GetAlarmPopupCount(this._alarmPopupMessageForm.PopupMessageCount), this._alarmPopupMessageForm.IsFourStreamMatch, this._alarmPopupMessageForm.FMAlarmData);
                    frmFullScreen.ShowPopUpAlarmMessage(0, 0, this._troublePopupMessageForm.AlarmEquipmentName, this._troublePopupMessageForm.AlarmCameraName, _troublePopupMessageId, _troubleGenerationDate,
                        _troublePopupMessageForm.AlarmType, GetTroublePopupCount(this._troublePopupMessageForm.PopupMessageCount));
                    frmFullScreen.ShowPopUpAlarmMessage(0, 0, this._LicenceRegistPopupMessageForm.AlarmEquipmentName, this._LicenceRegistPopupMessageForm.AlarmCameraName, _licenceRegistPopupMessageId, _licenceRegistGenerationDate,
                        _LicenceRegistPopupMessageForm.AlarmType, GetTroublePopupCount(this._LicenceRegistPopupMessageForm.PopupMessageCount));
                    _popupMsgTopState = false;
                }
                else
                {
                    frmFullScreen.ShowPopUpAlarmMessage(0, 0, this._troublePopupMessageForm.AlarmEquipmentName, this._troublePopupMessageForm.AlarmCameraName, _troublePopupMessageId, _troubleGenerationDate,
                        _troublePopupMessageForm.AlarmType, GetTroublePopupCount(this._troublePopupMessageForm.PopupMessageCount));
                    frmFullScreen.ShowPopUpAlarmMessage(this._alarmPopupMessageForm.EquipmentID, this._alarmPopupMessageForm.CameraId, this._alarmPopupMessageForm.AlarmEquipmentName, this._alarmPopupMessageForm.AlarmCameraName, _alarmPopupMessageId, _alarmGenerationDate,
                        _alarmPopupMessageForm.AlarmType, GetAlarmPopupCount(this._alarmPopupMessageForm.PopupMessageCount), this._alarmPopupMessageForm.IsFourStreamMatch, this._alarmPopupMessageForm.FMAlarmData);
                    frmFullScreen.ShowPopUpAlarmMessage(0, 0, this._LicenceRegistPopupMessageForm.AlarmEquipmentName, this._LicenceRegistPopupMessageForm.AlarmCameraName, _licenceRegistPopupMessageId, _licenceRegistGenerationDate,
                        _LicenceRegistPopupMessageForm.AlarmType, GetTroublePopupCount(this._LicenceRegistPopupMessageForm.PopupMessageCount));
                    _popupMsgTopState = true;
                }
            }
            else if ((_displayPopupAlarmMessageFlg == true) && (_displayPopupTroubleMessageFlg == true) && (_displayPopupLicenceRegistMessageFlg == false))
            {
                Point alarmLocation = _alarmPopupMessageForm.Location;
                // Same ordering rule as above, without the licence popup.
                if (alarmLocation.Y > _troublePopupMessageForm.Location.Y)
                {
                    frmFullScreen.ShowPopUpAlarmMessage(this._alarmPopupMessageForm.EquipmentID, this._alarmPopupMessageForm.CameraId, this._alarmPopupMessageForm.AlarmEquipmentName, this._alarmPopupMessageForm.AlarmCameraName, _alarmPopupMessageId, _alarmGenerationDate,
                        _alarmPopupMessageForm.AlarmType, GetAlarmPopupCount(this._alarmPopupMessageForm.PopupMessageCount), this._alarmPopupMessageForm.IsFourStreamMatch, this._alarmPopupMessageForm.FMAlarmData);
                    frmFullScreen.ShowPopUpAlarmMessage(0, 0, this._troublePopupMessageForm.AlarmEquipmentName, this._troublePopupMessageForm.AlarmCameraName, _troublePopupMessageId, _troubleGenerationDate,
                        _troublePopupMessageForm.AlarmType, GetTroublePopupCount(this._troublePopupMessageForm.PopupMessageCount));
                    _popupMsgTopState = false;
                }
                else
                {
                    frmFullScreen.ShowPopUpAlarmMessage(0, 0, this._troublePopupMessageForm.AlarmEquipmentName, this._troublePopupMessageForm.AlarmCameraName, _troublePopupMessageId, _troubleGenerationDate,
                        _troublePopupMessageForm.AlarmType, GetTroublePopupCount(this._troublePopupMessageForm.PopupMessageCount));
                    frmFullScreen.ShowPopUpAlarmMessage(this._alarmPopupMessageForm.EquipmentID, this._alarmPopupMessageForm.CameraId, this._alarmPopupMessageForm.AlarmEquipmentName, this._alarmPopupMessageForm.AlarmCameraName, _alarmPopupMessageId, _alarmGenerationDate,
                        _alarmPopupMessageForm.AlarmType, GetAlarmPopupCount(this._alarmPopupMessageForm.PopupMessageCount), this._alarmPopupMessageForm.IsFourStreamMatch, this._alarmPopupMessageForm.FMAlarmData);
                    _popupMsgTopState = true;
                }
            }
            else if ((_displayPopupAlarmMessageFlg == true) && (_displayPopupTroubleMessageFlg == false) && (_displayPopupLicenceRegistMessageFlg == true))
            {
                // The alarm is replayed before the licence popup, and _popupMsgTopState is set to
                // true.
                frmFullScreen.ShowPopUpAlarmMessage(this._alarmPopupMessageForm.EquipmentID, this._alarmPopupMessageForm.CameraId, this._alarmPopupMessageForm.AlarmEquipmentName, this._alarmPopupMessageForm.AlarmCameraName, _alarmPopupMessageId, _alarmGenerationDate,
                    _alarmPopupMessageForm.AlarmType, GetAlarmPopupCount(this._alarmPopupMessageForm.PopupMessageCount), this._alarmPopupMessageForm.IsFourStreamMatch, this._alarmPopupMessageForm.FMAlarmData);
                frmFullScreen.ShowPopUpAlarmMessage(0, 0, this._LicenceRegistPopupMessageForm.AlarmEquipmentName, this._LicenceRegistPopupMessageForm.AlarmCameraName, _licenceRegistPopupMessageId, _licenceRegistGenerationDate,
                    _LicenceRegistPopupMessageForm.AlarmType, GetTroublePopupCount(this._LicenceRegistPopupMessageForm.PopupMessageCount));
                _popupMsgTopState = true;
            }
            else if ((_displayPopupAlarmMessageFlg == false) && (_displayPopupTroubleMessageFlg == true) && (_displayPopupLicenceRegistMessageFlg == true))
            {
                // Trouble is replayed before the licence popup, and _popupMsgTopState is set to
                // false.
                frmFullScreen.ShowPopUpAlarmMessage(0, 0, this._troublePopupMessageForm.AlarmEquipmentName, this._troublePopupMessageForm.AlarmCameraName, _troublePopupMessageId, _troubleGenerationDate,
                    _troublePopupMessageForm.AlarmType, GetTroublePopupCount(this._troublePopupMessageForm.PopupMessageCount));
                frmFullScreen.ShowPopUpAlarmMessage(0, 0, this._LicenceRegistPopupMessageForm.AlarmEquipmentName, this._LicenceRegistPopupMessageForm.AlarmCameraName, _licenceRegistPopupMessageId, _licenceRegistGenerationDate,
                    _LicenceRegistPopupMessageForm.AlarmType, GetTroublePopupCount(this._LicenceRegistPopupMessageForm.PopupMessageCount));
                _popupMsgTopState = false;
            }
            // アラームメッセージを非表示にする
            Logic.Equipments.Common.ErrorEventManager.Instance.DisconnectAlarmEventHandler(this.AlarmEventHandler);
            //通信エラーイベント通知を非表示にする
            Logic.Equipments.Common.ErrorEventManager.Instance.DisconnectNetworkErrorEventHandler(this.NetworkErrorEventHandler);
            //HWエラーイベント通知を非表示にする
            Logic.Equipments.Common.ErrorEventManager.Instance.DisconnectHardwareErrorEventHandler(this.HardwareErrorEvent2Handler);
            //アラーム削除イベント通知を非表示にする
            Logic.Equipments.Common.AlarmDeleteEventManager.Instance.DisconnectAlarmDeleteEventHandler(this.AlarmDeleteEventHandler);
            //アラームメッセージを表示する
            Logic.Equipments.Common.ErrorEventManager.Instance.ConnectAlarmEventHandler(frmFullScreen.AlarmEventHandler);
            //通信エラーイベント通知を表示する
            Logic.Equipments.Common.ErrorEventManager.Instance.ConnectNetworkErrorEventHandler(frmFullScreen.NetworkErrorEventHandler);
            //HWエラーイベント通知を表示する
            Logic.Equipments.Common.ErrorEventManager.Instance.ConnectHardwareErrorEventHandler(frmFullScreen.HardwareErrorEvent2Handler);
            //アラーム削除イベント通知を表示する
            Logic.Equipments.Common.AlarmDeleteEventManager.Instance.ConnectAlarmDeleteEventHandler(frmFullScreen.AlarmDeleteEventHandler);
        }
    }
}
