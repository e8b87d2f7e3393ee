/*
 * Wraps a decoder display control (ucDecoderArea) with three layout buttons, a name label and a
 * right-click menu, and turns clicks on them into screen-layout, clear and playback requests to
 * the decoder. Almost every property and public method forwards straight to ucDecoderArea, which
 * holds the selected position, area info, equipment and camera IDs. Many playback calls act on
 * whatever SelectPosition currently holds, so callers set the selection first. When a decoder
 * command fails, the handlers roll back or clear the affected areas, write a network error log and
 * show a message box. They then raise AreaSelected so the hosting screen can refresh.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.ComponentModel;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Gui.MainAP.Properties;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// スマートデコーダパネルUC
    /// </summary>
    public partial class DecoderPanel : UserControl
    {
        #region メンバ変数
        // リソース
        ResourceManager _mainRM = new ResourceManager("Lorvolin.Bus.Asx.Gui.MainAP.StringResources.MainAPString", typeof(DecoderPanel).Assembly);
        #endregion // メンバ変数

        #region プロパティ
        /// <summary>エリアモードプロパティ</summary>
        public DecoderAreaUC.AreaModeType AreaMode
        {
            // The panel keeps no copy of this or the next four properties; each read and write
            // goes straight to ucDecoderArea, so values set on either control are seen by both.
            get { return ucDecoderArea.AreaMode; }
            set { ucDecoderArea.AreaMode = value; }
        }

        /// <summary>選択位置プロパティ</summary>
        public int SelectPosition
        {
            get { return ucDecoderArea.SelectPosition; }
            set { ucDecoderArea.SelectPosition = value; }
        }

        /// <summary>選択エリア情報プロパティ</summary>
        public DecoderAreaUC.DecoderInfo SelectAreaInfo
        {
            get { return ucDecoderArea.SelectAreaInfo; }
            set { ucDecoderArea.SelectAreaInfo = value; }
        }

        /// <summary>機器IDプロパティ</summary>
        public int EquipmentId
        {
            get { return ucDecoderArea.EquipmentId; }
            set { ucDecoderArea.EquipmentId = value; }
        }

        /// <summary>カメラIDプロパティ</summary>
        public int CameraId
        {
            get { return ucDecoderArea.CameraId; }
            set { ucDecoderArea.CameraId = value; }
        }

        /// <summary>デコーダ名プロパティ</summary>
        public string DecoderName
        {
            // The decoder name lives only in the label text; DispDecoderTitle later sends this
            // same text to the decoder.
            get { return lblDecoderName.Text; }
            set
            {
                lblDecoderName.Text = value;
            }
        }
        #endregion // プロパティ

        #region イベント
        /// <summary>エリアクリックイベント</summary>
        public event EventHandler AreaSelected;
        #endregion // イベント

        #region 公開メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DecoderPanel()
        {
            // Wires the layout buttons, area click and context menu handlers; SelectPosition
            // starts at -1, so nothing is selected until an area is clicked.
            InitializeComponent();
        }

        /// <summary>
        /// 「1 画面」「3 画面」「6 画面」を選択した時に発生します。
        /// </summary>
        /// <param name="sender">イベントソースです。</param>
        /// <param name="e">イベント引数です。</param>
        private void picArea_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // マウスカーソルを待機カーソルにする。
                this.Cursor = Cursors.WaitCursor;

                // Only the left button acts; other buttons skip the screen change and do not raise
                // AreaSelected.
                if (e.Button == MouseButtons.Left)
                {
                    APLog.Print("DecoderPanel", APLog.LogLevel.D, "pictureBox_Click()");
                    DecoderControlData result = new DecoderControlData();

                    // PictureBoxのタグから制御したい画面の取得
                    int areaMode = Convert.ToInt32(((PictureBox)sender).Tag);

                    // The tag number is cast directly to AreaModeType, so the layout requested is
                    // the enum member whose numeric value equals 1, 3 or 6; the button images are
                    // not switched here but only in UpdateDispInfo.
                    result = ucDecoderArea.ChangeScreen((DecoderAreaUC.AreaModeType)areaMode);

                    if (result.Result == DecoderControlResult.OK)
                    {
                        //成功
                        ucDecoderArea.AreaMode = (DecoderAreaUC.AreaModeType)areaMode;
                    }
                    else
                    {
                        // An error list holding 0, or an empty list, is treated as the whole
                        // decoder refusing the change. The parameterless ChangeScreen is retried;
                        // if that also fails, every area is cleared and ChangeScreen is called
                        // once more with its result ignored. AreaMode is left unchanged on this
                        // path.
                        if (result.ErrorNumberList.Contains(0) || result.ErrorNumberList.Count == 0)
                        {
                            // 該当デコーダで画面変更すらできないパターン
                            result = ucDecoderArea.ChangeScreen();
                            if (result.Result != DecoderControlResult.OK)
                            {
                                ucDecoderArea.ClearAllImageInfo();
                                ucDecoderArea.ChangeScreen();
                            }
                        }
                        else
                        {
                            // 一部の画面で制御失敗
                            //画面表示OK
                            ucDecoderArea.AreaMode = (DecoderAreaUC.AreaModeType)areaMode;
                            // Error numbers are 1-based area numbers while ClearImageInfo and
                            // StopLive take 0-based indexes; for example, a list {2, 5} clears and
                            // stops areas 1 and 4 and keeps the new layout for the rest.
                            foreach (int areaNo in result.ErrorNumberList)
                            {
                                ucDecoderArea.ClearImageInfo(areaNo - 1);
                                ucDecoderArea.StopLive(areaNo - 1);
                            }

                        }

                        //エラーログ出力
                        LogInfo logInfo = new LogInfo();
                        // The log entry records the time in GMT together with summer-time and
                        // time-zone data, plus the panel's equipment and camera IDs, for both the
                        // full and partial failure cases.
                        AsDateTime dateTime = AsDateTime.FromNow();
                        logInfo.AddNetworkErrorLog(
                            dateTime.Gmt,
                            "NW_LOG_DECODER_CONTROL_ERR",
                            ucDecoderArea.EquipmentId,
                            ucDecoderArea.CameraId,
                            dateTime.Summertime,
                            dateTime.TimeZone);
                        logInfo.Dispose();
                        logInfo = null;

                        // メッセージボックスを表示する。
                        MessageBox.Show(_mainRM.GetString("MF_MSG_DECODER_CONTROL_NG"), _mainRM.GetString("MF_MSG_DECODER_CONTROL_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }

                    // Raised after every left click, whether the change succeeded, partly failed
                    // or was rolled back, so the host must read the resulting state rather than
                    // assume success.
                    if (AreaSelected != null)
                    {
                        // 上位画面へイベント通知
                        AreaSelected(this, e);
                    }
                }
            }
            catch
            {
                // Rethrows the original exception unchanged; the finally block still restores the
                // default cursor first.
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// エリアがクリックされた時
        /// </summary>
        /// <param name="sender">イベントソースです。</param>
        /// <param name="e">イベント引数です。</param>
        private void decoderAreaUC1_AreaClick(object sender, EventArgs e)
        {
            APLog.Print("DecoderPanel", APLog.LogLevel.D, "decoderAreaUC1_AreaClick()");
            // Clicks on a display area are passed upward with the panel as sender, so hosts
            // subscribe only to AreaSelected and never to the inner control.
            if (AreaSelected != null)
            {
                // 上位画面へイベント通知
                AreaSelected(this, e);
            }
        }

        /// <summary>
        /// コンテキストメニューが開かれる時
        /// </summary>
        /// <param name="sender">イベントソースです。</param>
        /// <param name="e">イベント引数です。</param>
        private void cmnDecoderArea_Opening(object sender, CancelEventArgs e)
        {
            APLog.Print("DecoderPanel", APLog.LogLevel.D, "cmnDecoderArea_Opening()");
            // The clear item is enabled only when an area is selected (index 0 or more) and that
            // area has a camera name; otherwise it stays disabled, as it is before any selection.
            if (ucDecoderArea.SelectPosition >= 0 && !string.IsNullOrEmpty(ucDecoderArea.SelectAreaInfo.cameraName))
            {
                this.cmnClear.Enabled = true;
            }
            else
            {
                this.cmnClear.Enabled = false;
            }
        }

        /// <summary>
        /// コンテキストメニューの「カメラ割り当て解除」がクリックされた時
        /// </summary>
        /// <param name="sender">イベントソースです。</param>
        /// <param name="e">イベント引数です。</param>
        private void cmnClear_Click(object sender, EventArgs e)
        {
            try
            {
                APLog.Print("DecoderPanel", APLog.LogLevel.D, "cmnClear_Click()");

                // マウスカーソルを待機カーソルにする。
                this.Cursor = Cursors.WaitCursor;

                bool stopResult = false;
                bool startResult = false;

                // ストップ
                stopResult = ucDecoderArea.StopLive(ucDecoderArea.SelectPosition);
                // Clearing happens only after the live stream stopped; on failure the area is
                // restored to what it was doing before.
                if (stopResult)
                {
                    // 該当エリアの画像をクリア
                    ucDecoderArea.ClearImageInfo(ucDecoderArea.SelectPosition);
                }
                else
                {
                    // ストップに失敗しスタート(再スタート)
                    switch (ucDecoderArea.SelectAreaInfo.state)
                    {
                        // The restart depends on the selected area's state: Live restarts the
                        // stream with the stored area info, Play resumes playback at the same
                        // position.
                        case DecoderAreaUC.State.Live:
                            startResult = ucDecoderArea.StartLive(ucDecoderArea.SelectAreaInfo, ucDecoderArea.SelectPosition);
                            break;
                        case DecoderAreaUC.State.Play:
                            startResult = ucDecoderArea.StartPlay(ucDecoderArea.SelectPosition);
                            break;
                        // Any other state leaves startResult false, which sends the code into the
                        // stop-and-clear fallback below.
                        default:
                            break;
                    }

                    // やり直しに失敗した場合にはバツ印画像とする
                    if (!startResult)
                    {
                        // When the restart fails too, the area is stopped again and its image info
                        // cleared, whatever that second stop returns.
                        ucDecoderArea.StopLive(ucDecoderArea.SelectPosition);
                        ucDecoderArea.ClearImageInfo(ucDecoderArea.SelectPosition);
                    }

                    //エラーログ出力
                    LogInfo logInfo = new LogInfo();
                    AsDateTime dateTime = AsDateTime.FromNow();
                    logInfo.AddNetworkErrorLog(
                        dateTime.Gmt,
                        "NW_LOG_DECODER_CONTROL_ERR",
                        ucDecoderArea.EquipmentId,
                        ucDecoderArea.CameraId,
                        dateTime.Summertime,
                        dateTime.TimeZone);

                    // メッセージボックスを表示する。
                    MessageBox.Show(_mainRM.GetString("MF_MSG_DECODER_CONTROL_NG"), _mainRM.GetString("MF_MSG_DECODER_CONTROL_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }

                // Raised whether the clear succeeded or fell back, so the host refreshes in either
                // case.
                if (AreaSelected != null)
                {
                    // 上位画面へイベント通知
                    AreaSelected(this, e);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 状態取得メソッド
        /// </summary>
        /// <returns>スマートデコーダ制御成功結果</returns>
        public DecoderControlData GetStatus()
        {
            APLog.Print("DecoderPanel", APLog.LogLevel.D, "GetStatus()");
            // Returns the decoder's status result as ucDecoderArea produces it, without
            // interpreting it.
            return ucDecoderArea.GetStatus();
        }

        /// <summary>
        /// 状態監視から入る時に必要なレイアウトの張替を行う
        /// </summary>
        /// <param name="areaNo">エリア番号(0～)</param>
        /// <param name="info">デコーダ情報</param>
        public void SetAreaInfo(int areaNo, DecoderAreaUC.DecoderInfo info)
        {
            APLog.Print("DecoderPanel", APLog.LogLevel.D, "SetAreaInfo()");

            // areaNo is 0-based; the info replaces what that area shows, used when entering from
            // status monitoring.
            ucDecoderArea.SetAreaInfo(areaNo, info);
        }

        /// <summary>
        /// 画面表示情報更新メソッド
        /// </summary>
        public void UpdateDispInfo()
        {
            APLog.Print("DecoderPanel", APLog.LogLevel.D, "UpdateDispInfo()");

            // The display data is refreshed first, and then the three button images are switched
            // so that only the current mode shows its "on" image.
            ucDecoderArea.UpdateDispInfo();

            // A mode outside these three cases leaves all button images as they were.
            switch (ucDecoderArea.AreaMode)
            {
                //1画面表示のとき
                case DecoderAreaUC.AreaModeType.OneMode:
                    picOneArea.Image = Resources.decoder_area1_on;
                    picThreeArea.Image = Resources.decoder_area3_off;
                    picSixArea.Image = Resources.decoder_area6_off;
                    break;
                //3画面表示のとき
                case DecoderAreaUC.AreaModeType.ThreeMode:
                    picOneArea.Image = Resources.decoder_area1_off;
                    picThreeArea.Image = Resources.decoder_area3_on;
                    picSixArea.Image = Resources.decoder_area6_off;
                    break;
                //6画面表示のとき
                case DecoderAreaUC.AreaModeType.SixMode:
                    picOneArea.Image = Resources.decoder_area1_off;
                    picThreeArea.Image = Resources.decoder_area3_off;
                    picSixArea.Image = Resources.decoder_area6_on;
                    break;
            }
        }

        /// <summary>
        /// デコーダ名表示
        /// </summary>
        /// <returns>表示成功／失敗</returns>
        public bool DispDecoderTitle()
        {
            APLog.Print("DecoderPanel", APLog.LogLevel.D, "DispDecoderTitle()");
            // Sends the label's current text, so DecoderName must be set before this call for the
            // right title to appear.
            return ucDecoderArea.DispDecoderTitle(this.lblDecoderName.Text);
        }

        /// <summary>
        /// ライブ開始メソッド
        /// </summary>
        /// <param name="info">指定するエリア情報</param>
        /// <returns>成功／失敗</returns>
        public bool StartLive(DecoderAreaUC.DecoderInfo info)
        {
            APLog.Print("DecoderPanel", APLog.LogLevel.D, "StartLive()");
            // Uses the given area info but the current SelectPosition, so the stream starts in
            // whatever area is selected.
            return ucDecoderArea.StartLive(info, this.SelectPosition);
        }

        /// <summary>
        /// ライブ開始メソッド
        /// </summary>
        /// <returns>成功／失敗</returns>
        public bool StartLive()
        {
            APLog.Print("DecoderPanel", APLog.LogLevel.D, "StartLive()");
            // Restarts the selected area with its own stored area info.
            return ucDecoderArea.StartLive(this.SelectAreaInfo, this.SelectPosition);
        }

        /// <summary>
        /// ストップ（ライブのみ）
        /// </summary>
        /// <param name="areaNo">エリア番号(0～)</param>
        public void StopLive(int areaNo)
        {
            APLog.Print("DecoderPanel", APLog.LogLevel.D, "StopLive()");
            // areaNo is 0-based and need not be the selected area; the result of the stop is not
            // passed back to the caller.
            ucDecoderArea.StopLive(areaNo);
        }

        /// <summary>
        /// 音声リクエスト（ライブのみ）
        /// </summary>
        public bool StartAudio()
        {
            APLog.Print("DecoderPanel", APLog.LogLevel.D, "StartAudio()");
            // Audio is requested for the selected area only, while StopAudio below takes an
            // explicit area index.
            return ucDecoderArea.StartAudio(this.SelectPosition);
        }

        /// <summary>
        /// 音声停止
        /// </summary>
        public bool StopAudio(int areaNo)
        {
            APLog.Print("DecoderPanel", APLog.LogLevel.D, "StopAudio()");
            return ucDecoderArea.StopAudio(areaNo);
        }

        /// <summary>
        /// 再生開始メソッド
        /// </summary>
        /// <param name="cmd">PlayCommand</param>
        /// <returns>成功／失敗</returns>
        public bool StartPlay(DecoderAreaUC.PlayCommand cmd)
        {
            APLog.Print("DecoderPanel", APLog.LogLevel.D, "StartPlay(時刻指定なし)");
            // Passes a null time, so only commands that ignore the time are meaningful through
            // this overload; GoToDate would hand null to GoToPlay.
            return StartPlay(cmd, null);
        }

        /// <summary>
        /// 再生開始メソッド
        /// </summary>
        /// <param name="cmd">PlayCommand</param>
        /// <param name="goToDateTime">時刻指定のある場合の時刻情報</param>
        /// <returns>成功／失敗</returns>
        public bool StartPlay(DecoderAreaUC.PlayCommand cmd, AsDateTime goToDateTime)
        {
            APLog.Print("DecoderPanel", APLog.LogLevel.D, "StartPlay(時刻指定あり)");

            bool returnResult = false;

            // Every command acts on the selected area, and the return value is the decoder call's
            // success flag.
            switch (cmd)
            {
                case DecoderAreaUC.PlayCommand.StartPlay:
                    returnResult = ucDecoderArea.StartPlay(this.SelectPosition);
                    break;
                case DecoderAreaUC.PlayCommand.BackPlay:
                    returnResult = ucDecoderArea.BackPlay(this.SelectPosition);
                    break;
                case DecoderAreaUC.PlayCommand.StopPlay:
                    returnResult = ucDecoderArea.StopPlay(this.SelectPosition);
                    // After playback stops, live view is restarted in the same area, but the
                    // returned flag reflects only the stop; a failed live restart still returns
                    // true.
                    if (returnResult)
                    {
                        ucDecoderArea.StartLive(SelectAreaInfo, this.SelectPosition);
                    }
                    break;
                case DecoderAreaUC.PlayCommand.Pause:
                    returnResult = ucDecoderArea.Pause(this.SelectPosition);
                    break;
                case DecoderAreaUC.PlayCommand.FastPlay:
                    returnResult = ucDecoderArea.FastPlay(this.SelectPosition);
                    break;
                case DecoderAreaUC.PlayCommand.BackFastPlay:
                    returnResult = ucDecoderArea.BackFastPlay(this.SelectPosition);
                    break;
                case DecoderAreaUC.PlayCommand.Skip:
                    returnResult = ucDecoderArea.Skip(this.SelectPosition);
                    break;
                case DecoderAreaUC.PlayCommand.BackSkip:
                    returnResult = ucDecoderArea.BackSkip(this.SelectPosition);
                    break;
                case DecoderAreaUC.PlayCommand.FramePlay:
                    returnResult = ucDecoderArea.FramePlay(this.SelectPosition);
                    break;
                case DecoderAreaUC.PlayCommand.BackFramePlay:
                    returnResult = ucDecoderArea.BackFramePlay(this.SelectPosition);
                    break;
                case DecoderAreaUC.PlayCommand.GoToDate:
                    // The only command that uses goToDateTime.
                    returnResult = ucDecoderArea.GoToPlay(this.SelectPosition, goToDateTime);
                    break;
                case DecoderAreaUC.PlayCommand.GoToLast:
                    returnResult = ucDecoderArea.GoToLast(this.SelectPosition);
                    break;

                default:
                    // Any PlayCommand value not listed above throws instead of returning false.
                    throw new Exception("再生コマンドエラー");
            }

            return returnResult;
        }

        /// <summary>
        /// Clearメソッド
        /// </summary>
        public void Clear()
        {
            // Clears the image info of every area, regardless of selection.
            ucDecoderArea.ClearAllImageInfo();
        }

        /// <summary>
        /// エリア指定Clearメソッド
        /// </summary>
        /// <param name="areaNo">エリア指定(0～)</param>
        public void Clear(int areaNo)
        {
            // areaNo is 0-based and only that area's image info is cleared; its live stream is not
            // stopped here.
            ucDecoderArea.ClearImageInfo(areaNo);
        }
        #endregion // 公開メソッド
    }
}
