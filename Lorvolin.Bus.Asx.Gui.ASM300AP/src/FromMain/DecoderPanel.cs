/*
 * Wraps one decoder display area (ucDecoderArea) together with a name label, three picture buttons
 * for the 1/3/6 split modes and a context menu with a clear item. The properties and most public
 * methods pass straight through to ucDecoderArea, and each method logs its name through APLog
 * first. The mode buttons, clicks in the area and the clear menu item send decoder commands and
 * then raise AreaSelected so the host can react. When a mode change or clear fails, a network
 * error entry is written through ASDB and an error dialog is shown. Playback, live and audio start
 * calls act on the current SelectPosition, so the host must set it before calling them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    /// <summary>
    /// デコーダパネルクラス。
    /// </summary>
    public partial class DecoderPanel : UserControl
    {
        /// <summary>
        /// 選択イベントハンドラ。
        /// </summary>
        public event EventHandler AreaSelected;

        /// <summary>
        /// デコーダパネルクラスコンストラクタ。
        /// </summary>
        public DecoderPanel()
        {
            // Builds the child controls. The picture boxes get Tag values "1", "3" and "6", which
            // picArea_MouseClick reads as the requested mode.
            InitializeComponent();
        }

        /// <summary>
        /// 1/3/6モードのプロパティ。
        /// </summary>
        public DecoderAreaUC.AreaModeType AreaMode
        {
            get
            {
                // No state is kept in this panel. Mode, position, area info and the IDs are all
                // held by ucDecoderArea.
                return this.ucDecoderArea.AreaMode;
            }
            set
            {
                // picArea_MouseClick sends ChangeScreen before it assigns this, so setting the
                // property here is not the path used for user mode changes. The button images in
                // this class change only in UpdateDispInfo.
                this.ucDecoderArea.AreaMode = value;
            }
        }

        /// <summary>
        /// 表示領域位置のプロパティ（0スタート）。
        /// </summary>
        public int SelectPosition
        {
            // Zero-based. The designer starts it at -1, and cmnDecoderArea_Opening treats any
            // negative value as no selection.
            get
            {
                return this.ucDecoderArea.SelectPosition;
            }
            set
            {
                this.ucDecoderArea.SelectPosition = value;
            }
        }

        /// <summary>
        /// 選択表示領域情報のプロパティ。
        /// </summary>
        public DecoderAreaUC.DecoderInfo SelectAreaInfo
        {
            // The cameraName field decides whether Clear is enabled. The state field decides how
            // cmnClear_Click restores a failed stop. StartLive() and StopPlay also reuse this
            // info.
            get
            {
                return this.ucDecoderArea.SelectAreaInfo;
            }
            set
            {
                this.ucDecoderArea.SelectAreaInfo = value;
            }
        }

        /// <summary>
        /// 機器IDのプロパティ。
        /// </summary>
        public int EquipmentId
        {
            // EquipmentId and CameraId are what the two failure paths pass to AddNetworkErrorLog.
            get
            {
                return this.ucDecoderArea.EquipmentId;
            }
            set
            {
                this.ucDecoderArea.EquipmentId = value;
            }
        }

        /// <summary>
        /// カメラIDのプロパティ。
        /// </summary>
        public int CameraId
        {
            get
            {
                return this.ucDecoderArea.CameraId;
            }
            set
            {
                this.ucDecoderArea.CameraId = value;
            }
        }

        /// <summary>
        /// デコーダ名のプロパティ。
        /// </summary>
        public string DecoderName
        {
            // Stored only in the label, whose UseMnemonic is off so '&' shows literally.
            // DispDecoderTitle sends this text to the decoder.
            get
            {
                return this.lblDecoderName.Text;
            }
            set
            {
                this.lblDecoderName.Text = value;
            }
        }

        #region イベント

        /// <summary>
        /// 表示モード変更ボタンMouseClickイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picArea_MouseClick(object sender, MouseEventArgs e)
        {
            // The catch only rethrows. The finally resets the cursor to Cursors.Default, not to
            // whatever cursor was set before, on every exit including exceptions.
            try
            {
                //カーソルを"WaitCursor"に変更する
                this.Cursor = Cursors.WaitCursor;

                //左クリックなら
                if (e.Button == MouseButtons.Left)
                {
                    // Only a left click does anything. Other buttons just flash the wait cursor
                    // and raise no event.
                    APLog.Print(typeof(DecoderPanel).Name, APLog.LogLevel.INFO, "pictureBox_Click()");

                    // This object is replaced at once by the ChangeScreen result. The mode comes
                    // from the clicked box's Tag as a number and is cast directly, so Tag "3"
                    // becomes (AreaModeType)3. Tags and enum values must stay aligned.
                    DecoderControlData result = new DecoderControlData();

                    //操作対象を取得
                    int areaMode = Convert.ToInt32(((PictureBox)sender).Tag);

                    //モード変更する
                    result = this.ucDecoderArea.ChangeScreen((DecoderAreaUC.AreaModeType)areaMode);
                    // On full success the requested mode is stored. The button images still change
                    // only when the host calls UpdateDispInfo.
                    if (result.Result == DecoderControlResult.Normal)
                    {
                        this.ucDecoderArea.AreaMode = (DecoderAreaUC.AreaModeType)areaMode;
                    }
                    else
                    {
                        // An empty error list, or one holding 0, is treated as a failure of the
                        // whole command. The status is re-read with the argument-less
                        // ChangeScreen, and AreaMode keeps its old value. Otherwise the list holds
                        // 1-based area numbers. The new mode is adopted, and errorNo - 1 gives the
                        // position to clear and stop, so error 2 resets position 1.
                        if (result.ErrorNumberList.Contains(0) || result.ErrorNumberList.Count == 0)
                        {
                            //デコーダ操作情報を再取得してから、正常に操作できるかチェックする
                            result = this.ucDecoderArea.ChangeScreen();
                            // If the status still fails after the re-read, all images are cleared
                            // and ChangeScreen is tried once more. The result of that last try is
                            // not checked.
                            if (result.Result != DecoderControlResult.Normal)
                            {
                                //該当画像を初期化する
                                this.ucDecoderArea.ClearAllImageInfo();

                                //もう一度再試行する
                                this.ucDecoderArea.ChangeScreen();
                            }
                        }
                        else
                        {
                            //変更成功する領域のみ、操作する領域
                            this.ucDecoderArea.AreaMode = (DecoderAreaUC.AreaModeType)areaMode;

                            //失敗領域を初期化する
                            foreach (int errorNo in result.ErrorNumberList)
                            {
                                //該当画像を初期化する
                                this.ucDecoderArea.ClearImageInfo(errorNo - 1);

                                //該当領域のライブを停止する
                                this.ucDecoderArea.StopLive(errorNo - 1);
                            }
                        }

                        //NW異常ログを登録する
                        AsDateTime date = AsDateTime.FromNow();
                        // Both failure branches reach this point. The current time is logged as
                        // GMT with its summertime flag and time zone, plus this panel's IDs. The
                        // modal dialog that follows runs while the wait cursor is still set.
                        ASDBRemoteObjectManager.Instance.ASDB.AddNetworkErrorLog(date.Gmt, "NW_LOG_DECODER_CONTROL_ERR", this.ucDecoderArea.EquipmentId, this.ucDecoderArea.CameraId, date.Summertime, date.TimeZone);

                        //操作NGダイアログを表示する
                        MessageBox.Show(MainAPResource.MF_MSG_DECODER_CONTROL_NG, MainAPResource.MF_MSG_DECODER_CONTROL_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }

                    if (this.AreaSelected != null)
                    {
                        // Raised after every left click, whether it succeeded or failed, and it
                        // passes the original MouseEventArgs.
                        this.AreaSelected(this, e);
                    }
                }
            }
            catch
            {
                // Rethrows unchanged, keeping the stack trace.
                throw;
            }
            finally
            {
                //カーソルを元のカーソルに戻す
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 表示領域UCのAreaClickイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void decoderAreaUC1_AreaClick(object sender, EventArgs e)
        {
            // Re-raises the display area's click as AreaSelected with this panel as sender, so
            // listeners never see the inner control.
            APLog.Print(typeof(DecoderPanel).Name, APLog.LogLevel.INFO, "decoderAreaUC1_AreaClick()");
            if (this.AreaSelected != null)
            {
                this.AreaSelected(this, e);
            }
        }

        /// <summary>
        /// コンテキストメニューOpeningイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnDecoderArea_Opening(object sender, CancelEventArgs e)
        {
            APLog.Print(typeof(DecoderPanel).Name, APLog.LogLevel.INFO, "cmnDecoderArea_Opening()");
            // Clear is enabled only when an area is selected and that area has a camera name. With
            // SelectPosition -1 it is disabled. The menu still opens either way, because e.Cancel
            // is never set.
            if ((this.ucDecoderArea.SelectPosition >= 0) && !string.IsNullOrEmpty(this.ucDecoderArea.SelectAreaInfo.cameraName))
            {
                this.cmnClear.Enabled = true;
            }
            else
            {
                this.cmnClear.Enabled = false;
            }
        }

        /// <summary>
        /// コンテキストメニュー(クリア)クリックイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmnClear_Click(object sender, EventArgs e)
        {
            try
            {
                APLog.Print(typeof(DecoderPanel).Name, APLog.LogLevel.INFO, "cmnClear_Click()");

                //カーソルを"WaitCursor"に変更する
                this.Cursor = Cursors.WaitCursor;

                // Stays false when the selected area's state is neither Live nor Play. That leads
                // to the forced stop-and-clear below.
                bool result = false;
                // If stopping the live feed succeeds, the area is simply cleared. If it fails, the
                // code tries to put back what was running before and then reports the failure.
                if (this.ucDecoderArea.StopLive(this.ucDecoderArea.SelectPosition))
                {
                    //該当画像を初期化する
                    this.ucDecoderArea.ClearImageInfo(this.ucDecoderArea.SelectPosition);
                }
                else
                {
                    // Restores the area according to its recorded state: restarting the live feed
                    // with the stored info, or restarting playback at the same position.
                    switch (this.ucDecoderArea.SelectAreaInfo.state)
                    {
                        case DecoderAreaUC.State.Live:
                            result = this.ucDecoderArea.StartLive(this.ucDecoderArea.SelectAreaInfo, this.ucDecoderArea.SelectPosition);
                            break;

                        case DecoderAreaUC.State.Play:
                            result = this.ucDecoderArea.StartPlay(this.ucDecoderArea.SelectPosition);
                            break;
                    }

                    // If the restore failed, or the state was something else, the area is stopped
                    // again and cleared anyway. The result of that second StopLive is ignored.
                    if (!result)
                    {
                        this.ucDecoderArea.StopLive(this.ucDecoderArea.SelectPosition);
                        this.ucDecoderArea.ClearImageInfo(this.ucDecoderArea.SelectPosition);
                    }

                    //NW異常ログを登録する
                    AsDateTime date = AsDateTime.FromNow();
                    // The log entry and dialog appear whenever the first StopLive failed, even if
                    // the restore then succeeded.
                    ASDBRemoteObjectManager.Instance.ASDB.AddNetworkErrorLog(date.Gmt, "NW_LOG_DECODER_CONTROL_ERR", this.ucDecoderArea.EquipmentId, this.ucDecoderArea.CameraId, date.Summertime, date.TimeZone);

                    //操作NGダイアログを表示する
                    MessageBox.Show(MainAPResource.MF_MSG_DECODER_CONTROL_NG, MainAPResource.MF_MSG_DECODER_CONTROL_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }

                if (AreaSelected != null)
                {
                    // Raised after both the success and the failure paths, with the menu click's
                    // EventArgs.
                    this.AreaSelected(this, e);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                //カーソルを元のカーソルに戻す
                this.Cursor = Cursors.Default;
            }
        }

        #endregion イベント

        /// <summary>
        /// デコーダ操作情報を取得する。
        /// </summary>
        /// <returns>処理結果</returns>
        public DecoderControlData GetStatus()
        {
            APLog.Print(typeof(DecoderPanel).Name, APLog.LogLevel.INFO, "GetStatus()");
            return this.ucDecoderArea.GetStatus();
        }

        /// <summary>
        /// 領域情報を設定する。
        /// </summary>
        /// <param name="areaNo">表示領域位置</param>
        /// <param name="info">デコーダ情報</param>
        public void SetAreaInfo(int areaNo, DecoderAreaUC.DecoderInfo info)
        {
            APLog.Print(typeof(DecoderPanel).Name, APLog.LogLevel.INFO, "SetAreaInfo()");
            // areaNo is the same zero-based position that SelectPosition uses.
            this.ucDecoderArea.SetAreaInfo(areaNo, info);
        }

        /// <summary>
        /// 表示情報を更新する。
        /// （モード、タイトル）
        /// </summary>
        public void UpdateDispInfo()
        {
            // Refreshes the area first and then the buttons, so exactly one of the three images
            // shows "on". A mode other than the three listed leaves the images unchanged.
            APLog.Print(typeof(DecoderPanel).Name, APLog.LogLevel.INFO, "UpdateDispInfo()");
            //領域情報を更新する
            this.ucDecoderArea.UpdateDispInfo();

            //1/3/6モード変更ボタンを制御する
            switch (this.ucDecoderArea.AreaMode)
            {
                case DecoderAreaUC.AreaModeType.OneMode:
                    this.picOneArea.Image = Resources.decoder_area1_on;
                    this.picThreeArea.Image = Resources.decoder_area3_off;
                    this.picSixArea.Image = Resources.decoder_area6_off;
                    break;
                case DecoderAreaUC.AreaModeType.ThreeMode:
                    this.picOneArea.Image = Resources.decoder_area1_off;
                    this.picThreeArea.Image = Resources.decoder_area3_on;
                    this.picSixArea.Image = Resources.decoder_area6_off;
                    break;
                case DecoderAreaUC.AreaModeType.SixMode:
                    this.picOneArea.Image = Resources.decoder_area1_off;
                    this.picThreeArea.Image = Resources.decoder_area3_off;
                    this.picSixArea.Image = Resources.decoder_area6_on;
                    break;
            }
        }

        /// <summary>
        /// デコーダタイトルを表示する
        /// </summary>
        /// <returns>処理結果</returns>
        public bool DispDecoderTitle()
        {
            APLog.Print(typeof(DecoderPanel).Name, APLog.LogLevel.INFO, "DispDecoderTitle()");
            // Passes the label text, so DecoderName must be set before this call.
            return this.ucDecoderArea.DispDecoderTitle(this.lblDecoderName.Text);
        }

        /// <summary>
        /// ライブを開始する。
        /// ※領域を指定して再度カメラをセットしなおす
        /// </summary>
        /// <param name="info">デコーダ情報</param>
        /// <returns>処理結果</returns>
        public bool StartLive(DecoderAreaUC.DecoderInfo info)
        {
            APLog.Print(typeof(DecoderPanel).Name, APLog.LogLevel.INFO, "StartLive()");
            // Sets the given camera info at the currently selected position.
            return this.ucDecoderArea.StartLive(info, this.SelectPosition);
        }

        /// <summary>
        /// ライブを開始する。
        /// ※カメラ設定済み
        /// </summary>
        /// <returns>処理結果</returns>
        public bool StartLive()
        {
            APLog.Print(typeof(DecoderPanel).Name, APLog.LogLevel.INFO, "StartLive()");
            // Reuses the info already stored for the selected area instead of taking new info.
            return this.ucDecoderArea.StartLive(this.SelectAreaInfo, this.SelectPosition);
        }

        /// <summary>
        /// ライブを停止する。
        /// </summary>
        /// <param name="areaNo">表示領域位置</param>
        public void StopLive(int areaNo)
        {
            APLog.Print(typeof(DecoderPanel).Name, APLog.LogLevel.INFO, "StopLive()");
            // Any result from the area's StopLive is dropped. Callers get no success flag here,
            // unlike StopAudio.
            this.ucDecoderArea.StopLive(areaNo);
        }

        /// <summary>
        /// 音声を出力する。
        /// </summary>
        /// <returns>処理結果</returns>
        public bool StartAudio()
        {
            APLog.Print(typeof(DecoderPanel).Name, APLog.LogLevel.INFO, "StartAudio()");
            // Starts audio at the selected position, while StopAudio needs an explicit position.
            return this.ucDecoderArea.StartAudio(this.SelectPosition);
        }

        /// <summary>
        /// 音声を停止する。
        /// </summary>
        /// <param name="areaNo">表示領域位置</param>
        /// <returns>処理結果</returns>
        public bool StopAudio(int areaNo)
        {
            APLog.Print(typeof(DecoderPanel).Name, APLog.LogLevel.INFO, "StopAudio()");
            return this.ucDecoderArea.StopAudio(areaNo);
        }

        /// <summary>
        /// 再生を開始する(時刻指定なし)。
        /// </summary>
        /// <param name="cmd">再生コマンド</param>
        /// <returns>処理結果</returns>
        public bool StartPlay(DecoderAreaUC.PlayCommand cmd)
        {
            APLog.Print(typeof(DecoderPanel).Name, APLog.LogLevel.INFO, "StartPlay(時刻指定なし)");
            // Passes null as the date. Only GoToDate reads it, so sending GoToDate through this
            // overload hands null to GoToPlay.
            return this.StartPlay(cmd, null);
        }

        /// <summary>
        /// 再生を開始する(時刻指定あり)。
        /// </summary>
        /// <param name="cmd">再生コマンド</param>
        /// <param name="goToDateTime">日時</param>
        /// <returns>処理結果</returns>
        public bool StartPlay(DecoderAreaUC.PlayCommand cmd, AsDateTime goToDateTime)
        {
            APLog.Print(typeof(DecoderPanel).Name, APLog.LogLevel.INFO, "StartPlay(時刻指定あり)");
            bool ret = false;
            // Every command acts on SelectPosition. ret carries the area's own success flag for
            // that command.
            switch (cmd)
            {
                case DecoderAreaUC.PlayCommand.StartPlay:
                    ret = this.ucDecoderArea.StartPlay(SelectPosition);
                    break;

                case DecoderAreaUC.PlayCommand.BackPlay:
                    ret = this.ucDecoderArea.BackPlay(SelectPosition);
                    break;

                case DecoderAreaUC.PlayCommand.StopPlay:
                    ret = this.ucDecoderArea.StopPlay(SelectPosition);
                    // After playback stops successfully, the live feed restarts with the stored
                    // area info. That restart's result is ignored, so ret reflects only StopPlay.
                    if (ret)
                    {
                        //ライブ開始に制御する
                        this.ucDecoderArea.StartLive(this.SelectAreaInfo, this.SelectPosition);
                    }
                    break;

                case DecoderAreaUC.PlayCommand.Pause:
                    ret = this.ucDecoderArea.Pause(SelectPosition);
                    break;

                case DecoderAreaUC.PlayCommand.FastPlay:
                    ret = this.ucDecoderArea.FastPlay(SelectPosition);
                    break;

                case DecoderAreaUC.PlayCommand.BackFastPlay:
                    ret = this.ucDecoderArea.BackFastPlay(SelectPosition);
                    break;

                case DecoderAreaUC.PlayCommand.Skip:
                    ret = this.ucDecoderArea.Skip(SelectPosition);
                    break;

                case DecoderAreaUC.PlayCommand.BackSkip:
                    ret = this.ucDecoderArea.BackSkip(SelectPosition);
                    break;

                case DecoderAreaUC.PlayCommand.FramePlay:
                    ret = this.ucDecoderArea.FramePlay(SelectPosition);
                    break;

                case DecoderAreaUC.PlayCommand.BackFramePlay:
                    ret = this.ucDecoderArea.BackFramePlay(SelectPosition);
                    break;

                case DecoderAreaUC.PlayCommand.GoToDate:
                    // The only command that uses goToDateTime.
                    ret = this.ucDecoderArea.GoToPlay(SelectPosition, goToDateTime);
                    break;

                case DecoderAreaUC.PlayCommand.GoToLast:
                    ret = this.ucDecoderArea.GoToLast(SelectPosition);
                    break;

                default:
                    // Any PlayCommand value not listed, including values added to the enum later,
                    // throws instead of returning false.
                    throw new Exception("再生コマンドエラー");
            }

            return ret;
        }

        /// <summary>
        /// デコーダパネルをクリアする
        /// </summary>
        public void Clear()
        {
            // Clears every area's image info but does not stop live feeds. Call StopLive per area
            // first if needed.
            this.ucDecoderArea.ClearAllImageInfo();
        }

        /// <summary>
        /// デコーダパネルをクリアする
        /// </summary>
        /// <param name="areaNo">領域番号</param>
        public void Clear(int areaNo)
        {
            // areaNo is zero-based, like SelectPosition.
            this.ucDecoderArea.ClearImageInfo(areaNo);
        }
    }
}
