/*
 * Shows, updates and stacks up to three child popups in the bottom-right corner of the main form:
 * one for alarms, one shared by system and camera errors, and one for licence registration.
 * ShowPopUpAlarmMessage either refreshes the popup already on screen for a message type or creates
 * a new one and pushes the others upward. The overload with an image flag can also open a separate
 * image window, capped by a configured limit. The open image windows are counted in
 * _alarmImageFormCount, and a single warning box appears when the cap is hit.
 * AdjustAlarmMessageFormWidth realigns the stack after the form is resized.
 * ShowFullScreenPopupMessage copies the visible popups to a FullScreenForm in their on-screen
 * order and moves the event subscriptions to that form.
 */
using System;
using System.Linq;
using System.Text;


using System.Windows.Forms;
using System.Windows.Threading;
using System.ComponentModel;
using System.Drawing;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Camera = Lorvolin.Bus.Asx.Logic.AsDB.Camera;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// メインフォームクラス
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// アラームポップアップメッセージ表示
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="cameraId">カメラID</param>
        /// <param name="equipmentName">機器名</param>
        /// <param name="cameraName">カメラ名</param>
        /// <param name="alarmMessageId">メッセージID</param>
        /// <param name="alarmGenerationDate">メッセージ発生時刻</param>
        /// <param name="alarmType">メッセージ種別
        /// <list type="bullet">
        /// <item>0：アラームメッセージ</item>
        /// <item>1：システム障害メッセージ</item>
        /// <item>2：カメラエラーメッセージ</item>        
        /// <item>3：ライセンス登録メッセージ</item>        
        /// </list>
        /// </param>
        /// <param name="alarmCount">ポップアップメッセージ件数</param>
        /// <param name="isFourStreamMatch">4重照合フラグ</param>       
        /// <param name="fmaData">顔照合アラームの場合の顔照合アラーム情報</param>
        private void ShowPopUpAlarmMessage(int equipmentId, int cameraId, string equipmentName, string cameraName, string alarmMessageId, AsDateTime alarmGenerationDate, int alarmType, int alarmCount, bool isFourStreamMatch, AlarmEventArgs.FaceMatchingAlarmData fmaData)
        {
            // The text for every type comes from the message ID here. The licence branch later
            // replaces it with a resource string, so for that type this value is never shown.
            string popupMessage = SetPopupDisplayNwTroubleMessage(alarmMessageId);            

            // For alarms, the ID and time go into fields first, whether or not a popup is already
            // open. ShowFullScreenPopupMessage reads these fields later.
            if (alarmType == (int)DiscardableAlarmManager.AlarmType.ALARM_MESSAGE)
            {
                _alarmPopupMessageId = alarmMessageId;
                _alarmGenerationDate = alarmGenerationDate;
                // When the alarm popup is already visible, this path reuses it. Its fields are
                // overwritten, its position is recomputed and its counter is advanced, and no new
                // form is created.
                if (_displayPopupAlarmMessageFlg == true)
                {
                    // すでに表示中のときは、情報を更新
                    _alarmPopupMessageForm.AlarmEquipmentName = equipmentName;
                    _alarmPopupMessageForm.AlarmCameraName = cameraName;
                    _alarmPopupMessageForm.PopupMessage = popupMessage;
                    _alarmPopupMessageForm.GenerationDate = _asDateformatter.FormatDateTime(alarmGenerationDate);
                    _alarmPopupMessageForm.AlarmPlaytime = alarmGenerationDate;
                    // EquipmentID receives the incoming ID before the face-matching remap below.
                    // The remapped value only reaches SetLivePlayButtonVisible.
                    _alarmPopupMessageForm.EquipmentID = equipmentId;
                    _alarmPopupMessageForm.CameraId = cameraId;
                    _alarmPopupMessageForm.IsFourStreamMatch = isFourStreamMatch;
                    // equipmentIdが0の場合は表示できないため、CameraIdを使って端末に登録されているサーバを特定
                    if (FMServerDataManager.Instance.CheckFMServerID(equipmentId))
                    {
                        // The original ID is kept because GetEquipmentID returns 0 when no server
                        // is found for the camera. In that case the incoming ID is restored, so
                        // the remap never leaves equipmentId at 0.
                        int tempEquipmentId = equipmentId;
                        equipmentId = FMServerDataManager.Instance.GetEquipmentID(cameraId);
                        if (equipmentId == 0)
                        {
                            equipmentId = tempEquipmentId;
                        }
                        // Face-matching data is attached only for IDs that CheckFMServerID
                        // accepts. Otherwise the field is cleared, so data from an earlier alarm
                        // does not linger on the reused popup.
                        _alarmPopupMessageForm.FMAlarmData = fmaData;
                    }
                    else
                    {
                        _alarmPopupMessageForm.FMAlarmData = null;
                    }

                    // アラームポップアップウィンドウの表示位置
                    if (_displayPopupLicenceRegistMessageFlg == true)
                    {
                        //「システム障害」と「アラーム」と「ライセンス登録」を表示中
                        if (_displayPopupTroubleMessageFlg == true)
                        {
                            // A larger Y means lower on screen. If the error popup sits below the
                            // alarm, the licence popup stays at the bottom, the error popup stays
                            // above it and the alarm goes on top. Example: Height 800 and heights
                            // L=80, T=120, A=100 give alarm Y = 800 - (80 + 120 + 100 + 36) = 464.
                            if (_troublePopupMessageForm.Location.Y > _alarmPopupMessageForm.Location.Y)
                            {
                                _alarmPopupMessageForm.Location = new Point(
                                    _alarmPopupMessageForm.Location.X,
                                    this.Height - (_LicenceRegistPopupMessageForm.Height
                                    + _troublePopupMessageForm.Height + _alarmPopupMessageForm.Height + 36));
                            }
                            else
                            {
                                // Otherwise the alarm is directly above the licence popup, and the
                                // error popup moves to the top. It also takes the alarm popup's X,
                                // so both line up. With the numbers above, the error popup goes to
                                // 464 and the alarm to 800 - (80 + 100 + 36) = 584.
                                _troublePopupMessageForm.Location = new Point(
                                    _alarmPopupMessageForm.Location.X,
                                    this.Height - (_LicenceRegistPopupMessageForm.Height
                                    + _alarmPopupMessageForm.Height + _troublePopupMessageForm.Height + 36));
                                _alarmPopupMessageForm.Location = new Point(
                                    _alarmPopupMessageForm.Location.X,
                                    this.Height - (_LicenceRegistPopupMessageForm.Height
                                    + _alarmPopupMessageForm.Height + 36));
                            }
                        }
                        //「アラーム」と「ライセンス登録」を表示中
                        else
                        {
                            // Only the licence popup shares the stack, so the alarm sits directly
                            // above it: Height - (licence height + alarm height + 36).
                            _alarmPopupMessageForm.Location = new Point(
                                _alarmPopupMessageForm.Location.X,
                                this.Height - (_LicenceRegistPopupMessageForm.Height
                                + _alarmPopupMessageForm.Height + 36));
                        }
                    }
                    //「システム障害」と「アラーム」を表示中
                    else if(_displayPopupTroubleMessageFlg == true)
                    {
                        //アラームの位置が障害の下の場合
                        if (_troublePopupMessageForm.Location.Y > _alarmPopupMessageForm.Location.Y)
                        {
                            // Same ordering rule without the licence popup. The error popup is
                            // below, so the alarm sits above it, at Height - (T + A + 36).
                            _alarmPopupMessageForm.Location = new Point(
                                _alarmPopupMessageForm.Location.X,
                                this.Height - (_troublePopupMessageForm.Height
                                + _alarmPopupMessageForm.Height + 36));
                        }
                        //障害ポップアップの位置がアラームの下の場合
                        else
                        {
                            // The error popup is moved above the alarm before the alarm is placed
                            // at the bottom. Both positions use the alarm's current X.
                            _troublePopupMessageForm.Location = new Point(
                                _alarmPopupMessageForm.Location.X,
                                this.Height - (_alarmPopupMessageForm.Height
                                + _troublePopupMessageForm.Height + 36));
                            _alarmPopupMessageForm.Location = new Point(
                                _alarmPopupMessageForm.Location.X,
                                this.Height - (_alarmPopupMessageForm.Height + 36));
                        }
                    }
                    //「アラーム」表示中
                    else
                    {
                        // The alarm is the only popup, so its bottom edge rests 36 pixels above
                        // the form's height: Y = Height - (A + 36).
                        _alarmPopupMessageForm.Location = new Point(_alarmPopupMessageForm.Location.X, this.Height - (_alarmPopupMessageForm.Height + 36));
                    }

                    // ライブ再生ボタンの表示
                    _alarmPopupMessageForm.SetLivePlayButtonVisible(equipmentId, cameraId, isFourStreamMatch);

                    // In full-screen mode the caller's count is shown directly and capped as text.
                    // A count of 1000 shows "1000", while 1001 or more shows "1000<".
                    if (_fullScreenPopupMessageFlg == true)
                    {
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
                        // Otherwise the counter text is advanced by one per message and saturates.
                        // For example "999" becomes "1000", the next message turns "1000" into
                        // "1000<", and "1000<" then stays as it is. The string check comes first
                        // because Convert.ToInt32 cannot parse "1000<".
                        if (_alarmPopupMessageForm.PopupMessageCount == "1000<")
                        {
                            _alarmPopupMessageForm.PopupMessageCount = "1000<";
                        }
                        else if (Convert.ToInt32(_alarmPopupMessageForm.PopupMessageCount) >= 1000)
                        {
                            _alarmPopupMessageForm.PopupMessageCount = "1000<";
                        }
                        else
                        {
                            // The alarmCount parameter is overwritten with the incremented value,
                            // so the caller's count is ignored in this mode.
                            alarmCount = Convert.ToInt32(_alarmPopupMessageForm.PopupMessageCount) + 1;
                            _alarmPopupMessageForm.PopupMessageCount = alarmCount.ToString();
                        }
                    }


                }
                else
                {
                    // 新規のとき、画面下部に配置
                    AlarmMessageForm af = new AlarmMessageForm(equipmentId, cameraId, equipmentName, cameraName, popupMessage, alarmGenerationDate, alarmType, _displayPopupAlarmMessageFlg, _displayPopupTroubleMessageFlg, _displayPopupLicenceRegistMessageFlg, alarmCount, isFourStreamMatch, fmaData);
                    // Both Closed and Closing are hooked for the alarm popup. The error and
                    // licence popups only hook Closed.
                    af.Closed += new EventHandler(amf_Closed);
                    af.Closing += new CancelEventHandler(amf_Closing);
                    // A Form must be non-top-level before it can be added to another control's
                    // Controls collection. Otherwise WinForms rejects the Add call below.
                    af.TopLevel = false;

                    // X places the popup's left edge 286 pixels in from the main form's right
                    // side. Y starts from the bottom position and is raised by the height of each
                    // other popup that is currently shown.
                    int posX = this.Width - 286;
                    int posY = this.Height - (af.Height + 36);
                    if (_displayPopupTroubleMessageFlg == true)
                    {
                        posY -= _troublePopupMessageForm.Height;
                    }
                    if (_displayPopupLicenceRegistMessageFlg == true)
                    {
                        posY -= _LicenceRegistPopupMessageForm.Height;
                    }
                    af.Location = new Point(posX, posY);
                    // Anchoring to the right and bottom keeps the popup's distance to those edges
                    // when the main form is resized.
                    af.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;

                    this.Controls.Add(af);
                    af.Show();
                    // BringToFront raises the popup above the other child controls of the main
                    // form, which would otherwise cover it.
                    af.BringToFront();

                    //前に表示されていたアラームメッセージフォームを参照から排除
                    _cu950ControllerEventManager.DeleteAlarmMessageForm();

                    // The display flag is false here, but the field may still refer to an earlier
                    // form. That instance is disposed before the field is replaced.
                    if (_alarmPopupMessageForm != null)
                    {
                        _alarmPopupMessageForm.Dispose();
                        _alarmPopupMessageForm = null;
                    }

                    // Setting the field and the flag together marks the popup as shown. Later
                    // calls take the update path above, and the layout code treats this form as
                    // part of the stack.
                    _alarmPopupMessageForm = af;
                    _displayPopupAlarmMessageFlg = true;
                    _cu950ControllerEventManager.SetAlarmMessageFormObject = af;
                }
                
            }
            else if (alarmType == (int)DiscardableAlarmManager.AlarmType.SYSTEM_ERROR_MESSAGE || alarmType == (int)DiscardableAlarmManager.AlarmType.CAMERA_ERROR_MESSAGE)
            {
                // System errors and camera errors share one popup and one ID/date pair, so the
                // latest message of either kind replaces the earlier one.
                _troublePopupMessageId = alarmMessageId;
                _troubleGenerationDate = alarmGenerationDate;
                if (_displayPopupTroubleMessageFlg == true)
                {
                    // すでに表示中のときは、情報を更新
                    _troublePopupMessageForm.AlarmEquipmentName = equipmentName;
                    _troublePopupMessageForm.AlarmCameraName = cameraName;
                    _troublePopupMessageForm.PopupMessage = popupMessage;
                    _troublePopupMessageForm.GenerationDate = _asDateformatter.FormatDateTime(alarmGenerationDate);
                    // AlarmType is updated on reuse because the same popup can switch between
                    // system error and camera error.
                    _troublePopupMessageForm.AlarmType = alarmType;

                    // Same counting scheme as the alarm popup, with a cap of 2000: in full-screen
                    // mode the caller's count is shown up to 2000 and "2000<" above it. Otherwise
                    // the displayed number is advanced by one, becomes "2000<" once it reaches
                    // 2000, and then stays there.
                    if (_fullScreenPopupMessageFlg == true)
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
                        if (_troublePopupMessageForm.PopupMessageCount == "2000<")
                        {
                            _troublePopupMessageForm.PopupMessageCount = "2000<";
                        }
                        else if (Convert.ToInt32(_troublePopupMessageForm.PopupMessageCount) >= 2000)
                        {
                            _troublePopupMessageForm.PopupMessageCount = "2000<";
                        }
                        else
                        {
                            alarmCount = Convert.ToInt32(_troublePopupMessageForm.PopupMessageCount) + 1;
                            _troublePopupMessageForm.PopupMessageCount = alarmCount.ToString();
                        }
                    }

                }
                else
                {
                    // 新規のとき、画面下部に配置
                    AlarmMessageForm af = new AlarmMessageForm(equipmentId, cameraId, equipmentName, cameraName, popupMessage, alarmGenerationDate, alarmType, _displayPopupAlarmMessageFlg, _displayPopupTroubleMessageFlg, _displayPopupLicenceRegistMessageFlg, alarmCount, isFourStreamMatch, null);
                    af.Closed += new EventHandler(amf_Closed);
                    af.TopLevel = false;

                    // Unlike the alarm and licence paths, only the new error popup is positioned
                    // here. Existing popups keep their place, and the new one goes above the alarm
                    // and licence popups when they are shown.
                    int posX = this.Width - 286;
                    int posY = this.Height - (af.Height + 36);
                    if (_displayPopupAlarmMessageFlg == true)
                    {
                        posY -= _alarmPopupMessageForm.Height;
                    }
                    if (_displayPopupLicenceRegistMessageFlg == true)
                    {
                        posY -= _LicenceRegistPopupMessageForm.Height;
                    }
                    af.Location = new Point(posX, posY);
                    af.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;

                    this.Controls.Add(af);
                    af.Show();
                    af.BringToFront();

                    // Any form the field still refers to is disposed before the new popup is
                    // stored.
                    if (_troublePopupMessageForm != null)
                    {
                        _troublePopupMessageForm.Dispose();
                        _troublePopupMessageForm = null;
                    }

                    _troublePopupMessageForm = af;
                    _displayPopupTroubleMessageFlg = true;

                }
            }
            else if (alarmType == (int)DiscardableAlarmManager.AlarmType.LICENCE_REGIST_MESSAGE)
            {
                // The ID and date are stored even when the method then returns early. The fields
                // can therefore describe a newer message than the visible popup shows.
                _licenceRegistPopupMessageId = alarmMessageId;
                _licenceRegistGenerationDate = alarmGenerationDate;
                // An open licence popup is left untouched: it is not refreshed, moved or
                // recounted.
                if (_displayPopupLicenceRegistMessageFlg == true)
                {
                    // すでに表示中のときは、情報を更新しない
                    return;
                }

                // 表示メッセージを言語ファイルから取得
                popupMessage = _mainRM.GetString("LR_POPUP_MEGGASE");
                // 新規のとき、画面下部に配置
                AlarmMessageForm af = new AlarmMessageForm(0, 0, string.Empty, string.Empty, popupMessage, alarmGenerationDate, alarmType, _displayPopupAlarmMessageFlg, _displayPopupTroubleMessageFlg, _displayPopupLicenceRegistMessageFlg, alarmCount, isFourStreamMatch, null);
                af.Closed += new EventHandler(amf_Closed);
                af.TopLevel = false;

                //ライセンス登録ポップアップの表示位置
                //「ライセンス登録」と「障害」と「アラーム」を表示中
                if (_displayPopupAlarmMessageFlg == true && _displayPopupTroubleMessageFlg == true)
                {
                    // The alarm is above the error popup here, so that order is kept. With Height
                    // 800, licence 80, T 120 and A 100: alarm Y = 800 - 336 = 464, error popup Y =
                    // 800 - 236 = 564, licence Y = 800 - 116 = 684.
                    if (_alarmPopupMessageForm.Location.Y < _troublePopupMessageForm.Location.Y)
                    {
                        _alarmPopupMessageForm.Location = new Point(
                            (this.Width - 286),
                            (this.Height - (af.Height + _troublePopupMessageForm.Height + _alarmPopupMessageForm.Height + 36)));
                        _troublePopupMessageForm.Location = new Point(
                            (this.Width - 286),
                            (this.Height - (af.Height + _troublePopupMessageForm.Height + 36)));
                    }
                    else
                    {
                        // The error popup is on top here, so it goes highest and the alarm
                        // directly above the licence popup.
                        _troublePopupMessageForm.Location = new Point(
                            (this.Width - 286),
                            (this.Height - (af.Height + _alarmPopupMessageForm.Height + _troublePopupMessageForm.Height + 36)));
                        _alarmPopupMessageForm.Location = new Point(
                            (this.Width - 286),
                            (this.Height - (af.Height + _alarmPopupMessageForm.Height + 36)));
                    }
                    af.Location = new Point((this.Width - 286), (this.Height - (af.Height + 36)));
                }
                //「ライセンス登録」と「障害」か「ライセンス登録」と「アラーム」を表示中
                else if (_displayPopupAlarmMessageFlg == true || _displayPopupTroubleMessageFlg == true)
                {
                    // Exactly one of the other popups is open. It moves to sit directly above the
                    // new licence popup.
                    if (_displayPopupAlarmMessageFlg == true)
                    {
                        _alarmPopupMessageForm.Location = new Point((this.Width - 286), (this.Height - (af.Height + _alarmPopupMessageForm.Height + 36)));
                    }
                    else if (_displayPopupTroubleMessageFlg == true)
                    {
                        _troublePopupMessageForm.Location = new Point((this.Width - 286), (this.Height - (af.Height + _troublePopupMessageForm.Height + 36)));
                    }
                    af.Location = new Point((this.Width - 286), (this.Height - (af.Height + 36)));
                }
                //「ライセンス登録」のみ表示時
                else
                {
                    af.Location = new Point((this.Width - 286), (this.Height - (af.Height + 36)));
                }

                af.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;

                this.Controls.Add(af);
                af.Show();
                af.BringToFront();

                // Any licence form the field still refers to is disposed before the new one
                // replaces it.
                if (_LicenceRegistPopupMessageForm != null)
                {
                    _LicenceRegistPopupMessageForm.Dispose();
                    _LicenceRegistPopupMessageForm = null;
                }

                _LicenceRegistPopupMessageForm = af;
                _displayPopupLicenceRegistMessageFlg = true;
            }
        }

        /// <summary>
        /// アラームポップアップメッセージ表示
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="cameraId">カメラID</param>
        /// <param name="equipmentName">機器名</param>
        /// <param name="cameraName">カメラ名</param>
        /// <param name="alarmMessageId">メッセージID</param>
        /// <param name="alarmGenerationDate">メッセージ発生時刻</param>
        /// <param name="alarmType">
        /// <para>メッセージ種別</para>
        /// <para>　0：アラームメッセージ</para>
        /// <para>　1：システム障害メッセージ</para>
        /// <para>　2：カメラエラーメッセージ</para>
        /// </param>
        /// <param name="alarmCount">ポップアップメッセージ件数</param>
        /// <param name="cameraIPAdd">カメラIPアドレス</param>
        /// <param name="picout">カメラ画像抜出アラーム</param>
        /// <param name="isFourStreamMatch">4重照合フラグ</param>
        /// <param name="fmaData">顔照合アラームの場合の顔照合アラーム情報</param>
        private void ShowPopUpAlarmMessage(int equipmentId, int cameraId, string equipmentName, string cameraName, string alarmMessageId, AsDateTime alarmGenerationDate, int alarmType, int alarmCount, string cameraIPAdd, bool picout, bool isFourStreamMatch, AlarmEventArgs.FaceMatchingAlarmData fmaData)
        {

            //メッセージ表示
            ShowPopUpAlarmMessage(equipmentId, cameraId, equipmentName, cameraName, alarmMessageId, alarmGenerationDate, alarmType, alarmCount, isFourStreamMatch, fmaData);

            //アラーム抜出し（再生）画像表示           
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.AlarmImage))
            {
                // The image window is only considered when the image option is enabled, the
                // message is an alarm, the equipment and camera pass IsValidEquipmentAndCamera,
                // and picout is set.
                if (alarmType == (int)DiscardableAlarmManager.AlarmType.ALARM_MESSAGE)
                {
                    if (IsValidEquipmentAndCamera(equipmentId, cameraId))
                    {
                        if (picout)
                        {
                            //ボタン削除
                            _alarmPopupMessageForm.PicAlarmPlayVisible = false;
                            _alarmPopupMessageForm.LblAlarmPlayVisible = false;

                            //表示数が上限に達していない場合
                            if (_alarmImageFormCount < ConstantManager.Instance.GetAsInt("AlarmImageDisplayNumberLimit"))
                            {
                                //抜出し画像アラームの表示
                                Camera cameraDL = new Camera();
                                CameraModel cameraInfo = new CameraModel();

                                // If the camera lookup does not return NO_ERROR, no image window
                                // is created and the counter stays unchanged.
                                if (cameraDL.GetCameraInfo(cameraId, out cameraInfo) == (int)ErrorManager.ErrorCode.NO_ERROR)
                                {
                                    // An encoder channel of 0 selects the constructor without a
                                    // channel. Any other channel is passed as two-digit text, for
                                    // example 5 becomes "05" and 12 stays "12".
                                    if (cameraInfo.EncChannelId == 0)
                                    {
                                        _alarmImageForm = new AlarmImageForm(alarmGenerationDate, cameraIPAdd, equipmentName, cameraName);
                                    }
                                    else
                                    {
                                        _alarmImageForm = new AlarmImageForm(cameraInfo.EncChannelId.ToString("d2"), alarmGenerationDate, cameraIPAdd, equipmentName, cameraName);
                                    }

                                    // The image window is shown as an owned window of the main
                                    // form, not as a child control. The FormClosed handler
                                    // decrements the counter when it closes.
                                    _alarmImageForm.Show(this);
                                    _alarmImageForm.FormClosed += new FormClosedEventHandler(_alarmImageForm_FormClosed);

                                    // The window is counted only when it reports Viewing, so
                                    // windows that did not reach that state do not use up the
                                    // limit.
                                    if (_alarmImageForm.Viewing == true)
                                    {
                                        _alarmImageFormCount++;
                                    }
                                }

                                // The camera data-layer object is disposed whether or not the
                                // lookup succeeded.
                                cameraDL.Dispose();
                                cameraDL = null;
                            }
                            else
                            {
                                //抜出し画像枚数警告出力
                                this.MessageBoxOutDisplay();
                            }

                        }
                    }
                }
            }




        }

        /// <summary>
        /// アラームポップアップメッセージの位置を調整する
        /// </summary>
        private void AdjustAlarmMessageFormWidth()
        {
            // The stack is realigned after the main form's size changes. The bottom-most visible
            // popup is found, the distance from its proper resting Y is measured, and every
            // visible popup is shifted by that distance. Their spacing and order are kept.
            int adjHeight = 0;
            int alarmBottom = 0;
            int alarmPos = 0;
            int troublePos = 0;
            int licencePos = 0;

            alarmBottom += alarmPos;
            troublePos += alarmPos;
            licencePos += alarmPos;

            // Each position is filled in only when its popup is shown and otherwise stays 0.
            // Math.Max below therefore picks the lowest visible popup, because the largest Y is
            // lowest on screen.
            if (_displayPopupAlarmMessageFlg)
            {
                alarmBottom += _alarmPopupMessageForm.Location.Y;
            }
            if (_displayPopupTroubleMessageFlg)
            {
                troublePos += _troublePopupMessageForm.Location.Y;
            }
            if (_displayPopupLicenceRegistMessageFlg)
            {
                licencePos += _LicenceRegistPopupMessageForm.Location.Y;
            }

            //最も下にあるポップアップの位置を取得
            int bottom = Math.Max(alarmBottom, Math.Max(troublePos, licencePos));
            // A bottom of 0 means no popup is visible, so the shift stays 0.
            if (bottom != 0)
            {
                int maxPopupHeight = 0;
                // On equal Y values the alarm's height is used first, then the error popup's, then
                // the licence popup's.
                if (bottom == alarmBottom)
                {
                    maxPopupHeight = _alarmPopupMessageForm.Height;
                }
                else if (bottom == troublePos)
                {
                    maxPopupHeight = _troublePopupMessageForm.Height;
                }
                else if (bottom == licencePos)
                {
                    maxPopupHeight = _LicenceRegistPopupMessageForm.Height;
                }

                // The bottom popup should rest at Height - (its height + 36). Example: Height 780,
                // bottom popup at Y 700 with height 100, so the target is 644 and adjHeight = 56,
                // and every popup moves up by 56.
                int adjOldY = this.Height - (maxPopupHeight + 36);
                //ずれた高さ
                adjHeight = bottom - adjOldY;
            }
            

            //ずれた分のポップアップ位置を調整
            if (_displayPopupAlarmMessageFlg)
            {
                // X is also reset to Width - 286, so horizontal resizing is handled along with the
                // vertical shift.
                _alarmPopupMessageForm.Location = new Point((this.Width - 286), _alarmPopupMessageForm.Location.Y - adjHeight);
            }
            if (_displayPopupTroubleMessageFlg)
            {
                _troublePopupMessageForm.Location = new Point((this.Width - 286), _troublePopupMessageForm.Location.Y - adjHeight);
            }
            if (_displayPopupLicenceRegistMessageFlg)
            {
                _LicenceRegistPopupMessageForm.Location = new Point((this.Width - 286), _LicenceRegistPopupMessageForm.Location.Y - adjHeight);
            }

        }

        /// <summary>
        ///close
        /// </summary>
        private void _alarmImageForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Each closed image window releases one slot. The floor at 0 keeps the counter from
            // going negative if more closes arrive than were counted.
            if (_alarmImageFormCount > 0)
            {
                _alarmImageFormCount--;
            }

            // A slot has just freed up, so the limit warning is closed if it is showing.
            if (_messageBoxOutFlag == true)
            {
                _messageBoxForm.Close();
            }

        }

        /// <summary>
        ///表示数取得
        /// </summary>
        private int AlarmImageFormDisplayCount()
        {
            // Returns the number of open image windows, as tracked by the increments and
            // decrements above.
            return _alarmImageFormCount;
        }

        /// <summary>
        ///表示数追加
        /// </summary>
        private void AlarmImageFormDisplayCountAdd()
        {
            // Adds one to the open image window count, the same field that the image code above
            // increments and the close handler decrements.
            _alarmImageFormCount++;
        }

        /// <summary>
        ///警告画面表示
        /// </summary>
        private void MessageBoxOutDisplay()
        {
            //表示されていなかったら
            if (_messageBoxOutFlag == false)
            {
                // The flag is set before the box is created, so a repeated limit hit while the box
                // is open only activates it. A second box is never opened.
                _messageBoxOutFlag = true;

                // Any leftover instance is disposed before a new warning box is created.
                if (_messageBoxForm != null)
                {
                    _messageBoxForm.Dispose();
                    _messageBoxForm = null;
                }

                _messageBoxForm = new MessageBoxForm();
                _messageBoxForm.FormClosed += new FormClosedEventHandler(_messageBoxForm_FormClosed);
                _messageBoxForm.Show();

            }
            else
            {
                // The box is already open, so it is just activated.
                _messageBoxForm.Activate();
            }

            // Toggling TopMost on and off raises the box above other windows without leaving it
            // pinned on top.
            _messageBoxForm.TopMost = true;
            _messageBoxForm.TopMost = false;

        }

        /// <summary>
        ///警告画面のクローズ
        /// </summary>
        private void _messageBoxForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The box is disposed and the flag reset, so the next limit hit creates a fresh box.
            _messageBoxForm.Dispose();
            _messageBoxForm = null;
            _messageBoxOutFlag = false;
        }

        /// <summary>
        /// フルスクリーン時のポップアップ表示
        /// </summary>
        private void ShowFullScreenPopupMessage(FullScreenForm frmFullScreen)
        {
            //アラームポップアップのみ表示中
            if (_displayPopupAlarmMessageFlg == true && _displayPopupTroubleMessageFlg == false && _displayPopupLicenceRegistMessageFlg == false)
            {
                // The visible popups are handed to the full-screen form, using the values stored
                // by ShowPopUpAlarmMessage. The alarm uses the overload with the four-stream flag
                // and face-matching data. Error and licence popups are passed with zero IDs and no
                // face-matching data.
                frmFullScreen.ShowPopUpAlarmMessage(
                    _alarmPopupMessageForm.EquipmentID,
                    _alarmPopupMessageForm.CameraId,
                    _alarmPopupMessageForm.AlarmEquipmentName,
                    _alarmPopupMessageForm.AlarmCameraName,
                    _alarmPopupMessageId,
                    _alarmGenerationDate,
                    _alarmPopupMessageForm.AlarmType,
                    GetAlarmPopupCount(_alarmPopupMessageForm.PopupMessageCount),
                    _alarmPopupMessageForm.IsFourStreamMatch,
                    _alarmPopupMessageForm.FMAlarmData);
                // _popupMsgTopState is set in every branch that matches: false here, when only the
                // alarm popup is shown.
                _popupMsgTopState = false;
            }
            //システム障害ポップアップのみ表示中
            else if (_displayPopupAlarmMessageFlg == false && _displayPopupTroubleMessageFlg == true && _displayPopupLicenceRegistMessageFlg == false)
            {
                frmFullScreen.ShowPopUpAlarmMessage(
                    0,
                    0,
                    _troublePopupMessageForm.AlarmEquipmentName,
                    _troublePopupMessageForm.AlarmCameraName,
                    _troublePopupMessageId,
                    _troubleGenerationDate,
                    _troublePopupMessageForm.AlarmType,
                    GetTroublePopupCount(_troublePopupMessageForm.PopupMessageCount));
                _popupMsgTopState = true;
            }
            //ライセンス登録ポップアップのみ表示中
            else if (_displayPopupAlarmMessageFlg == false && _displayPopupTroubleMessageFlg == false && _displayPopupLicenceRegistMessageFlg == true)
            {
                // The licence popup's count text goes through GetTroublePopupCount, the same
                // helper used for the error popup.
                frmFullScreen.ShowPopUpAlarmMessage(
                    0,
                    0,
                    _LicenceRegistPopupMessageForm.AlarmEquipmentName,
                    _LicenceRegistPopupMessageForm.AlarmCameraName,
                    _licenceRegistPopupMessageId,
                    _licenceRegistGenerationDate,
                    _LicenceRegistPopupMessageForm.AlarmType,
                    GetTroublePopupCount(_LicenceRegistPopupMessageForm.PopupMessageCount));
                _popupMsgTopState = false;
            }
            //アラーム・ライセンス登録・障害
            else if (_displayPopupAlarmMessageFlg == true && _displayPopupTroubleMessageFlg == true && _displayPopupLicenceRegistMessageFlg == true)
            {
                // When all three are shown, the call order follows the stack. If the alarm is
                // below the error popup (larger Y), the alarm is passed first and the state flag
                // becomes false. Otherwise the error popup goes first and the flag becomes true.
                // The licence popup is passed last in both cases.
                if (_alarmPopupMessageForm.Location.Y > _troublePopupMessageForm.Location.Y)
                {
                    frmFullScreen.ShowPopUpAlarmMessage(
                    _alarmPopupMessageForm.EquipmentID,
                    _alarmPopupMessageForm.CameraId,
                    _alarmPopupMessageForm.AlarmEquipmentName,
                    _alarmPopupMessageForm.AlarmCameraName,
                    _alarmPopupMessageId,
                    _alarmGenerationDate,
                    _alarmPopupMessageForm.AlarmType,
                    GetAlarmPopupCount(_alarmPopupMessageForm.PopupMessageCount),
                    _alarmPopupMessageForm.IsFourStreamMatch,
                    _alarmPopupMessageForm.FMAlarmData);

                    frmFullScreen.ShowPopUpAlarmMessage(
                        0,
                        0,
                        _troublePopupMessageForm.AlarmEquipmentName,
                        _troublePopupMessageForm.AlarmCameraName,
                        _troublePopupMessageId,
                        _troubleGenerationDate,
                        _troublePopupMessageForm.AlarmType,
                        GetTroublePopupCount(_troublePopupMessageForm.PopupMessageCount));

                    frmFullScreen.ShowPopUpAlarmMessage(
                        0,
                        0,
                        _LicenceRegistPopupMessageForm.AlarmEquipmentName,
                        _LicenceRegistPopupMessageForm.AlarmCameraName,
                        _licenceRegistPopupMessageId,
                        _licenceRegistGenerationDate,
                        _LicenceRegistPopupMessageForm.AlarmType,
                        GetTroublePopupCount(_LicenceRegistPopupMessageForm.PopupMessageCount));
                    _popupMsgTopState = false;
                }
                else
                {
                    frmFullScreen.ShowPopUpAlarmMessage(
                        0,
                        0,
                        _troublePopupMessageForm.AlarmEquipmentName,
                        _troublePopupMessageForm.AlarmCameraName,
                        _troublePopupMessageId,
                        _troubleGenerationDate,
                        _troublePopupMessageForm.AlarmType,
                        GetTroublePopupCount(_troublePopupMessageForm.PopupMessageCount));

                    frmFullScreen.ShowPopUpAlarmMessage(
                    _alarmPopupMessageForm.EquipmentID,
                    _alarmPopupMessageForm.CameraId,
                    _alarmPopupMessageForm.AlarmEquipmentName,
                    _alarmPopupMessageForm.AlarmCameraName,
                    _alarmPopupMessageId,
                    _alarmGenerationDate,
                    _alarmPopupMessageForm.AlarmType,
                    GetAlarmPopupCount(_alarmPopupMessageForm.PopupMessageCount),
                    _alarmPopupMessageForm.IsFourStreamMatch,
                    _alarmPopupMessageForm.FMAlarmData);

                    frmFullScreen.ShowPopUpAlarmMessage(
                        0,
                        0,
                        _LicenceRegistPopupMessageForm.AlarmEquipmentName,
                        _LicenceRegistPopupMessageForm.AlarmCameraName,
                        _licenceRegistPopupMessageId,
                        _licenceRegistGenerationDate,
                        _LicenceRegistPopupMessageForm.AlarmType,
                        GetTroublePopupCount(_LicenceRegistPopupMessageForm.PopupMessageCount));
                    _popupMsgTopState = true;
                }                
            }
            //アラーム・障害ポップアップのみ表示中
            else if (_displayPopupAlarmMessageFlg == true && _displayPopupTroubleMessageFlg == true && _displayPopupLicenceRegistMessageFlg == false)
            {
                // Same ordering rule for the alarm and error popups alone: alarm first with the
                // flag false when it is lower, otherwise the error popup first with the flag true.
                if (_alarmPopupMessageForm.Location.Y > _troublePopupMessageForm.Location.Y)
                {
                    frmFullScreen.ShowPopUpAlarmMessage(
                    _alarmPopupMessageForm.EquipmentID,
                    _alarmPopupMessageForm.CameraId,
                    _alarmPopupMessageForm.AlarmEquipmentName,
                    _alarmPopupMessageForm.AlarmCameraName,
                    _alarmPopupMessageId,
                    _alarmGenerationDate,
                    _alarmPopupMessageForm.AlarmType,
                    GetAlarmPopupCount(_alarmPopupMessageForm.PopupMessageCount),
                    _alarmPopupMessageForm.IsFourStreamMatch,
                    _alarmPopupMessageForm.FMAlarmData);
                    frmFullScreen.ShowPopUpAlarmMessage(
                        0,
                        0,
                        _troublePopupMessageForm.AlarmEquipmentName,
                        _troublePopupMessageForm.AlarmCameraName,
                        _troublePopupMessageId,
                        _troubleGenerationDate,
                        _troublePopupMessageForm.AlarmType,
                        GetTroublePopupCount(_troublePopupMessageForm.PopupMessageCount));
                    _popupMsgTopState = false;
                }
                else
                {
                    frmFullScreen.ShowPopUpAlarmMessage(
                        0,
                        0,
                        _troublePopupMessageForm.AlarmEquipmentName,
                        _troublePopupMessageForm.AlarmCameraName,
                        _troublePopupMessageId,
                        _troubleGenerationDate,
                        _troublePopupMessageForm.AlarmType,
                        GetTroublePopupCount(_troublePopupMessageForm.PopupMessageCount));

                    frmFullScreen.ShowPopUpAlarmMessage(
                    _alarmPopupMessageForm.EquipmentID,
                    _alarmPopupMessageForm.CameraId,
                    _alarmPopupMessageForm.AlarmEquipmentName,
                    _alarmPopupMessageForm.AlarmCameraName,
                    _alarmPopupMessageId,
                    _alarmGenerationDate,
                    _alarmPopupMessageForm.AlarmType,
                    GetAlarmPopupCount(_alarmPopupMessageForm.PopupMessageCount),
                    _alarmPopupMessageForm.IsFourStreamMatch,
                    _alarmPopupMessageForm.FMAlarmData);
                    _popupMsgTopState = true;
                }
            }
            //アラーム・ライセンス登録ポップアップのみ表示中
            else if (_displayPopupAlarmMessageFlg == true && _displayPopupTroubleMessageFlg == false && _displayPopupLicenceRegistMessageFlg == true)
            {
                // With the alarm and licence popups, the alarm goes first and the flag is set to
                // true.
                frmFullScreen.ShowPopUpAlarmMessage(
                    _alarmPopupMessageForm.EquipmentID,
                    _alarmPopupMessageForm.CameraId,
                    _alarmPopupMessageForm.AlarmEquipmentName,
                    _alarmPopupMessageForm.AlarmCameraName,
                    _alarmPopupMessageId,
                    _alarmGenerationDate,
                    _alarmPopupMessageForm.AlarmType,
                    GetAlarmPopupCount(_alarmPopupMessageForm.PopupMessageCount),
                    _alarmPopupMessageForm.IsFourStreamMatch,
                    _alarmPopupMessageForm.FMAlarmData);

                frmFullScreen.ShowPopUpAlarmMessage(
                    0,
                    0,
                    _LicenceRegistPopupMessageForm.AlarmEquipmentName,
                    _LicenceRegistPopupMessageForm.AlarmCameraName,
                    _licenceRegistPopupMessageId,
                    _licenceRegistGenerationDate,
                    _LicenceRegistPopupMessageForm.AlarmType,
                    GetTroublePopupCount(_LicenceRegistPopupMessageForm.PopupMessageCount));
                _popupMsgTopState = true;
            }
            //システム障害・ライセンス登録ポップアップのみ表示中
            else if (_displayPopupAlarmMessageFlg == false && _displayPopupTroubleMessageFlg == true && _displayPopupLicenceRegistMessageFlg == true)
            {
                // With the error and licence popups, the error popup goes first and the flag is
                // set to false.
                frmFullScreen.ShowPopUpAlarmMessage(0,
                    0, 
                    _troublePopupMessageForm.AlarmEquipmentName,
                    _troublePopupMessageForm.AlarmCameraName,
                    _troublePopupMessageId,
                    _troubleGenerationDate,
                    _troublePopupMessageForm.AlarmType,
                    GetTroublePopupCount(_troublePopupMessageForm.PopupMessageCount));

                frmFullScreen.ShowPopUpAlarmMessage(
                    0,
                    0,
                    _LicenceRegistPopupMessageForm.AlarmEquipmentName,
                    _LicenceRegistPopupMessageForm.AlarmCameraName,
                    _licenceRegistPopupMessageId,
                    _licenceRegistGenerationDate,
                    _LicenceRegistPopupMessageForm.AlarmType,
                    GetTroublePopupCount(_LicenceRegistPopupMessageForm.PopupMessageCount));
                _popupMsgTopState = false;
            }

            //フルスクリーンにしても、ポップアップ表示の機能を有効にする
            //全３種が対象
            ErrorEventManager.Instance.DisconnectAlarmEventHandler(AlarmEventHandler);
            ErrorEventManager.Instance.DisconnectNetworkErrorEventHandler(NetworkErrorEventHandler);
            ErrorEventManager.Instance.DisconnectHardwareErrorEventHandler(HardwareErrorEvent2Handler);
            AlarmDeleteEventManager.Instance.DisconnectAlarmDeleteEventHandler(AlarmDeleteEventHandler);

            ErrorEventManager.Instance.ConnectAlarmEventHandler(frmFullScreen.AlarmEventHandler);
            ErrorEventManager.Instance.ConnectNetworkErrorEventHandler(frmFullScreen.NetworkErrorEventHandler);
            ErrorEventManager.Instance.ConnectHardwareErrorEventHandler(frmFullScreen.HardwareErrorEvent2Handler);
            AlarmDeleteEventManager.Instance.ConnectAlarmDeleteEventHandler(frmFullScreen.AlarmDeleteEventHandler);
        }
    }
}
