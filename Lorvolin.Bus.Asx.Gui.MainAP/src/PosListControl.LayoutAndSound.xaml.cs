/*
 * Manages the layout, status polling and audio controls of the POS list screen's video area. The
 * show/hide setters for the search panel and play control, and the splitter drag handlers, first
 * pass true to the ChangeImageAreaSize callback and suspend _uc2's layout. The drag end or capture
 * loss later passes false and resumes the layout, while the setters instead call
 * UserControl_SizeChanged. A timer drives GetFrameDateTimer_Tick, which reads the image area's
 * current time, pauses playback when it passes _endDateTime or drifts too far after a failed
 * search, and refreshes play/pause and sound icons from the recorder status. Sound on/off and the
 * 8/9/10 volume level are kept in _soundMode and _volume and pushed to _uc2, while Initialize,
 * PlayStart, StopImageArea and DirectFastPlaySetting seed per-user tables, start, clear or step
 * playback.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Microsoft.Win32;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.POS;
using ContentPresenter = System.Windows.Controls.ContentPresenter;
using CultureInfo = System.Globalization.CultureInfo;
using UserControl = System.Windows.Controls.UserControl;
using Font = System.Drawing.Font;
using Image = System.Drawing.Image;
using Point = System.Windows.Point;
using MouseEventArgs = System.Windows.Input.MouseEventArgs;
using MessageBox = System.Windows.Forms.MessageBox;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// PosListControl.xaml の相互作用ロジック
    /// </summary>
    public partial class PosListControl : UserControl, IDisposable, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector
    {
        #region パブリック メソッド

        /// <summary>
        /// 検索条件表示状態を取得する
        /// </summary>
        /// <returns>検索条件表示状態（true:表示、false:非表示）</returns>
        public bool GetSearchGridVisible()
        {
            // Only Visibility.Visible counts as shown; both Collapsed and Hidden make this return
            // false.
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.GetSearchGridVisible()");
            if (System.Windows.Visibility.Visible == SearchVisibleModeGrid.Visibility)
                return true;

            return false;
        }

        /// <summary>
        /// 再生コントロール表示状態を取得する
        /// </summary>
        /// <returns>再生コントロール表示状態（true:表示、false:非表示）</returns>
        public bool GetPlayControlVisible()
        {
            // Same rule as GetSearchGridVisible, applied to PlayControlGrid: Hidden and Collapsed
            // both report false.
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.GetPlayControlVisible()");
            if (System.Windows.Visibility.Visible == PlayControlGrid.Visibility)
                return true;

            return false;
        }

        /// <summary>
        /// 検索条件表示状態を設定する
        /// </summary>
        /// <param name="visible">検索条件表示状態（true:表示、false:非表示）</param>
        public void SetSearchGridVisible(bool visible)
        {
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.SetSearchGridVisible() Visible = " + visible);

            // Both steps come before any visibility change. Unlike the splitter drag, this method
            // never passes false to ChangeImageAreaSize or calls ResumeLayout itself.
            if (this.ChangeImageAreaSize != null)
                ChangeImageAreaSize(true);
            if (this._uc2 != null)
                this._uc2.SuspendLayout();

            // The arrow images swap, with ImageLeft shown while the panel is open and ImageRight
            // while it is collapsed. MenuPanelGrid is disabled while hidden, and the tooltip key
            // switches between POS_TOOL_TIP_PANEL_MINIMUM and POS_TOOL_TIP_PANEL_MAXIMUM.
            if (visible)
            {
                //非表示から表示切替（拡大～収束）の場合
                this.SearchVisibleModeGrid.Visibility = System.Windows.Visibility.Visible;
                this.ImageLeft.Visibility = System.Windows.Visibility.Visible;
                this.ImageRight.Visibility = System.Windows.Visibility.Collapsed;
                this.MenuPanelGrid.IsEnabled = true;
                SearchHideModeGrid.ToolTip = _mainRM.GetString("POS_TOOL_TIP_PANEL_MINIMUM");
            }
            else
            {
                //表示から非表示切替（収束～拡大）の場合
                this.SearchVisibleModeGrid.Visibility = System.Windows.Visibility.Collapsed;
                this.ImageLeft.Visibility = System.Windows.Visibility.Collapsed;
                this.ImageRight.Visibility = System.Windows.Visibility.Visible;
                this.MenuPanelGrid.IsEnabled = false;
                SearchHideModeGrid.ToolTip = _mainRM.GetString("POS_TOOL_TIP_PANEL_MAXIMUM");
            }

            // Recomputes the layout with a null sender and null args, so UserControl_SizeChanged
            // must tolerate both being null.
            this.UserControl_SizeChanged(null, null);
        }

        /// <summary>
        /// 再生コントロール表示状態を設定する
        /// </summary>
        /// <param name="visible">再生コントロール表示状態（true:表示、false:非表示）</param>
        public void SetPlayControlVisible(bool visible)
        {
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.SetPlayControlVisible() Visible = " + visible);

            if (this.ChangeImageAreaSize != null)
                ChangeImageAreaSize(true);
            // As in SetSearchGridVisible, the size-change signal and layout suspension happen
            // before the panel visibility changes.
            if (this._uc2 != null)
                this._uc2.SuspendLayout();

            if (visible)
            {
                //非表示から表示切替（拡大～収束）の場合
                this.PlayControlGrid.Visibility = System.Windows.Visibility.Visible;
                // PlayControlHidePanel takes the collapsed controls' place, and ImageDown/ImageUp
                // mirror the state the same way ImageLeft/ImageRight do for the search panel.
                this.PlayControlHidePanel.Visibility = System.Windows.Visibility.Collapsed;
                this.ImageDown.Visibility = System.Windows.Visibility.Visible;
                this.ImageUp.Visibility = System.Windows.Visibility.Collapsed;
                this.PlayControlGrid.IsEnabled = true;
                PlayControlSeparator.ToolTip = _mainRM.GetString("POS_TOOL_TIP_PANEL_MINIMUM");
            }
            else
            {
                //表示から非表示切替（収束～拡大）の場合
                this.PlayControlGrid.Visibility = System.Windows.Visibility.Collapsed;
                this.PlayControlHidePanel.Visibility = System.Windows.Visibility.Visible;
                this.ImageDown.Visibility = System.Windows.Visibility.Collapsed;
                this.ImageUp.Visibility = System.Windows.Visibility.Visible;
                this.PlayControlGrid.IsEnabled = false;
                PlayControlSeparator.ToolTip = _mainRM.GetString("POS_TOOL_TIP_PANEL_MAXIMUM");
            }

            this.UserControl_SizeChanged(null, null);
        }

        /// <summary>
        /// 「音声再生」「マイク」ボタンの制御を行う
        /// </summary>
        private void SetSound()
        {
            // Receiving starts only when live audio is enabled in settings and _soundMode is 1.
            // Any other combination stops it, including a user who had sound on after the setting
            // was switched off. _uc2 is used without a null check, so the image control must exist
            // before this runs.
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.SoundPicBox_VolumeItem_Click()");

            if (SettingData.Instance.AudioLivePlay && _soundMode == 1)
            {
                _uc2.StartReceive();
            }
            else
            {
                _uc2.StopReceive();
            }
        }

        /// <summary>
        /// 音量切り替わり時の制御を行う
        /// </summary>
        private void SetVolumeCheckState()
        {
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.SetVolumeCheckState()");

            // _volume maps to exactly one checked menu item: 8 checks down, 9 normal, 10 up. Any
            // other value leaves the three check marks unchanged.
            switch (_volume)
            {
                case 8:
                    _cmnVolumeUp.Checked = false;
                    _cmnVolumeNormal.Checked = false;
                    _cmnVolumeDown.Checked = true;
                    break;
                case 9:
                    _cmnVolumeUp.Checked = false;
                    _cmnVolumeNormal.Checked = true;
                    _cmnVolumeDown.Checked = false;
                    break;
                case 10:
                    _cmnVolumeUp.Checked = true;
                    _cmnVolumeNormal.Checked = false;
                    _cmnVolumeDown.Checked = false;
                    break;
            }
        }

        /// <summary>
        /// 表示エリアサイズの操作を開始する
        /// </summary>
        private void SeparateGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.SeparateGrid_MouseLeftButtonDown()");

            // Only a UIElement sender starts a drag. It captures the mouse so that moves and the
            // release keep arriving even when the pointer leaves the splitter.
            UIElement movingElem = sender as UIElement;
            if (movingElem != null)
            {
                movingElem.CaptureMouse();
                movingElem.Focus();
                // _startPos is the reference point for the first MouseMove, and each move then
                // replaces it.
                _startPos = Mouse.GetPosition(this);
                // The move and capture-loss handlers are attached only for the duration of a drag.
                // They are removed again in MouseLeftButtonUp or LostMouseCapture.
                SeparateGrid.MouseMove += SeparateGrid_MouseMove;
                SeparateGrid.LostMouseCapture += SeparateGrid_LostMouseCapture;
                if (this.ChangeImageAreaSize != null)
                    ChangeImageAreaSize(true);
                if (this._uc2 != null)
                    this._uc2.SuspendLayout();
            }
        }

        /// <summary>
        /// マウスの移動量に合わせて表示エリアサイズを調整する
        /// </summary>
        private void SeparateGrid_MouseMove(object sender, MouseEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.SeparateGrid_MouseMove()");

            // The distance is measured from the previous move event (or the press position for
            // the first one), relative to this control.
            Point nowPos = Mouse.GetPosition(this);
            double moveDistance = nowPos.Y - _startPos.Y;
            _startPos = nowPos;
            // The new height builds on the rendered ActualHeight plus the step. For example,
            // ActualHeight 200 with a 30-pixel downward move gives 230, which is set directly when
            // _maxHeight is 300 and clamped to 220 when _maxHeight is 220. A result below zero,
            // such as 200 plus -210, sets 0.
            double height = this.EventList.ActualHeight;
            if (height + moveDistance < 0)
            {
                this.EventList.Height = 0;
                return;
            }
            if (height + moveDistance > this._maxHeight)
            {
                this.EventList.Height = this._maxHeight;
                return;
            }
            this.EventList.Height = height + moveDistance;
        }

        /// <summary>
        /// 表示エリアサイズの操作を終了する
        /// </summary>
        private void SeparateGrid_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.SeparateGrid_MouseLeftButtonUp()");

            UIElement mouseUpElem = sender as UIElement;
            // The capture-loss handler is detached before releasing capture. ReleaseMouseCapture
            // raises LostMouseCapture, which would otherwise run the finishing steps a second
            // time.
            SeparateGrid.LostMouseCapture -= SeparateGrid_LostMouseCapture;
            mouseUpElem.ReleaseMouseCapture();
            SeparateGrid.MouseMove -= SeparateGrid_MouseMove;
            // _rate stores the list height as a fraction of _maxHeight, for example 150 of 300
            // gives 0.5. A _maxHeight of zero would yield Infinity or NaN from the double
            // division.
            this._rate = this.EventList.ActualHeight / this._maxHeight;
            // Ends the resize started in MouseLeftButtonDown by passing false and resuming _uc2's
            // layout, then writes OPE_LOG_POS_RESULT_SIZE_CHANGE to the operation log.
            if (this.ChangeImageAreaSize != null)
                ChangeImageAreaSize(false);
            if (this._uc2 != null)
                this._uc2.ResumeLayout();
            OperationLogWriterLap("OPE_LOG_POS_RESULT_SIZE_CHANGE");
        }

        /// <summary>
        /// MouseLeftButtonDownで指定したオブジェクトを操作対象から除外する
        /// </summary>
        private void SeparateGrid_LostMouseCapture(object sender, MouseEventArgs e)
        {
            // Runs when capture is lost without a button release, for example when another element
            // takes capture. It performs the same finishing steps as MouseLeftButtonUp, but has
            // nothing to release because capture is already gone.
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.SeparateGrid_LostMouseCapture()");

            SeparateGrid.LostMouseCapture -= SeparateGrid_LostMouseCapture;
            SeparateGrid.MouseMove -= SeparateGrid_MouseMove;
            this._rate = this.EventList.ActualHeight / this._maxHeight;
            if (this.ChangeImageAreaSize != null)
                ChangeImageAreaSize(false);
            if (this._uc2 != null)
                this._uc2.ResumeLayout();
            OperationLogWriterLap("OPE_LOG_POS_RESULT_SIZE_CHANGE");
        }

        /// <summary>
        /// 画面情報より日時を取得する
        /// </summary>
        private void GetFrameDateTimer_Tick(object sender, EventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.GetFrameDateTimer_Tick()");

            // The timer stays disabled for the whole tick, including the modal message box below,
            // so ticks cannot re-enter while one is running. It is re-enabled at the end.
            this._timer.Enabled = false;

            if (this._uc2 != null)
            {
                AsDateTime dateTime = this._uc2.SelectAreaTime;
                bool recordNotFoundErr = false;
                // SelectAreaTime can be null. The drift and end-time checks are then skipped, but
                // status polling still runs.
                if (dateTime != null)
                {
                    APLog.Print("MainAp", APLog.LogLevel.Info, "PosListControl.GetFrameDateTimer_Tick() " +
                        "AreaTime(Local) = " + dateTime.LocalTime + ", TimeZone = " + dateTime.TimeZone + ", DST = " + dateTime.Summertime);

                    // 検索失敗後に継続再生されている場合の処理
                    if (this._playStartFlg == true)
                    {
                        int posSearchSuccessPlayTime =
                            ConstantManager.Instance.GetAsInt("POSSearchSuccessPlayTime");

                        if ((this._lastCommandDateTime.Gmt.AddSeconds(posSearchSuccessPlayTime) < dateTime.Gmt) ||
                           ((this._lastCommandDateTime.Gmt.AddSeconds(posSearchSuccessPlayTime * -1)) > dateTime.Gmt))
                        {
                            recordNotFoundErr = true;
                        }
                        else
                        {
                            this._recordNotFoundErrFlg = false;
                        }

                        this._playStartFlg = false;
                    }

                    // Playback is paused and the end time dropped once the area time reaches
                    // _endDateTime (inclusive) or the drift check failed. With _endDateTime null,
                    // only the drift check applies.
                    if ((this._endDateTime != null && dateTime.Gmt >= this._endDateTime.Gmt) ||
                        recordNotFoundErr == true)
                    {
                        APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.GetFrameDateTimer_Tick() " +
                            "EndDateTime = " + this._endDateTime + ", AreaTime(Local) = " + dateTime.LocalTime + ", TimeZone = " + dateTime.TimeZone + ", DST = " + dateTime.Summertime);

                        this._uc2.Pause();
                        this._endDateTime = null;
                    }
                }

                // The recorder status query uses the equipment of the area currently selected in
                // the image control.
                QueryCommandParameter parameters = new QueryCommandParameter();
                parameters.EquipmentId = this._uc2.SelectAreaInfo.equipmentID;
                if ((parameters.EquipmentId != 0) || (parameters.EquipmentId == null))
                {
                    // Only a Normal command status proceeds. The command object is cast to IStatus
                    // to read the recorder's play mode and speed, and a null status leaves the
                    // buttons and icon unchanged.
                    CommandInfo commandInfo = CommandManager.Instance.QueryCommand(COMMAND_TYPE_STATUS, parameters);
                    if (commandInfo.CommandStatus == CommandStatus.Normal)
                    {
                        StatusInfoData statusData = new StatusInfoData();
                        IStatus operation = (IStatus)commandInfo.Command;

                        statusData = operation.AcquisitionRecorderInfo();
                        if (statusData != null)
                        {
                            APLog.Print("MainAp", APLog.LogLevel.Info, "PosListControl.GetFrameDateTimer_Tick() " +
                                "PlayMode : " + statusData.PlayMode);
                            if (statusData.PlayMode == 5) //範囲再生は特別。一旦Playボタン表示で固定
                            {
                                this.PlayButton.Visibility = System.Windows.Visibility.Visible;
                                this.PauseButton.Visibility = System.Windows.Visibility.Collapsed;
                            }
                            else
                            {
                                this.PlayButton.Visibility = System.Windows.Visibility.Collapsed;
                                this.PauseButton.Visibility = System.Windows.Visibility.Visible;
                            }
                            this.SetPlayStateIcon(statusData.PlayMode, statusData.PlaySpeed);

                        }

                        /* 音声再生 */
                        if (SettingData.Instance.AudioLivePlay &&
                             this._uc2.AudioArea)
                        {
                            // The sound icon is shown only for these icon types, and only when
                            // live audio is enabled and the area reports AudioArea. Its image
                            // follows _soundMode. Nothing here hides it for other types, so it
                            // keeps whatever visibility it had.
                            if (this._uc2.SelectAreaInfo.iconType == "ND200" ||
                                this._uc2.SelectAreaInfo.iconType == "ND400" ||
                                this._uc2.SelectAreaInfo.iconType == "HD600" ||
                                this._uc2.SelectAreaInfo.iconType == "ASR500" ||
                                this._uc2.SelectAreaInfo.iconType == "NV200" ||
                                this._uc2.SelectAreaInfo.iconType == "VI"
                                )
                            {
                                SoundPicBox.Visible = true;
                                if (_soundMode == 1)
                                {
                                    SoundPicBox.Image = (Image)soundOn;
                                }
                                else
                                {
                                    SoundPicBox.Image = (Image)soundOff;
                                }
                            }
                        }
                    }
                }
                // The area is cleared and the exclamation box shown after status polling.
                // MessageBox.Show blocks until dismissed while the timer stays disabled.
                if (recordNotFoundErr == true)
                {
                    this._uc2.ClearVideoImage(_uc2.SelectPositon);
                    MessageBox.Show(_mainRM.GetString("POS_POPUP_NO_RECORD"), _mainRM.GetString("POS_POPUP_COMMON_TITLE"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
            }
            else
            {
                // With no image control, only the sound icon is hidden and no status is queried.
                this.SoundPicBox.Visible = false;
            }

            // Re-enabled on every path through the tick, so polling resumes after the next
            // interval.
            this._timer.Enabled = true;
        }

        #endregion

        #region プライベート メソッド

        private void SoundPicBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.SoundPicBox_MouseDown()");
            {
                // A left click toggles sound only while live audio is enabled.
                if (SettingData.Instance.AudioLivePlay &&
                    e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    // The state is read from the current image reference. System.Drawing.Image has
                    // no equality operator, so this works only if soundOn is the same instance
                    // that was assigned to the icon.
                    if (SoundPicBox.Image != (Image)soundOn)
                    {
                        _soundMode = 1; //ON
                        SoundPicBox.Image = (Image)soundOn;
                        _uc2.StartReceive();
                    }
                    else
                    {
                        _soundMode = 0; //Off
                        SoundPicBox.Image = (Image)soundOff;
                        _uc2.StopReceive();
                    }
                }
            }
        }

        private void SoundPicBox_Opening(object sender, CancelEventArgs e)
        {
            // Cancels opening the volume menu unless the icon currently shows soundOn, which uses
            // the same reference comparison as the click handler.
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.SoundPicBox_VolumeItem_Click()");

            if (SoundPicBox.Image != (Image)soundOn)
            {
                e.Cancel = true;
            }
        }

        private void SoundPicBox_VolumeItem_Click(object sender, EventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.SoundPicBox_VolumeItem_Click()");

            if (SettingData.Instance.AudioLivePlay)
            {
                // The menu item's Tag holds the level 8, 9 or 10, and a non-numeric Tag makes
                // Convert.ToInt32 throw. An unknown number leaves _volume and the check marks
                // unchanged, but AdjustedVolume below still receives the old _volume.
                int tag = System.Convert.ToInt32(((System.Windows.Forms.ToolStripMenuItem)sender).Tag);
                switch (tag)
                {
                    case 8:
                        _cmnVolumeUp.Checked = false;
                        _cmnVolumeNormal.Checked = false;
                        _cmnVolumeDown.Checked = true;
                        _volume = 8;
                        break;
                    case 9:
                        _cmnVolumeUp.Checked = false;
                        _cmnVolumeNormal.Checked = true;
                        _cmnVolumeDown.Checked = false;
                        _volume = 9;
                        break;
                    case 10:
                        _cmnVolumeUp.Checked = true;
                        _cmnVolumeNormal.Checked = false;
                        _cmnVolumeDown.Checked = false;
                        _volume = 10;
                        break;
                    default:
                        break;
                }

                this._uc2.AdjustedVolume(_volume);
            }
        }

        /// <summary>
        /// ログ処理（列の表示切替/表示エリアサイズ変更）
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントハンドラ</param>
        void WpfControl_WriteLog_Event(object sender, OutputLogEventArgs e)
        {
            // Mirrors log events from the embedded WPF list into APLog, then turns column toggles
            // and splitter resizes into operation log entries.
            if (e.Message != null)
            {
                APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.WpfControl_WriteLog_Event : " + e.ClassName + "." + e.MethodName + " " + e.Message);
            }
            else
            {
                APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.WpfControl_WriteLog_Event : " + e.ClassName + "." + e.MethodName);
            }

            //列の表示/非表示を切り替えた際
            if (e.MethodName.Contains("FilterColumn_Checked") || e.MethodName.Contains("FilterColumn_Unchecked"))
            {
                // Maps the first matching HeaderContext_00 to HeaderContext_10 marker in the
                // message to a header key with a trailing comma, and leaves the text empty when
                // none matches. This branch reads e.Message directly, so column-toggle events must
                // carry a message.
                string columnNumText = "";
                if (e.Message.Contains("HeaderContext_00"))
                {
                    columnNumText = "POS_HEADER00,";
                }
                else if (e.Message.Contains("HeaderContext_01"))
                {
                    columnNumText = "POS_HEADER01,";
                }
                else if (e.Message.Contains("HeaderContext_02"))
                {
                    columnNumText = "POS_HEADER02,";
                }
                else if (e.Message.Contains("HeaderContext_03"))
                {
                    columnNumText = "POS_HEADER03,";
                }
                else if (e.Message.Contains("HeaderContext_04"))
                {
                    columnNumText = "POS_HEADER04,";
                }
                else if (e.Message.Contains("HeaderContext_05"))
                {
                    columnNumText = "POS_HEADER05,";
                }
                else if (e.Message.Contains("HeaderContext_06"))
                {
                    columnNumText = "POS_HEADER06,";
                }
                else if (e.Message.Contains("HeaderContext_07"))
                {
                    columnNumText = "POS_HEADER07,";
                }
                else if (e.Message.Contains("HeaderContext_08"))
                {
                    columnNumText = "POS_HEADER08,";
                }
                else if (e.Message.Contains("HeaderContext_09"))
                {
                    columnNumText = "POS_HEADER09,";
                }
                else if (e.Message.Contains("HeaderContext_10"))
                {
                    columnNumText = "POS_HEADER10,";
                }

                // The entry joins a fixed prefix, the show or hide key and the header key. For
                // example, checking column 3 gives "POS
                // Server,OPE_LOG_POS_RESULT_COLUMN_VISIBLE,POS_HEADER03,".
                if (e.MethodName.Contains("FilterColumn_Checked"))
                {
                    OperationLogWriterLap("POS Server," + "OPE_LOG_POS_RESULT_COLUMN_VISIBLE," + columnNumText);
                }
                else if (e.MethodName.Contains("FilterColumn_Unchecked"))
                {
                    OperationLogWriterLap("POS Server," + "OPE_LOG_POS_RESULT_COLUMN_HIDE," + columnNumText);
                }
            }
            //表示エリアサイズを変更した際
            else if (e.MethodName.Contains("SeparateGrid_MouseLeftButtonUp") || e.MethodName.Contains("SeparateGrid_LostMouseCapture"))
            {
                // Resizes inside the embedded list log OPE_LOG_POS_NOTES_SIZE_CHANGE. This is
                // distinct from OPE_LOG_POS_RESULT_SIZE_CHANGE, written by this control's own
                // splitter handlers.
                OperationLogWriterLap("POS Server," + "OPE_LOG_POS_NOTES_SIZE_CHANGE");
            }
        }

        /// <summary>
        /// 画像エリア情報取得
        /// </summary>
        /// <param name="area">画像エリア情報</param>
        /// <param name="asDate">再生時刻</param>
        public void GetImageAreaInfo(out ImageAreaUC.ImageInfo? area, out AsDateTime asDate)
        {
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.GetImageAreaInfo()");

            // Both outputs start null and stay null unless the image control is playing. _uc2 is
            // read without a null check.
            area = null;
            asDate = null;

            if (this._uc2.PlayState == ImageAreaUC2.PlayStateType.Play)
            {
                // The fields are copied one by one from _areaInfo, the stored area description,
                // into a new ImageAreaUC.ImageInfo. Values are not taken from the image control's
                // current selection.
                ImageAreaUC.ImageInfo info = new ImageAreaUC.ImageInfo();
                info.additionImageInfo.alarmMessage = this._areaInfo.additionImageInfo.alarmMessage;
                info.cameraCH = this._areaInfo.cameraCH;
                info.cameraID = this._areaInfo.cameraID;
                info.cameraName = this._areaInfo.cameraName;
                info.equipmentID = this._areaInfo.equipmentID;
                info.equipmentName = this._areaInfo.equipmentName;
                info.equipmentType = this._areaInfo.equipmentType;
                info.getTarget = this._areaInfo.getTarget;
                info.iconType = this._areaInfo.iconType;
                info.type = this._areaInfo.type;
                area = info;

                // After a failed search, the last commanded time is reported instead of the
                // displayed time, the same choice PlayStart makes for its start time.
                if (this._recordNotFoundErrFlg == true)
                {
                    asDate = this._lastCommandDateTime;
                }
                else
                {
                    asDate = this._uc2.SelectAreaTime;
                }
            }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <returns>初期化結果（true:成功、false:失敗）</returns>
        public bool Initialize()
        {
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.Initialize()");

            // The early returns give false directly, and any exception is logged and also yields
            // false.
            bool result = true;
            // Seeding runs only when CheckPOSRegUserInfo returns false and SqlExecuted confirms
            // the query itself succeeded, which means the logged-on user has no registration yet.
            // The user row is written first, then every default search condition for the current
            // culture.
            try
            {
                // POS登録ユーザ情報テーブルのチェック
                if (!this._sqlPos.CheckPOSRegUserInfo(PermissionController.Instance.LogOnUserInfo.UserId))
                {
                    // 取得でエラーが発生した場合
                    if (!this.SqlExecuted(this._sqlPos.Result))
                    {
                        APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.Initialize() Registered User did not get.");
                        return false;
                    }

                    // POS登録ユーザ情報テーブルのセットとチェック
                    this._sqlPos.SetPOSRegUserInfo(PermissionController.Instance.LogOnUserInfo.UserId);
                    if (!this.SqlExecuted(this._sqlPos.Result))
                    {
                        APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.Initialize() Registered User did not set.");
                        return false;
                    }

                    // POS検索条件リスト情報テーブルのセットとチェック
                    SortedList<byte, POSSearchConditionModel> programmedConditions =
                        POSComponent.GetDefaultSearchCondition(SettingData.Instance.Culture);
                    // Each default is stored under its byte key. A failed write stops the loop and
                    // leaves the conditions written so far in place.
                    foreach (KeyValuePair<byte, POSSearchConditionModel> programmedCondition in programmedConditions)
                    {
                        this._sqlPos.SetPOSSearchConditionInfo(0, PermissionController.Instance.LogOnUserInfo.UserId,
                            programmedCondition.Key, programmedCondition.Value.Title, programmedCondition.Value.Items);

                        if (!this.SqlExecuted(this._sqlPos.Result))
                        {
                            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.Initialize() Default Search Condition " + programmedCondition.Value.Title + " did not set.");
                            return false;
                        }
                    }
                }

                // 選択変更イベント解除
                this.SearchConditionList.SelectionChanged -= SearchConditionList_SelectionChanged;

                // The selection handler is detached while the list is rebuilt and the earlier
                // index restored, so neither change reaches SearchConditionList_SelectionChanged.
                // savedIndex is read before SetSearchConditionList replaces the items.
                int savedIndex = this.SearchConditionList.SelectedIndex;

                // 検索条件の設定
                this.SetSearchConditionList();

                // 最初に選択されていた条件に戻す
                this.SearchConditionList.SelectedIndex = savedIndex;

                // 選択変更イベント設定
                this.SearchConditionList.SelectionChanged += SearchConditionList_SelectionChanged;

                SearchConditionList.ScrollIntoView(SearchConditionList.SelectedItem);

                // 表示した直後の初回処理のみ
                if (this._isFirst)
                {
                    // dTime is initialized only on the first pass that gets this far. _isFirst
                    // stays true if an earlier step returned or threw.
                    APLog.Print("MainAp", APLog.LogLevel.Info, "PosListControl.Initialize() 1st display.");
                    this.dTime.DateTimeInitialize();
                    this._isFirst = false;
                }
            }
            catch (Exception exception)
            {
                APLog.Print("MainAp", APLog.LogLevel.Error,
                    "PosListControl.Initialize() Error = " + exception.Message + ", StackTrace = " + exception.StackTrace);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 画像時刻情報表示切替
        /// </summary>
        /// <param name="visible">表示状態 true:表示 false:非表示</param>
        public void SetImageInformationBar(bool visible)
        {
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.SetImageInformationBar() Visible = " + visible);

            // Ignored while the image control does not exist yet.
            if (this._uc2 != null)
                this._uc2.ImageInformation = visible;
        }

        /// <summary>
        /// ダウンロード可否の設定
        /// </summary>
        /// <param name="enable">有効/無効 true:有効 false:無効</param>
        public void SetEnableDownload(bool enable)
        {
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.PlayStart()");

            // The output button is changed only while a search result is selected, so a call with
            // no selection leaves it as it is.
            if (this._selectSearchResultItem != null)
            {
                this.OutputButton.IsEnabled = enable;
            }
        }

        /// <summary>
        /// 再生開始処理
        /// </summary>
        /// <param name="cam">カメラモデル（関連カメラを表示）</param>
        public void PlayStart(CameraModel cam)
        {
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.PlayStart()");

            //パラメータ
            if (cam != null && this.EventList.SelectedItem != null)
            {
                //ターミナルIDにて一致があり、かつ
                int terminalID;
                // A camera and a selected list item are both required. If the result's terminal id
                // parses and is linked to this same camera, with CameraID not -1, the
                // linked-camera path runs instead of direct playback. For example, terminal "12"
                // linked to camera 5 with cam.CameraId 5 goes to LinkageCameraButton_Click.
                if (int.TryParse(((POSSearchResultModel)this._selectSearchResultItem.Tag).TerminalID, NumberStyles.Any, CultureInfo.InvariantCulture, out terminalID) &&
                       this._posLinkCam.ContainsKey(terminalID) &&
                       this._posLinkCam[terminalID].CameraID != -1 &&
                       this._posLinkCam[terminalID].CameraID == cam.CameraId)
                {
                    //LinkageCameraButton呼出し→エリアがあれば削除が行われる
                    LinkageCameraButton_Click(null, null);
                }
                else
                {
                    // 再生
                    this._endDateTime = null;

                    // _endDateTime is cleared just before this, so the timer tick will not pause
                    // the new playback at an earlier result's end time. The area is described as a
                    // live-type request for the given camera.
                    ImageAreaUC2.ImageInfo areaInfo = new ImageAreaUC2.ImageInfo();
                    areaInfo.equipmentID = cam.EquipmentId;
                    areaInfo.equipmentName = this.GetEquipmentName(cam.EquipmentId);
                    areaInfo.equipmentType = this.GetEquipmentType(cam.EquipmentId);
                    areaInfo.iconType = EquipmentManager.Instance.GetInfo(areaInfo.equipmentID, "IconType",
                        null);

                    areaInfo.getTarget = cam.GetTarget;
                    areaInfo.type = COMMAND_TYPE_LIVE;
                    areaInfo.cameraID = cam.CameraId;
                    areaInfo.cameraName = cam.CameraName;
                    areaInfo.cameraCH = cam.ChannelId;
                    // If playback is already running, it continues from the current play time, or
                    // from _lastCommandDateTime after a failed search. Otherwise it starts at the
                    // selected result's StartTime.
                    AsDateTime startDateTime =
                        (this._uc2.PlayState == ImageAreaUC2.PlayStateType.Play) ?
                        (this._recordNotFoundErrFlg == true ? this._lastCommandDateTime : this._uc2.Playtime) : ((POSSearchResultModel)this._selectSearchResultItem.Tag).StartTime;
                    this.SingleStrokePlay(areaInfo, startDateTime);

                    // Print and output are disabled once this playback is requested.
                    // SetEnableDownload can later re-enable output.
                    this.PrintButton.IsEnabled = false;
                    this.OutputButton.IsEnabled = false;
                }
            }
        }

        /// <summary>
        /// 画像エリア情報再生状態クリア
        /// </summary>
        public void StopImageArea()
        {
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.StopImageArea()");

            // The status timer is stopped before the area is cleared, so GetFrameDateTimer_Tick no
            // longer polls it.
            this._timer.Stop();

            //画像エリア情報をクリア
            if (this._uc2 != null)
            {
                this._uc2.ClearForPos();
            }

            //再生状態
            this.PlayButton.Visibility = System.Windows.Visibility.Collapsed;
            // Resets the controls to the idle look: pause button shown, sound icon hidden and the
            // play state icon set with mode and speed 0.
            this.PauseButton.Visibility = System.Windows.Visibility.Visible;
            this.SoundPicBox.Visible = false;
            this.SetPlayStateIcon(0, 0);

            this.InitializeForPlayState();
            ReturnButtonTitle.Text = _mainRM.GetString("POS_RETURN_BUTTON_TITLE");
        }

        /// <summary>
        /// 早送り/早戻し再生処理
        /// </summary>
        /// <param name="playFlags">再生方向（true:前進、false:後退）</param>
        /// <param name="directStep">ステップ</param>
        public void DirectFastPlaySetting(bool playFlags, int directStep)
        {
            // Sends a direct fast play to each video control group in _uc2 through that group's
            // own equipment play command. Groups whose command status is not Normal are skipped
            // without any message.
            if (this._uc2 != null)
            {
                List<VideoCtrs> videoCtrs = this._uc2.GetVideoCtrList();
                foreach (VideoCtrs vs in videoCtrs)
                {
                    QueryCommandParameter parameters = new QueryCommandParameter();
                    parameters.EquipmentId = vs.EquipmentId;
                    CommandInfo commandInfo = CommandManager.Instance.QueryCommand(COMMANDNAME_PLAY, parameters);
                    if (commandInfo.CommandStatus == CommandStatus.Normal)
                    {
                        IPlay operation = (IPlay)commandInfo.Command;
                        // Forward uses DirectFastPlay with two trailing zero arguments, and
                        // backward uses DirectBackFastPlay. Both receive the step, the area's
                        // image count, the shared memory pointer and mutex, and the group's area
                        // number.
                        if (playFlags)
                        {
                            operation.DirectFastPlay(vs.iVideoActiveX.ToArray(),
                                directStep,
                                this._uc2.ImageCount,
                                ShareMemPnt,
                                vs.AreaNo,
                                ShareMemMutex, 0, 0);
                        }
                        else
                        {
                            operation.DirectBackFastPlay(vs.iVideoActiveX.ToArray(),
                               directStep,
                               this._uc2.ImageCount,
                               ShareMemPnt,
                               vs.AreaNo,
                               ShareMemMutex);
                        }
                    }
                }
            }
        }

        #endregion
    }
}
