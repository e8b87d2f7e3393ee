/*
 * Handles the POS list screen's playback buttons, the paging of search results, the live-audio
 * icon and its volume menu, dragging the separator that resizes the event list, and a periodic
 * timer that keeps the play controls and audio icon in step with the recorder. Most handlers
 * forward the action to the image area control `_uc2` and then write an operation log entry.
 * Paging reruns the last search through a modal `DialogControl` and moves `_currentSearchPage`
 * only on success. A separator drag must start with the mouse-down handler, which captures the
 * mouse and subscribes the move and lost-capture handlers; button-up or loss of capture
 * unsubscribes them and resumes `_uc2` layout. The timer handler reads the displayed frame time
 * and the recorder status, and it pauses playback when the end time passes or no recording is
 * found.
 */
using neWinform = System.Windows.Forms;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using System.Windows.Input;
using System;
using System.Collections.Generic;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.FW.Commands;
using CommandManager = Lorvolin.Bus.Asx.FW.Commands.CommandManager;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.POS;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary;
using Lorvolin.Bus.Asx.FW.Account;
using System.Windows.Controls.Primitives;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    /// <summary>
    /// POSリスト画面
    /// </summary>
    public partial class PosListControl : System.Windows.Controls.UserControl,IDisposable
    {
        #region Private Functions

        /// <summary>
        /// 録画再開始ボタン - クリック
        /// </summary>
        private void PlayButton_Click(object sender, RoutedEventArgs e)
        {
            // Each play-control click logs, reuses the matching command method with no sender or
            // event arguments, and then writes an operation log entry. The play-control entries
            // pass (true, true, false, 1), while the resize entries below pass (false, false,
            // false, 0).
            APLog.Print("MainAp", APLog.LogLevel.Debug,
                            "PosListControl.PlayButton_MouseLeftButtonDown()");
            Play(null, null);

            this.OperationLogWriterLap(OperationLogWriterHelper.OperationMessages.OPE_LOG_REP_CLICK_PLAY
                                    , true, true, false, 1);
        }


        /// <summary>
        /// ポーズボタン - クリック
        /// </summary>
        private void PauseButton_Click(object sender, RoutedEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.Debug,
                "PosListControl.PauseButton_MouseLeftButtonDown()");

            Pause(null, null);

            // Unlike the Play entry, the Pause entry is prefixed with "POS Server," and uses the
            // POS play-control message.
            this.OperationLogWriterLap("POS Server,"
                                        + OperationLogWriterHelper.OperationMessages.OPE_LOG_POS_PLAY_CONTROL_PAUSE
                                        , true, true, false, 1);
        }

        /// <summary>
        /// 録画早送りボタン - クリック
        /// </summary>
        private void FastPlayButton_Click(object sender, RoutedEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.Debug,
                "PosListControl.FastPlayButton_MouseLeftButtonDown()");

            FastPlay(null, null);

            // Fast-forward and reverse fast-forward write the same CONTROL message, so the
            // operation log does not record the direction.
            this.OperationLogWriterLap(OperationLogWriterHelper.OperationMessages.OPE_LOG_REP_CLICK_CONTROL
                                        , true, true, false, 1);
        }

        /// <summary>
        /// 録画逆転早送りボタン - クリック
        /// </summary>
        private void RevFastPlayButton_Click(object sender, RoutedEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.Debug,
                "PosListControl.RevFastPlayButton_MouseLeftButtonDown()");

            ReverseFastPlay(null, null);

            this.OperationLogWriterLap(OperationLogWriterHelper.OperationMessages.OPE_LOG_REP_CLICK_CONTROL
                                        , true, true, false, 1);
        }

        /// <summary>
        /// 前ページ検索ボタンクリック
        /// </summary>
        private void PrevSearchButton_Click(object sender, RoutedEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.PrevSearchButton_Click()");

            // Any exception in the paging flow is logged and swallowed, so the page counter and
            // buttons stay as they were.
            try
            {
                // ノートが未保存の場合は、検索処理を実行しない
                if (!this.CheckNoteUnsaved())
                {
                    return;
                }

                // Playback is stopped, the play state is reset and the filter name is cleared
                // before the dialog opens, so these steps happen even when the query then fails or
                // returns nothing.
                this.StopImageArea();                
                this.InitializeForPlayState();
                this.ClearFilterName();
                // 検索ページの取得
                using (DialogControl sc = new DialogControl(DialogControl.DialogMode.POSDataGet))
                {
                    // The dialog reruns the last search condition list through the shared SQL
                    // object and asks for the page before the current one. `_currentSearchPage`
                    // itself is decremented only after a successful result.
                    sc.SqlPOS = this._sqlPos;
                    sc.ScItemList = this._lastSCList;
                    sc.SearchPage = this._currentSearchPage - 1;
                    sc.MessageType = 0;
                    sc.ShowDialog();
                    // The result goes to `SqlExecuted` whatever it is, before the success check
                    // below.
                    SqlExecuted(sc.Result);

                    if (sc.Result == SqlPOSInfo.SqlResult.Success && sc.RetList != null)
                    {
                        this._currentSearchPage --;
                        SetSearchResult(sc.RetList);
                        // Pages hold 1000 rows. On page 2 with 1000 rows, the start is 2001 and
                        // the end is 3000. On page 2 with 0 rows, the start shows 0 and the end
                        // shows 2000.
                        txtStartNum.Text = ((sc.RetList.Count > 0) ? (this._currentSearchPage * 1000) + 1 : 0).ToString();
                        txtEndNum.Text = ((this._currentSearchPage * 1000) + sc.RetList.Count).ToString();

                        // Previous is enabled only above page 0. Next is enabled only while
                        // `_sqlPos.HasNext` is true and the page is below `MAX_SEARCH_PAGE`.
                        PrevSearchButton.IsEnabled = (this._currentSearchPage > 0) ? true : false;
                        NextSearchButton.IsEnabled = (this._sqlPos.HasNext && (this._currentSearchPage < MAX_SEARCH_PAGE)) ? true : false;

                        // 検索結果が 0 件の場合、メッセージを表示して処理を終了する
                        if (sc.RetList.Count == 0)
                        {
                            // The list and counters have already been updated to the empty page by
                            // the time this message appears.
                            neWinform.MessageBox.Show(MainAPResource.POS_POPUP_NO_RESULT,
                                                      MainAPResource.POS_POPUP_COMMON_TITLE, neWinform.MessageBoxButtons.OK,
                                                      neWinform.MessageBoxIcon.Information);
                            return;
                        }
                    }


                }
            }
            catch (Exception ex)
            {
                APLog.Print("MainAp", APLog.LogLevel.Error,
                    "PosListControl.PrevSearchButton_Click() Message = " + ex.Message + ", StackTrace = " + ex.StackTrace);

            }

        }

        /// <summary>
        /// 次ページ検索ボタンクリック
        /// </summary>
        private void NextSearchButton_Click(object sender, RoutedEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.NextSearchButton_Click()");

            // This mirrors the previous-page flow with the page offset reversed. Failures are
            // logged and swallowed, and the counter stays unchanged unless the query succeeds.
            try
            {
                // ノートが未保存の場合は、検索処理を実行しない
                if (!this.CheckNoteUnsaved())
                {
                    return;
                }

                this.StopImageArea();
                this.InitializeForPlayState();
                this.ClearFilterName();
                // 検索ページの取得
                using (DialogControl sc = new DialogControl(DialogControl.DialogMode.POSDataGet))
                {
                    sc.SqlPOS = this._sqlPos;
                    sc.ScItemList = this._lastSCList;
                    // The dialog asks for the next page, and `_currentSearchPage` is incremented
                    // only after success.
                    sc.SearchPage = this._currentSearchPage + 1;
                    sc.MessageType = 0;
                    sc.ShowDialog();
                    SqlExecuted(sc.Result);

                    if (sc.Result == SqlPOSInfo.SqlResult.Success && sc.RetList != null)
                    {
                        this._currentSearchPage++;
                        SetSearchResult(sc.RetList);
                        // This uses the same 1000-row arithmetic as the previous-page flow. Page 1
                        // with 250 rows shows 1001 to 1250.
                        txtStartNum.Text = ((sc.RetList.Count > 0) ? (this._currentSearchPage * 1000) + 1 : 0).ToString();
                        txtEndNum.Text = ((this._currentSearchPage * 1000) + sc.RetList.Count).ToString();

                        PrevSearchButton.IsEnabled = (this._currentSearchPage > 0) ? true : false;
                        NextSearchButton.IsEnabled = (this._sqlPos.HasNext && (this._currentSearchPage < MAX_SEARCH_PAGE)) ? true : false;

                        // 検索結果が 0 件の場合、メッセージを表示して処理を終了する
                        if (sc.RetList.Count == 0)
                        {
                            neWinform.MessageBox.Show(MainAPResource.POS_POPUP_NO_RESULT,
                                                      MainAPResource.POS_POPUP_COMMON_TITLE, neWinform.MessageBoxButtons.OK,
                                                      neWinform.MessageBoxIcon.Information);
                            return;
                        }
                    }


                }
            }
            catch (Exception ex)
            {
                APLog.Print("MainAp", APLog.LogLevel.Error,
                    "PosListControl.NextSearchButton_Click() Message = " + ex.Message + ", StackTrace = " + ex.StackTrace);

            }
        }

        /// <summary>
        /// アイコンマウスダウン
        /// </summary>
        private void SoundPicBox_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.SoundPicBox_MouseDown()");

            // Clicks do nothing unless live audio playback is enabled in the registry settings,
            // and only the left button toggles.
            if (RegistryAssistant.Instance.AudioLivePlay)
            {
                if (e.ChangedButton == System.Windows.Input.MouseButton.Left)
                {
                    // The on/off state is read from the icon image reference rather than from
                    // `_soundMode`. Both are set together here, so they stay in step.
                    if (this.SoundPicBox.Source != this.soundOn)
                    {
                        // モード変更する
                        this._soundMode = SoundMode.ON;
                        this.SoundPicBox.Source = this.soundOn;

                        //// 非同期受信を開始
                        this._uc2.StartReceive();
                    }
                    else
                    {
                        // モード変更する
                        this._soundMode = SoundMode.OFF;
                        this.SoundPicBox.Source = this.soundOff;

                        // 非同期受信を停止
                        this._uc2.StopReceive();
                    }
                }
            }
        }

        /// <summary>
        /// lcIconのContextMenu Openイベント
        /// </summary>
        private void SoundPicBox_Opening(object sender, System.Windows.Controls.ContextMenuEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.SoundPicBox_VolumeItem_Click()");

            // Cancelling the menu opening while the icon is not the "on" image means volume can
            // only be chosen while sound is on.
            if (this.SoundPicBox.Source != this.soundOn)
            {
                // アイコンがスピーカーOFFの時は、右クリックを有効にしない
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// lcIcon右クリックメニュー - 音量選択
        /// </summary>
        private void SoundPicBox_VolumeItem_Click(object sender, EventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.SoundPicBox_VolumeItem_Click()");

            if (RegistryAssistant.Instance.AudioLivePlay == true)
            {
                // The menu item's Tag selects the level: 8 is down, 9 is normal and 10 is up. Any
                // other value leaves the checks and `_volume` unchanged, but the current `_volume`
                // is still sent below.
                switch (Convert.ToInt32(((MenuItem)sender).Tag))
                {
                    case 8:
                        this._cmnVolumeUp.IsChecked = false;
                        this._cmnVolumeNormal.IsChecked = false;
                        this._cmnVolumeDown.IsChecked = true;
                        this._volume = 8;
                        break;
                    case 9:
                        this._cmnVolumeUp.IsChecked = false;
                        this._cmnVolumeNormal.IsChecked = true;
                        this._cmnVolumeDown.IsChecked = false;
                        this._volume = 9;
                        break;
                    case 10:
                        this._cmnVolumeUp.IsChecked = true;
                        this._cmnVolumeNormal.IsChecked = false;
                        this._cmnVolumeDown.IsChecked = false;
                        this._volume = 10;
                        break;
                }

                // The chosen level, or the previous one if the Tag was unrecognised, is applied to
                // the image area control.
                this._uc2.AdjustedVolume(this._volume);
            }
        }

        /// <summary>
        /// 音声指示モードに応じた音声アイコン状態変更
        /// </summary>
        private void SetSound()
        {
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.SoundPicBox_VolumeItem_Click()");

            // Receiving starts only when live audio is enabled and `_soundMode` is ON; otherwise
            // it is stopped. The icon image is not changed here.
            if (RegistryAssistant.Instance.AudioLivePlay && _soundMode == SoundMode.ON)
            {
                //// 非同期受信を開始
                this._uc2.StartReceive();
            }
            else
            {
                //// 非同期受信を停止
                this._uc2.StopReceive();
            }
        }

        /// <summary>
        /// ContextMenuのチェック状態セット
        /// </summary>
        private void SetVolumeCheckState()
        {
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.SetVolumeCheckState()");

            // This restores the menu checks from the stored `_volume` without changing it. A value
            // outside 8 to 10 leaves all three checks as they were.
            switch (this._volume)
            {
                case 8:
                    this._cmnVolumeUp.IsChecked = false;
                    this._cmnVolumeNormal.IsChecked = false;
                    this._cmnVolumeDown.IsChecked = true;
                    break;
                case 9:
                    this._cmnVolumeUp.IsChecked = false;
                    this._cmnVolumeNormal.IsChecked = true;
                    this._cmnVolumeDown.IsChecked = false;
                    break;
                case 10:
                    this._cmnVolumeUp.IsChecked = true;
                    this._cmnVolumeNormal.IsChecked = false;
                    this._cmnVolumeDown.IsChecked = false;
                    break;
            }
        }

        #region 条幅イベント

        /// <summary>
        /// 条幅のマウスダウンイベント
        /// </summary>
        private void SeparateGrid_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.SeparateGrid_MouseLeftButtonDown()");

            // A drag starts only when the sender is a UIElement. Capturing the mouse keeps move
            // events arriving while the pointer leaves the separator.
            UIElement _source = sender as UIElement;

            if (_source != null)
            {
                _source.CaptureMouse();
                _source.Focus();

                // The press point is taken relative to this control. It is the reference for the
                // first move offset.
                this._startPos = Mouse.GetPosition(this);

                // The move and lost-capture handlers are attached only for the length of the drag
                // and are removed again by the button-up or lost-capture handler.
                this.SeparateGrid.MouseMove += new System.Windows.Input.MouseEventHandler(SeparateGrid_MouseMove);
                this.SeparateGrid.LostMouseCapture += new System.Windows.Input.MouseEventHandler(SeparateGrid_LostMouseCapture);

                // 映像部のレイアウト変更時のちらつき防止
                if (this._uc2 != null)
                {
                    // `SuspendLayout` here is paired with the `ResumeLayout` at the end of the
                    // drag.
                    this._uc2.SuspendLayout();
                }
            }
        }

        /// <summary>
        /// 条幅のマウスムーブイベント
        /// </summary>
        private void SeparateGrid_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.SeparateGrid_MouseMove()");

            Point _p = Mouse.GetPosition(this);
            // The offset is measured from the previous move (or the press point for the first
            // one), relative to this control, and applied to the current height.
            double _diffPos = _p.Y - this._startPos.Y;
            this._startPos = _p;

            // The new height is clamped to the range 0 to `_maxHeight`. With ActualHeight 200 and
            // an offset of -250, it becomes 0. With `_maxHeight` 300, ActualHeight 280 and an
            // offset of +40, it becomes 300. With ActualHeight 200 and an offset of +15, it
            // becomes 215.
            if (this.EventList.ActualHeight + _diffPos < 0)
            {
                this.EventList.Height = 0;
            }
            else if (this.EventList.ActualHeight + _diffPos > this._maxHeight)
            {
                this.EventList.Height = this._maxHeight;
            }
            else
            {
                this.EventList.Height = this.EventList.ActualHeight + _diffPos;
            }
        }

        /// <summary>
        /// 条幅のマウスアップイベント
        /// </summary>
        private void SeparateGrid_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.SeparateGrid_MouseLeftButtonUp()");

            UIElement _source = sender as UIElement;

            // The lost-capture handler is removed before capture is released. Releasing capture
            // raises LostMouseCapture, so without this step that handler would also run, resume
            // layout a second time and write a second log entry.
            this.SeparateGrid.LostMouseCapture -= new System.Windows.Input.MouseEventHandler(SeparateGrid_LostMouseCapture);
            _source.ReleaseMouseCapture();
            this.SeparateGrid.MouseMove -= new System.Windows.Input.MouseEventHandler(SeparateGrid_MouseMove);

            // The final height is kept as a fraction of `_maxHeight`. For example, 150 out of 300
            // gives 0.5.
            this._rate = this.EventList.ActualHeight / this._maxHeight;

            // 映像部サイズ変更時に映像部のちらつき防止
            if (this._uc2 != null)
            {
                this._uc2.ResumeLayout();
            }

            // 操作ログ出力
            this.OperationLogWriterLap(OperationLogWriterHelper.OperationMessages.OPE_LOG_POS_RESULT_SIZE_CHANGE
                                        , false, false, false, 0);
        }

        /// <summary>
        /// 条幅のマウスキャプチャイベント
        /// </summary>
        private void SeparateGrid_LostMouseCapture(object sender, System.Windows.Input.MouseEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.SeparateGrid_LostMouseCapture()");

            // This handler covers a drag that ends by losing capture rather than by button-up. It
            // does the same cleanup except releasing capture, and it detaches itself so that it
            // runs at most once per drag.
            this.SeparateGrid.LostMouseCapture -= new System.Windows.Input.MouseEventHandler(SeparateGrid_LostMouseCapture);
            this.SeparateGrid.MouseMove -= new System.Windows.Input.MouseEventHandler(SeparateGrid_MouseMove);

            this._rate = this.EventList.ActualHeight / this._maxHeight;

            // 映像部サイズ変更時に映像部のちらつき防止
            if (this._uc2 != null)
            {
                this._uc2.ResumeLayout();
            }

            // 操作ログ出力
            this.OperationLogWriterLap(OperationLogWriterHelper.OperationMessages.OPE_LOG_POS_RESULT_SIZE_CHANGE
                                        , false, false, false, 0);
        }

        #endregion

        #region タイマーイベント

        /// <summary>
        /// フレーム日時取得タイマー - イベント
        /// </summary>
        private void GetFrameDateTimer_Tick(object sender, EventArgs e)
        {
            APLog.Print("MainAp",
                APLog.LogLevel.Debug, "PosListControl.GetFrameDateTimer_Tick()");

            // Ticks are stopped while this handler runs the status query and may show a modal
            // message box. They are started again at the end of the handler.
            this._timer.Enabled = false;

            if (this._uc2 != null)
            {
                #region 現在の映像エリア日時の取得

                // The displayed frame time can be null, in which case the end-time and
                // no-recording checks are skipped for this tick.
                AsDateTime _asDate = this._uc2.SelectAreaTime;
                bool _playEnd = false;

                if (_asDate != null)
                {
                    APLog.Print("MainAp", APLog.LogLevel.Trace,
                                "PosListControl.GetFrameDateTimer_Tick() AreaTime(Local) = " + _asDate.LocalTime +
                                ", TimeZone = " + _asDate.TimeZone + ", DST = " + _asDate.Summertime.ToString());

                    //　再生指示後、最初に取得した日時が最終指示日時の前後一定時間の範囲外の
                    //　場合、録画が存在しないと判定して再生停止し、エラーメッセージを出す
                    if (this._playStartFlg)
                    {
                        // Only the first frame time after a play command is checked. With
                        // `POSSearchSuccessPlayTime` set to 10 and a last command at 12:00:00 GMT,
                        // frame times from 11:59:50 to 12:00:10 inclusive are accepted. A frame at
                        // 12:00:11 sets `_playEnd`.
                        int _searchSuccessPlayTime = ConstantManager.Instance.GetAsInt("POSSearchSuccessPlayTime");   // 【定数管理】再生検索成功時の再生進行時間(秒単位)
                        if (this._lastCommandDateTime.Gmt.AddSeconds(_searchSuccessPlayTime) < _asDate.Gmt ||
                            this._lastCommandDateTime.Gmt.AddSeconds(_searchSuccessPlayTime * -1) > _asDate.Gmt)
                        {
                            _playEnd = true;
                        }
                        else
                        {
                            // Clearing this flag makes `GetImageAreaInfo` report the live frame
                            // time instead of the last commanded time.
                            this._recordNotFoundErrFlg = false;
                        }
                        // The flag is reset after one check, so later ticks skip the range test
                        // until the next play command sets it again.
                        this._playStartFlg = false;
                    }
                    // Playback pauses once the frame time reaches `_endDateTime` or no recording
                    // was found. `_endDateTime` is cleared so that this pause is issued only once
                    // per end time.
                    if ((this._endDateTime != null && _asDate.Gmt >= this._endDateTime.Gmt) || _playEnd)
                    {
                        APLog.Print("MainAp", APLog.LogLevel.Debug,
                            "PosListControl.GetFrameDateTimer_Tick() EndDateTime = " + this._endDateTime +
                            ", AreaTime(Local) = " + _asDate.LocalTime +
                            ", TimeZone = " + _asDate.TimeZone + ", DST = " + _asDate.Summertime.ToString());
                        this._uc2.Pause();
                        this._endDateTime = null;
                    }
                }
                
                #endregion

                #region プレイコントロールと音声アイコンの状態変更

                Lorvolin.Bus.Asx.FW.Common.QueryCommandParameter _param = new Lorvolin.Bus.Asx.FW.Common.QueryCommandParameter();
                // The recorder status is queried only when the selected area has a non-zero
                // equipment ID. Otherwise, the buttons and sound icon keep their current state for
                // this tick.
                _param.EquipmentId = this._uc2.SelectAreaInfo.equipmentID;

                if (_param.EquipmentId != 0)
                {
                    // 録画サーバの同時再生数と再生モードをStatusコマンド発行して取る
                    CommandInfo _resultstatus = CommandManager.Instance.QueryCommand(COMMAND_TYPE_STATUS, _param);

                    if (_resultstatus.CommandStatus == CommandStatus.Success)
                    {
                        StatusInfoData _stateData = new StatusInfoData();
                        // The buttons are updated only when the status command succeeds and
                        // returns recorder data.
                        _stateData = ((IStatus)_resultstatus.Command).AcquisitionRecorderInfo();

                        if (_stateData != null)
                        {
                            APLog.Print("MainAp", APLog.LogLevel.Trace, "PosListControl.GetFrameDateTimer_Tick() PlayMode : " + _stateData.PlayMode);

                            #region 再生モードによるプレイコントロールの状態変更

                            // The Pause button is shown while the recorder reports PLAY, and the
                            // Play button is shown in every other mode.
                            if (_stateData.PlayMode == PlayModeType.PLAY)
                            {
                                //再生中の場合
                                this.PlayButton.Visibility = Visibility.Collapsed;
                                this.PauseButton.Visibility = Visibility.Visible;
                            }
                            else
                            {
                                //再生中以外の場合
                                this.PlayButton.Visibility = Visibility.Visible;
                                this.PauseButton.Visibility = Visibility.Collapsed;
                            }

                            //PlayControlバーのボタン状態を変更
                            this.SetPlayStateIcon(_stateData.PlayMode, _stateData.PlaySpeed);

                            #endregion
                        }

                        #region 音声モードによる音声アイコンの状態変更

                        //現在の条幅の音声の状態を見て、音声アイコンの状態を切り変える

                        // 音声機能利用可の場合、音声アイコン表示
                        if (RegistryAssistant.Instance.AudioLivePlay && this._uc2.AudioArea == true)
                        {
                            // The icon is shown only for the listed icon types. For any other
                            // type, or when live audio or area audio is off, this tick leaves the
                            // icon's visibility unchanged. When shown, the icon image follows
                            // `_soundMode`.
                            if (this._uc2.SelectAreaInfo.iconType == "ND200" ||
                                this._uc2.SelectAreaInfo.iconType == "ND400" ||
                                this._uc2.SelectAreaInfo.iconType == "HD600" ||
                                this._uc2.SelectAreaInfo.iconType == "ASR500" ||
                                this._uc2.SelectAreaInfo.iconType == "NV200" ||
                                this._uc2.SelectAreaInfo.iconType == "VI" ||
                                this._uc2.SelectAreaInfo.iconType == "NX400")
                            {
                                this.SoundPicBox.Visibility = System.Windows.Visibility.Visible;
                                if (this._soundMode == SoundMode.ON)
                                {
                                    this.SoundPicBox.Source = this.soundOn;
                                }
                                else
                                {
                                    this.SoundPicBox.Source = this.soundOff;
                                }
                            }
                        }

                        #endregion
                    }
                }
                #endregion

                // 録画が存在しないエラーの表示
                if (_playEnd)
                {
                    // 表示中の映像を消去する
                    this._uc2.ClearVideoImage(this._uc2.SelectPositon);

                    // メッセージボックスを表示する。
                    neWinform.MessageBox.Show(MainAPResource.POS_POPUP_NO_RECORD,
                        MainAPResource.POS_POPUP_COMMON_TITLE, neWinform.MessageBoxButtons.OK,
                        neWinform.MessageBoxIcon.Warning);
                }
            }
            else
            {
                // Without an image area control, the sound icon is hidden. Hidden keeps its layout
                // space, unlike Collapsed.
                this.SoundPicBox.Visibility = Visibility.Hidden;
            }
            // The timer is re-enabled here, so the next tick is counted from the end of this one.
            this._timer.Enabled = true;
        }

        #endregion

        /// <summary>
        /// This relays log events from a child WPF control to the application log. It then turns
        /// the child's column-filter and separator events into operation log entries.
        /// </summary>
        private void WpfControl_WriteLog_Event(object sender, OutputLogEventArgs e)
        {
            if (e.Message != null)
            {
                APLog.Print("MainAp",
                    APLog.LogLevel.Debug, "PosListControl.WpfControl_WriteLog_Event : "
                                            + e.ClassName + "." + e.MethodName + " " + e.Message);
            }
            else
            {
                APLog.Print("MainAp", 
                    APLog.LogLevel.Debug, "PosListControl.WpfControl_WriteLog_Event : "
                                            + e.ClassName + "." + e.MethodName);
            }

            // The method name decides the entry type. The header key is the first
            // "HeaderContext_NN" tag (00 to 10) found in the message.
            if (e.MethodName.Contains("FilterColumn_Checked") || e.MethodName.Contains("FilterColumn_Unchecked"))
            {
                // If no tag matches, the header stays empty and the entry ends with the comma that
                // comes before it.
                string _strHeader = "";

                if (e.Message.Contains("HeaderContext_00"))
                {
                    _strHeader = "POS_HEADER00,";
                }
                else if (e.Message.Contains("HeaderContext_01"))
                {
                    _strHeader = "POS_HEADER01,";
                }
                else if (e.Message.Contains("HeaderContext_02"))
                {
                    _strHeader = "POS_HEADER02,";
                }
                else if (e.Message.Contains("HeaderContext_03"))
                {
                    _strHeader = "POS_HEADER03,";
                }
                else if (e.Message.Contains("HeaderContext_04"))
                {
                    _strHeader = "POS_HEADER04,";
                }
                else if (e.Message.Contains("HeaderContext_05"))
                {
                    _strHeader = "POS_HEADER05,";
                }
                else if (e.Message.Contains("HeaderContext_06"))
                {
                    _strHeader = "POS_HEADER06,";
                }
                else if (e.Message.Contains("HeaderContext_07"))
                {
                    _strHeader = "POS_HEADER07,";
                }
                else if (e.Message.Contains("HeaderContext_08"))
                {
                    _strHeader = "POS_HEADER08,";
                }
                else if (e.Message.Contains("HeaderContext_09"))
                {
                    _strHeader = "POS_HEADER09,";
                }
                else if (e.Message.Contains("HeaderContext_10"))
                {
                    _strHeader = "POS_HEADER10,";
                }

                // A Checked event on a message containing "HeaderContext_03" logs "POS Server,"
                // followed by the column-visible message, a comma and "POS_HEADER03,". The header
                // value carries its own trailing comma.
                if (e.MethodName.Contains("FilterColumn_Checked"))
                {
                    //操作ログ出力
                    this.OperationLogWriterLap("POS Server,"
                                            + OperationLogWriterHelper.OperationMessages.OPE_LOG_POS_RESULT_COLUMN_VISIBLE
                                            + "," + _strHeader, false, false, false, 0);
                }
                else if (e.MethodName.Contains("FilterColumn_Unchecked"))
                {
                    //操作ログ出力
                    this.OperationLogWriterLap("POS Server,"
                                            + OperationLogWriterHelper.OperationMessages.OPE_LOG_POS_RESULT_COLUMN_HIDE
                                            + "," + _strHeader, false, false, false, 0);
                }
            }
            else if (e.MethodName.Contains("SeparateGrid_MouseLeftButtonUp") || e.MethodName.Contains("SeparateGrid_LostMouseCapture"))
            {
                //操作ログ出力
                this.OperationLogWriterLap("POS Server,"
                                        + OperationLogWriterHelper.OperationMessages.OPE_LOG_POS_NOTES_SIZE_CHANGE
                                        , false, false, false, 0);
            }
        }


        #endregion

        #region Public関数

        /// <summary>
        /// SearchGridの表示状態を取得する
        /// </summary>
        /// <returns>True:表示 </returns>
        public bool GetSearchGridVisible()
        {
            // This returns true only for Visible; both Hidden and Collapsed give false.
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.GetSearchGridVisible()");
            // 検索項目表示状態の取得
            return this.SearchVisibleModeGrid.Visibility == Visibility.Visible ? true : false;
        }
        /// <summary>
        /// PlayControlの表示状態を取得する
        /// </summary>
        /// <returns>True:表示 </returns>
        public bool GetPlayControlVisible()
        {
            // As with the search grid, only Visible counts as shown.
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.GetPlayControlVisible()");

            // プレイコントロール表示状態の取得
            return this.PlayControlGrid.Visibility == Visibility.Visible ? true : false;
        }

        /// <summary>
        /// 指定エリア情報・日時の取得
        /// </summary>
        public void GetImageAreaInfo(out ImageAreaUC.ImageInfo? area, out AsDateTime asDate)
        {
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.GetImageAreaInfo()");

            // Both outputs stay null unless the image area is in the Play state.
            area = null;
            asDate = null;

            if (this._uc2.PlayState == ImageAreaUC2.PlayStateType.Play)
            {
                // This builds a new value holding only the listed fields of `_areaInfo`. Any field
                // not copied keeps its default.
                ImageAreaUC.ImageInfo _info = new ImageAreaUC.ImageInfo();
                _info.additionImageInfo.alarmMessage = this._areaInfo.additionImageInfo.alarmMessage;
                _info.cameraCH = this._areaInfo.cameraCH;
                _info.cameraID = this._areaInfo.cameraID;
                _info.cameraName = this._areaInfo.cameraName;
                _info.equipmentID = this._areaInfo.equipmentID;
                _info.equipmentName = this._areaInfo.equipmentName;
                _info.equipmentType = this._areaInfo.equipmentType;
                _info.getTarget = this._areaInfo.getTarget;
                _info.iconType = this._areaInfo.iconType;
                _info.type = this._areaInfo.type;

                area = _info;

                // 録画未確認の場合
                if (this._recordNotFoundErrFlg)
                {
                    // While the recording check has not yet passed, the last commanded time is
                    // returned instead of the frame time being displayed.
                    asDate = this._lastCommandDateTime;
                }
                else
                {
                    asDate = this._uc2.SelectAreaTime;
                }
            }
            return;
        }

        /// <summary>
        /// 単純なスキップ間隔コンボボックスの値ごと、TimeSpanの値に換算してください。
        /// </summary>
        /// <param name="index">コンボボックスのインデックス</param>
        /// <returns></returns>
        private TimeSpan ChangesCboJumpIntervalTextIntoTime(int index)
        {
            // This maps combo index 0 to 5 onto 30 seconds, 1, 5, 10, 30 and 60 minutes. Any other
            // index, such as -1, gives a zero span.
            TimeSpan _jumpSpan;

            switch (index)
            {
                case 0:
                    {
                        _jumpSpan = new TimeSpan(0, 0, 30);
                        break;
                    }
                case 1:
                    {
                        _jumpSpan = new TimeSpan(0, 1, 0);
                        break;
                    }
                case 2:
                    {
                        _jumpSpan = new TimeSpan(0, 5, 0);
                        break;
                    }
                case 3:
                    {
                        _jumpSpan = new TimeSpan(0, 10, 0);
                        break;
                    }
                case 4:
                    {
                        _jumpSpan = new TimeSpan(0, 30, 0);
                        break;
                    }
                case 5:
                    {
                        _jumpSpan = new TimeSpan(0, 60, 0);
                        break;
                    }
                default:
                    {
                        _jumpSpan = new TimeSpan(0, 0, 0);
                        break;
                    }
            }

            return _jumpSpan;

        }

        /// <summary>
        /// 初期化
        /// </summary>
        public bool Initialize()
        {
            // This returns false on any failed SQL step or on any exception, which is logged. A
            // false return stops initialisation at that step, so later steps are not reached.
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.Initialize()");

            bool _ret = true;

            try
            {
                #region 登録データ取得

                #region ユーザー登録情報設定

                // ユーザーが登録済みでない場合、登録する
                if (!this._sqlPos.CheckPOSRegUserInfo(PermissionController.Instance.LogOnUserInfo.UserId))
                {
                    // SQL実行結果判定
                    if (!SqlExecuted(this._sqlPos.Result))
                    {
                        APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.Initialize() Registered User did not get.");
                        return false;
                    }

                    // Registration runs only for a user not yet registered, so the defaults below
                    // are written once per user.
                    this._sqlPos.SetPOSRegUserInfo(PermissionController.Instance.LogOnUserInfo.UserId);

                    // SQL実行結果判定
                    if (!SqlExecuted(this._sqlPos.Result))
                    {
                        APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.Initialize() Registered User did not set.");
                        return false;
                    }

                    #region デフォルト検索条件設定

                    // The culture's default conditions are saved in ascending byte-key order. A
                    // failure on any one returns false at once and leaves the earlier conditions
                    // saved.
                    SortedList<byte, POSSearchConditionModel> _condDic = POSComponent.GetDefaultSearchCondition(RegistryAssistant.Instance.Culture);

                    foreach (KeyValuePair<byte, POSSearchConditionModel> _keyVal in _condDic)
                    {
                        this._sqlPos.SetPOSSearchConditionInfo(
                                0,
                                PermissionController.Instance.LogOnUserInfo.UserId,
                                _keyVal.Key,
                                _keyVal.Value.Title,
                                _keyVal.Value.Items  
                                );
                        // SQL実行結果判定
                        if (!SqlExecuted(this._sqlPos.Result))
                        {
                            APLog.Print("MainAp", APLog.LogLevel.Debug,
                                "PosListControl.Initialize() Default Search Condition " + _keyVal.Value.Title + " did not set.");
                            return false;
                        }
                    }
                    
                    #endregion
                }

                #endregion

                #region 検索条件

                // The selection handler is detached while the list is rebuilt and the index is
                // restored. This keeps that work from firing the search-condition selection logic.
                this.SearchConditionList.SelectionChanged -= SearchConditionList_SelectionChanged;
                
                // 検索条件取得
                int index = this.SearchConditionList.SelectedIndex;

                // 検索条件一覧生成
                this.SetSearchConditionList();

                // The index saved before the rebuild is reapplied, so the same position stays
                // selected. The item at that position may differ if the list changed.
                this.SearchConditionList.SelectedIndex = index;
                this.SearchConditionList.SelectionChanged += SearchConditionList_SelectionChanged;
                this.SearchConditionList.ScrollIntoView(this.SearchConditionList.SelectedItem);

                #endregion

                #endregion

                // The date control is set to the current time only on the first call that reaches
                // this point. Later calls keep the user's date.
                if (this._isFirst)
                {
                    // 初回表示時は現在日時取得
                    APLog.Print("MainAp", APLog.LogLevel.Trace, "PosListControl.Initialize() 1st display.");
                    this.dTime.DateTimeInitialize();
                    this._isFirst = false;
                }
            }
            catch (Exception ex)
            {
                APLog.Print("MainAp", APLog.LogLevel.Error,
                    "PosListControl.Initialize() Error = " + ex.Message + ", StackTrace = " + ex.StackTrace);
                _ret = false;
            }

            return _ret;
        }

        /// <summary>
        /// 映像情報バー設定
        /// </summary>
        public void SetImageInformationBar(bool visible)
        {
            APLog.Print("MainAp", APLog.LogLevel.Debug, "PosListControl.SetImageInformationBar() Visible = " + visible.ToString());
            // The information-bar setting is ignored when there is no image area control.
            if (this._uc2 != null)
            {
                this._uc2.ImageInformation = visible;
            }
        }

        #endregion
    }
}
