/*
 * Builds the decoder control window. On load it fills a tree with the recorders, encoders and
 * cameras the logged-on user may see, and creates one DecoderPanel per equipment of type 3, laid
 * out in a three-column grid. The operator then sends a tree camera as live video, or playback
 * commands from the buttons, to whichever panel area is selected. The panels' SelectPosition
 * values are the shared state: the selection handlers leave at most one panel with a position of 0
 * or more, and every command acts on the first panel found with one. A failed decoder command
 * writes a network error log entry and shows a message box. Closing the form saves the selection
 * and the window position in MaintenanceData so the next opening can restore them.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Windows.Forms;
using System.Net;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using System.Resources;


namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// デコーダ操作フォームを表す
    /// </summary>
    public partial class DecoderForm : Form
    {

        #region フィールド

        private const string CTRNAME_DCUC = "DecoderControlPanel";

        // 機器情報取得コマンド
        private const string COMMAND_TYPE_EQUIPMENTINFO = "EquipmentInfo";
        // カメラ情報取得コマンド
        private const string COMMAND_TYPE_CAMERAINFO = "CameraInfo"; 

        // メインAPリソース
        private ResourceManager _mainRM = new ResourceManager("Lorvolin.Bus.Asx.Gui.MainAP.StringResources.MainAPString", typeof(DecoderForm).Assembly);
        // ログリソース
        private ResourceManager _logRM = new ResourceManager("Lorvolin.Bus.Asx.Gui.MainAP.StringResources.LogString", typeof(DecoderForm).Assembly);

        // AM/PM 定数
        private const string AM = "AM";
        /// <summary>
        /// The AM and PM prefixes are joined with the hour labels in SetMarkAtDateTime, giving
        /// items such as "AM 12" for hour 0 and "PM 1" for hour 13.
        /// </summary>
        private const string PM = "PM";

        // パネル情報
        private Dictionary<int, DecoderPanel> _decoderPanelDictionary = new Dictionary<int, DecoderPanel>();

        // ヘルスチェック結果NG機器リスト
        private Collection<int> _healthCheckNgEquipmentIdCollection = new Collection<int>();

        // 切断カメラリスト
        private Collection<int> _disconnectedCameraIdCollection = new Collection<int>();

        // エニターキーの文字定数
        private const char ENTER_KEY = '\r';

        // 起動時選択機器ID
        private int _startEquipmentId;

        // 開始エリア
        private int _topLeftEquipmentId;

        #endregion


        #region コンストラクタ
        /// <summary>
        /// equipmentId 0 means no requested start equipment, and InitialPosition then falls back to
        /// the stored selection. InitializeComponent must run first because SetMarkAtDateTime and
        /// KeepTransparentBackgroundColor change controls it creates. The two collections replace
        /// the empty ones from the field initialisers and may be null, which the icon methods allow
        /// for.
        /// </summary>
        public DecoderForm(int equipmentId,
            Collection<int> healthCheckNgEquipmentIdCollection,
            Collection<int> disconnectedCameraIdCollection)
        {
            // フォームコンポーネント初期化
            InitializeComponent();

            //GoTo Data & Timeの表示を指定した形式にする
            SetMarkAtDateTime();

            //PictureBoxのControl化
            KeepTransparentBackgroundColor();

            // 機器IDを保持
            _startEquipmentId = equipmentId;

            // ヘルスチェックNG機器リストを保持
            _healthCheckNgEquipmentIdCollection = healthCheckNgEquipmentIdCollection;

            // 切断カメラリストを保持
            _disconnectedCameraIdCollection = disconnectedCameraIdCollection;

            // 前回終了位置のWindow位置に設定
            this.Location = MaintenanceData.Instance.DecoderFormWindowPoint;

            // デモ版表記
            if (ConstantManager.Edition == ConstantManager.EditionType.Demonstration)
            {
                // The demo suffix is shown when the setting key is absent or its integer value is
                // 1, and any other value hides it. Because the || short-circuits, GetAsInt is only
                // called when CheckKey has found the key.
                if (ConstantManager.Instance.CheckKey("DemoLicenceLogoVisible") == false
                        || ConstantManager.Instance.GetAsInt("DemoLicenceLogoVisible") == 1)
                {
                    // The += keeps the caption from the resources and adds the suffix after it.
                    this.Text += " [90 days demo version]";
                }
            }
        }
        #endregion


        #region イベント

        /// <summary>
        /// Loadイベント
        /// </summary>
        private void DecoderForm_Load(object sender, EventArgs e)
        {
            //ログ出力
            APLog.Print("DecoderForm", APLog.LogLevel.Method, "DecoderForm_Load()");

            // メインAPから診断結果アイコンの配列を受け取る
            this.tvwDecoderEquipmentUnit.ImageList = IconManager.Instance.EquipmentImageList;

            // 情報設定
            SetEquipmentTree();
            // This runs after the tree is built because it overwrites the ImageIndex that
            // SetEquipmentTree gave each top-level node. Called earlier, it would find no nodes to
            // mark.
            SetHealthCheckNgIcon();
            // Only the second level of the tree is checked here, so camera nodes placed at the top
            // level are never marked.
            SetCameraDisconnectIcon();
            // The hour and minute combo items must already exist, since SetPlayBackTime indexes
            // them by the current hour and minute. SetMarkAtDateTime fills them in the
            // constructor.
            SetPlayBackTime();

            // デコーダパネル設定
            SetDecoderUC();

            // 起動時設定
            InitialPosition();
            // MoveScroll runs after InitialPosition and SetDecoderUC. It needs a panel with
            // SelectPosition of 0 or more, and that panel must already sit inside pnlDecoderArea
            // for ScrollControlIntoView to scroll to it.
            MoveScroll();
        }

        /// <summary>
        /// Shownイベント
        /// </summary>
        private void DecoderForm_Shown(object sender, EventArgs e)
        {
            //ログ出力
            APLog.Print("DecoderForm", APLog.LogLevel.Method, "DecoderForm_Shown()");

            //コントロールの表示状態を決定
            DispHddPanel();

            // フォームアクティブ化
            this.Activate();
        }

        /// <summary>
        /// デコーダForm Closingイベント
        /// </summary>
        private void DecoderForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            //ログ出力
            APLog.Print("DecoderForm", APLog.LogLevel.Method, "DecoderForm_FormClosed()");

            // 最終選択位置を保持
            foreach (KeyValuePair<int, DecoderPanel> item in _decoderPanelDictionary)
            {
                // The first panel in dictionary order that has a selection supplies the saved
                // equipment id and position. If no panel is selected, the stored values from an
                // earlier session stay as they were.
                if (item.Value.SelectPosition >= 0)
                {
                    MaintenanceData.Instance.DecoderFormEquipmentId = item.Key;
                    MaintenanceData.Instance.DecoderFormSelectPositon = item.Value.SelectPosition;
                    break;
                }
            }

            // A minimized or maximized window reports a Location that is not its normal one.
            // Restoring Normal first makes the Location saved below the position that the
            // constructor will reapply next time.
            if (this.WindowState != FormWindowState.Normal)
            {
                this.WindowState = FormWindowState.Normal;
            }

            // Window位置を保持
            MaintenanceData.Instance.DecoderFormWindowPoint = this.Location;
        }


        /// <summary>
        /// ツリーノードMouseDownイベント
        /// 右クリック操作でノード選択可否をNodeMouseClickイベントに引き渡す
        /// </summary>
        private void tvwDecoderEquipmentUnit_MouseDown(object sender, MouseEventArgs e)
        {
            //ログ出力
            APLog.Print("DecoderForm", APLog.LogLevel.Method, "tvwDecoderEquipmentUnit_MouseDown()");

            // 現在のカーソルのスクリーン上の位置を取得
            Point ClickPoint = tvwDecoderEquipmentUnit.PointToClient(Cursor.Position);

            // 指定された位置にあるノードを返す
            tvwDecoderEquipmentUnit.SelectedNode = tvwDecoderEquipmentUnit.GetNodeAt(ClickPoint);

        }

        /// <summary>
        /// 機器ツリーControlのNodeMouseClickイベント
        /// </summary>
        private void tvwDecoderEquipmentUnit_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The catch only rethrows, so exceptions still reach the caller. The finally resets
            // the cursor whether or not StartLive throws.
            try
            {
                // マウスの形を変更
                this.Cursor = Cursors.WaitCursor;

                //左クリック
                if (e.Button == MouseButtons.Left)
                {
                    //ログ出力
                    APLog.Print("DecoderForm", APLog.LogLevel.Method, "tvwDecoderEquipmentUnit_NodeMouseClick()");

                    // ノードが存在するとき
                    if (tvwDecoderEquipmentUnit.SelectedNode != null)
                    {

                        // The cast holds because SetEquipmentTree adds only DecoderTreeNode
                        // objects to this tree. The mouse path uses e.Node, the node under the
                        // click, and MouseDown has already made it the SelectedNode.
                        DecoderTreeNode decoderTreeNode = (DecoderTreeNode)e.Node;

                        // カメラあり、機器・カメラオンラインのノードを選択可
                        if (decoderTreeNode.CameraId != 0 && IconManager.CheckIconStatus(decoderTreeNode.ImageIndex))
                        {
                            // Equipment-level nodes never get a CameraId assigned, so only camera
                            // nodes can get here. The icon index checked is the one after any NG
                            // change from SetHealthCheckNgIcon or SetCameraDisconnectIcon, so a
                            // node's icon state decides whether it can be sent.
                            StartLive(decoderTreeNode);
                        }

                    }
                }
            }
            catch
            {
                // A bare throw rethrows the exception with its original stack trace.
                throw;
            }
            finally
            {
                // マウスを元の形に戻す
                this.Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// 機器ツリーControlのKeyPressイベント
        /// </summary>
        private void tvwDecoderEquipmentUnit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // This is the keyboard path for the same action as a mouse click. Enter sends
            // whichever node the arrow keys have selected.
            try
            {
                // マウスの形を変更
                this.Cursor = Cursors.WaitCursor;

                //Enterキーを押下時
                if (e.KeyChar == ENTER_KEY)
                {
                    //ログ出力
                    APLog.Print("DecoderForm", APLog.LogLevel.Method, "tvwDecoderEquipmentUnit_KeyPress()");

                    // ノードが存在するとき
                    if (tvwDecoderEquipmentUnit.SelectedNode != null)
                    {

                        // Unlike the mouse handler, this path has no event node, so it reads
                        // SelectedNode directly.
                        DecoderTreeNode decoderTreeNode = (DecoderTreeNode)tvwDecoderEquipmentUnit.SelectedNode;

                        // カメラあり、機器・カメラオンラインのノードを選択可
                        if (decoderTreeNode.CameraId != 0 && IconManager.CheckIconStatus(decoderTreeNode.ImageIndex))
                        {
                            // The same checks as the mouse path apply: a node must have a camera
                            // id and a status icon that IconManager accepts.
                            StartLive(decoderTreeNode);
                        }

                    }
                }
            }
            catch
            {
                // A bare throw rethrows the exception unchanged, and the finally still resets the
                // cursor.
                throw;
            }
            finally
            {
                // マウスを元の形に戻す
                this.Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// 再生クリックイベント
        /// </summary>
        private void picPlay_MouseClick(object sender, MouseEventArgs e)
        {
            // Each play button handler has the same shape: it shows a wait cursor, acts only on a
            // left click, then hands one PlayCommand to StartPlay. A right click does nothing but
            // flash the cursor.
            try
            {
                // マウスの形を変更
                this.Cursor = Cursors.WaitCursor;

                //左クリック
                if (e.Button == MouseButtons.Left)
                {
                    //ログ出力
                    APLog.Print("DecoderForm", APLog.LogLevel.Method, "picPlay_MouseClick()");

                    // StartPlay is one of the three commands that StartPlay sends whatever the
                    // area's state is. This is how a live area is switched into playback.
                    StartPlay(DecoderAreaUC.PlayCommand.StartPlay, null);
                }
            }
            catch
            {
                // A bare throw rethrows, and the finally still resets the cursor.
                throw;
            }
            finally
            {
                // マウスを元の形に戻す
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 逆再生クリックイベント
        /// </summary>
        private void picReversePlay_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // マウスの形を変更
                this.Cursor = Cursors.WaitCursor;

                //左クリック
                if (e.Button == MouseButtons.Left)
                {
                    //ログ出力
                    APLog.Print("DecoderForm", APLog.LogLevel.Method, "picReversePlay_MouseClick()");

                    // BackPlay is only forwarded when the selected area is already in Play state.
                    // If the area shows live video, StartPlay skips the command and nothing
                    // visible happens.
                    StartPlay(DecoderAreaUC.PlayCommand.BackPlay, null);
                }
            }
            catch
            {
                // A bare throw rethrows, and the finally still resets the cursor.
                throw;
            }
            finally
            {
                // マウスを元の形に戻す
                this.Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// 早送りクリックイベント
        /// </summary>
        private void picHighSpeedPlay_MouseClick(object sender, MouseEventArgs e)
        {
            // The high-speed button uses the same wait-cursor and left-click pattern as the other
            // play buttons.
            try
            {
                // マウスの形を変更
                this.Cursor = Cursors.WaitCursor;

                //左クリック
                if (e.Button == MouseButtons.Left)
                {
                    //ログ出力
                    APLog.Print("DecoderForm", APLog.LogLevel.Method, "picHighSpeedPlay_MouseClick()");


                    // FastPlay is only forwarded in Play state. On success the area's recorded
                    // state stays Play.
                    StartPlay(DecoderAreaUC.PlayCommand.FastPlay, null);
                }
            }
            catch
            {
                // A bare throw rethrows, and the finally still resets the cursor.
                throw;
            }
            finally
            {
                // マウスを元の形に戻す
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 逆再生早送りクリックイベント
        /// </summary>
        private void picReverseHighSpeedPlay_MouseClick(object sender, MouseEventArgs e)
        {
            // This reverse high-speed handler sends its command the same way as the forward one.
            try
            {
                // マウスの形を変更
                this.Cursor = Cursors.WaitCursor;

                //左クリック
                if (e.Button == MouseButtons.Left)
                {
                    //ログ出力
                    APLog.Print("DecoderForm", APLog.LogLevel.Method, "picReverseHighSpeedPlay_MouseClick()");

                    // BackFastPlay is only forwarded when the selected area is in Play state.
                    StartPlay(DecoderAreaUC.PlayCommand.BackFastPlay, null);
                }
            }
            catch
            {
                // A bare throw rethrows, and the finally still resets the cursor.
                throw;
            }
            finally
            {
                // マウスを元の形に戻す
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 瞬間送りクリックイベント
        /// </summary>
        private void picSkip_MouseClick(object sender, MouseEventArgs e)
        {
            // The skip handler follows the same pattern of wait cursor, left-click check and log
            // line.
            try
            {
                // マウスの形を変更
                this.Cursor = Cursors.WaitCursor;

                //左クリック
                if (e.Button == MouseButtons.Left)
                {
                    //ログ出力
                    APLog.Print("DecoderForm", APLog.LogLevel.Method, "picSkip_MouseClick()");

                    // Skip is only forwarded in Play state. A decoder failure sends the area
                    // through StartPlay's restore path.
                    StartPlay(DecoderAreaUC.PlayCommand.Skip, null);
                }
            }
            catch
            {
                // A bare throw rethrows, and the finally still resets the cursor.
                throw;
            }
            finally
            {
                // マウスを元の形に戻す
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 逆再生瞬間送りクリックイベント
        /// </summary>
        private void picReverseSkip_MouseClick(object sender, MouseEventArgs e)
        {
            // The reverse skip handler differs from the skip handler only in the command it sends.
            try
            {
                // マウスの形を変更
                this.Cursor = Cursors.WaitCursor;

                //左クリック
                if (e.Button == MouseButtons.Left)
                {
                    //ログ出力
                    APLog.Print("DecoderForm", APLog.LogLevel.Method, "picReverseSkip_MouseClick()");

                    // BackSkip is only forwarded when the selected area is in Play state.
                    StartPlay(DecoderAreaUC.PlayCommand.BackSkip, null);
                }
            }
            catch
            {
                // A bare throw rethrows, and the finally still resets the cursor.
                throw;
            }
            finally
            {
                // マウスを元の形に戻す
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// 順方向送りクリックイベント
        /// </summary>
        private void picSceneSending_MouseClick(object sender, MouseEventArgs e)
        {
            // The frame-advance handler follows the same pattern as the other play buttons.
            try
            {
                // マウスの形を変更
                this.Cursor = Cursors.WaitCursor;

                //左クリック
                if (e.Button == MouseButtons.Left)
                {
                    //ログ出力
                    APLog.Print("DecoderForm", APLog.LogLevel.Method, "picSceneSending_MouseClick()");


                    // FramePlay is only forwarded in Play state, and a successful call keeps the
                    // state at Play.
                    StartPlay(DecoderAreaUC.PlayCommand.FramePlay, null);
                }
            }
            catch
            {
                // A bare throw rethrows, and the finally still resets the cursor.
                throw;
            }
            finally
            {
                // マウスを元の形に戻す
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// 逆再生順方向送りクリックイベント
        /// </summary>
        private void picReverseSceneSending_MouseClick(object sender, MouseEventArgs e)
        {
            // The reverse frame-advance handler differs from the forward one only in the command
            // it sends.
            try
            {
                // マウスの形を変更
                this.Cursor = Cursors.WaitCursor;

                //左クリック
                if (e.Button == MouseButtons.Left)
                {
                    //ログ出力
                    APLog.Print("DecoderForm", APLog.LogLevel.Method, "picReverseSceneSending_MouseClick()");


                    // BackFramePlay is only forwarded when the selected area is in Play state.
                    StartPlay(DecoderAreaUC.PlayCommand.BackFramePlay, null);
                }
            }
            catch
            {
                // A bare throw rethrows, and the finally still resets the cursor.
                throw;
            }
            finally
            {
                // マウスを元の形に戻す
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// 戻るクリックイベント
        /// </summary>
        private void picStop_MouseClick(object sender, MouseEventArgs e)
        {
            // The stop button ends playback on the selected area.
            try
            {
                // マウスの形を変更
                this.Cursor = Cursors.WaitCursor;

                //左クリック
                if (e.Button == MouseButtons.Left)
                {
                    //ログ出力
                    APLog.Print("DecoderForm", APLog.LogLevel.Method, "picStop_MouseClick()");

                    // StopPlay is only forwarded in Play state. On success StartPlay sets the
                    // area's recorded state back to Live, which changes how later commands are
                    // filtered.
                    StartPlay(DecoderAreaUC.PlayCommand.StopPlay, null);
                }
            }
            catch
            {
                // A bare throw rethrows, and the finally still resets the cursor.
                throw;
            }
            finally
            {
                // マウスを元の形に戻す
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Handles the pause button. It sends Pause the same way the other buttons send their
        /// commands.
        /// </summary>
        private void picTemporaryStop_MouseClick(object sender, MouseEventArgs e)
        {
            // The same try and finally shape keeps the cursor from staying as a wait cursor if
            // StartPlay throws.
            try
            {

                // マウスの形を変更
                this.Cursor = Cursors.WaitCursor;

                //左クリック
                if (e.Button == MouseButtons.Left)
                {
                    //ログ出力
                    APLog.Print("DecoderForm", APLog.LogLevel.Method, "picTemporaryStop_MouseClick()");

                    // Pause is only forwarded in Play state, and on success the state stays Play.
                    StartPlay(DecoderAreaUC.PlayCommand.Pause, null);
                }
            }
            catch
            {
                // A bare throw rethrows, and the finally still resets the cursor.
                throw;
            }
            finally
            {
                // マウスを元の形に戻す
                this.Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// 指定時刻クリックイベント
        /// </summary>
        private void picGoToDate_MouseClick(object sender, MouseEventArgs e)
        {
            // Both the label and the picture of the GoTo Date button are wired to this handler.
            try
            {

                // マウスの形を変更
                this.Cursor = Cursors.WaitCursor;

                //左クリック
                if (e.Button == MouseButtons.Left)
                {
                    //ログ出力
                    APLog.Print("DecoderForm", APLog.LogLevel.Method, "picGoToDate_MouseClick()");

                    // 年、月、日、時、分、秒
                    AsDateTime playBackTime = new AsDateTime(new DateTime(dtpPlayBackDate.Value.Year, dtpPlayBackDate.Value.Month, dtpPlayBackDate.Value.Day,Convert.ToInt32(cboPlayBackHour.SelectedIndex), Convert.ToInt32(cboPlayBackMinute.Text), Convert.ToInt32("0")));

                    // The target time on the line above combines the picker's day with the hour
                    // taken from the hour combo's SelectedIndex, with seconds fixed at 0. Using
                    // the index works in both notations: "PM 3" is item 15, giving hour 15. The
                    // minute comes from parsing the minute combo's Text, so "07" becomes 7.
                    // GoToDate is always forwarded, even from live, and only this command passes a
                    // time.
                    StartPlay(DecoderAreaUC.PlayCommand.GoToDate, playBackTime);
                }
            }
            catch
            {
                // A bare throw rethrows, and the finally still resets the cursor.
                throw;
            }
            finally
            {
                // マウスを元の形に戻す
                this.Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// 最後クリックイベント
        /// </summary>
        private void picGoToLast_MouseClick(object sender, MouseEventArgs e)
        {
            // Both the label and the picture of the GoTo Last button are wired to this handler.
            try
            {

                // マウスの形を変更
                this.Cursor = Cursors.WaitCursor;

                //左クリック
                if (e.Button == MouseButtons.Left)
                {
                    //ログ出力
                    APLog.Print("DecoderForm", APLog.LogLevel.Method, "picGoToLast_MouseClick()");

                    // GoToLast is always forwarded, so it can also move a live area into playback.
                    // No time is passed.
                    StartPlay(DecoderAreaUC.PlayCommand.GoToLast, null);
                }
            }
            catch
            {
                // A bare throw rethrows, and the finally still resets the cursor.
                throw;
            }
            finally
            {
                // マウスを元の形に戻す
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// デコーダパネル クリック通知イベント
        /// </summary>
        private void decorderControlUC_AreaSelected(object sender, EventArgs e)
        {
            //ログ出力
            APLog.Print("DecoderForm", APLog.LogLevel.Method, "decorderControlUC_AreaSelected()");

            // The sender is the panel that raised AreaSelected. Its Tag was set to its equipment
            // id when SetEquipmentTree created it, so the Tag identifies which panel was clicked.
            int currentEquipmentId = Convert.ToInt32(((DecoderPanel)sender).Tag);

            // 選択エリア更新
            foreach (DecoderPanel decoderPanel in _decoderPanelDictionary.Values)
            {
                // Every other panel loses its selection, while the clicked panel keeps the
                // position it set itself. This keeps a single selected panel for the command
                // methods. The unboxing cast works because Tag holds a boxed int.
                if (currentEquipmentId != (int)decoderPanel.Tag)
                {
                    // A value of -1 means no selection. Every method that looks for the active
                    // area tests for a position of 0 or more.
                    decoderPanel.SelectPosition = -1;
                }
                // Every panel is redrawn, including the clicked one, so the old and new selection
                // highlights both update.
                decoderPanel.UpdateDispInfo();
            }

            // コントロールの表示状態を決定
            DispHddPanel();

            // Refresh repaints at once instead of waiting for later paint messages.
            this.Refresh();

            // フォーカス移動
            this.ActiveControl = this.pnlDecoderArea;
        }

        /// <summary>
        /// Audio制御クリックイベント
        /// </summary>
        private void lblAudioOn_Click(object sender, EventArgs e)
        {
            //ログ出力
            APLog.Print("DecoderForm", APLog.LogLevel.Method, "StartAudio() Start");

            // Both the Audio On label and its picture are wired here. Only the first panel in
            // dictionary order with a selection is acted on.
            bool ret = false;

            // If no panel is selected, the loop finds nothing and the click only writes the two
            // log lines.
            foreach (DecoderPanel decoderPanel in _decoderPanelDictionary.Values)
            {
                // A position of 0 or more marks the panel as the target of the command.
                if (decoderPanel.SelectPosition >= 0)
                {
                    // StartAudio takes no position argument, while StopAudio is given the selected
                    // position.
                    ret = decoderPanel.StartAudio();
                    // A false return counts as a decoder control failure.
                    if (!ret)
                    {
                        // The failure is logged with the panel's equipment and camera ids.
                        LogInfo logInfo = new LogInfo();
                        // The time is taken as GMT together with its summer-time flag and time
                        // zone, which AddNetworkErrorLog stores alongside the log key.
                        AsDateTime currentTime = AsDateTime.FromNow();
                        // The log key is also the resource name of the message shown below.
                        logInfo.AddNetworkErrorLog(currentTime.Gmt, "NW_LOG_DECODER_CONTROL_ERR", decoderPanel.EquipmentId, decoderPanel.CameraId, currentTime.Summertime, currentTime.TimeZone);
                        // The LogInfo is disposed as soon as the one entry is written.
                        logInfo.Dispose();
                        // The reference is cleared after disposal.
                        logInfo = null;
                        // The text comes from the log resources rather than the main ones, and the
                        // message uses a warning icon. StartLive and StartPlay use an error icon
                        // for their failures.
                        MessageBox.Show(_logRM.GetString("NW_LOG_DECODER_CONTROL_ERR"), _mainRM.GetString("MF_MSG_DECODER_CONTROL_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
                    }
                    // The loop stops after the first selected panel, whether or not the call
                    // succeeded.
                    break;
                }
            }
            //ログ出力
            APLog.Print("DecoderForm", APLog.LogLevel.Method, "StartAudio() End");
        }

        /// <summary>
        /// Handles both the Audio Off label and its picture. It mirrors lblAudioOn_Click but calls
        /// StopAudio.
        /// </summary>
        private void lblAudioOff_Click(object sender, EventArgs e)
        {
            //ログ出力
            APLog.Print("DecoderForm", APLog.LogLevel.Method, "StopAudio() Start");

            // The result is only read to decide whether to log and warn.
            bool ret = false;

            // The same first-selected-panel search as the audio-on handler is used here.
            foreach (DecoderPanel decoderPanel in _decoderPanelDictionary.Values)
            {
                // A position of 0 or more marks the panel as the target.
                if (decoderPanel.SelectPosition >= 0)
                {
                    // The selected position tells the panel which area to stop audio on.
                    ret = decoderPanel.StopAudio(decoderPanel.SelectPosition);
                    // A false return takes the same log and warning path as the audio-on handler.
                    if (!ret)
                    {
                        // The log entry is written the same way as in the audio-on handler.
                        LogInfo logInfo = new LogInfo();
                        // The current time supplies the GMT, summer-time and time-zone values for
                        // the log entry.
                        AsDateTime currentTime = AsDateTime.FromNow();
                        // The panel's equipment and camera ids identify the failed target.
                        logInfo.AddNetworkErrorLog(currentTime.Gmt, "NW_LOG_DECODER_CONTROL_ERR", decoderPanel.EquipmentId, decoderPanel.CameraId, currentTime.Summertime, currentTime.TimeZone);
                        // The LogInfo is disposed as soon as the entry is written.
                        logInfo.Dispose();
                        // The reference is cleared after disposal.
                        logInfo = null;
                        // The warning uses the same message and title as the audio-on failure.
                        MessageBox.Show(_logRM.GetString("NW_LOG_DECODER_CONTROL_ERR"), _mainRM.GetString("MF_MSG_DECODER_CONTROL_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
                    }

                    // Only one panel is handled per click.
                    break;
                }
            }
            //ログ出力
            APLog.Print("DecoderForm", APLog.LogLevel.Method, "StopAudio() End");
        }


        #endregion


        #region メソッド

        /// <summary>
        /// 機器ツリー構築
        /// </summary>
        private void SetEquipmentTree()
        {
            //ログ出力
            APLog.Print("DecoderForm", APLog.LogLevel.Method, "SetEquipmentTree()");

            //ツリークリア
            this.tvwDecoderEquipmentUnit.Nodes.Clear();

            // The equipment-info command comes from the permission controller by name. When its
            // status is not OK, the tree stays empty and no decoder panels are created.
            CommandInfo queryCommand;
            // The out parameter receives the CommandInfo whose status is tested next.
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out queryCommand);
            // Every later step in this method depends on this check passing.
            if (queryCommand.CommandStatus == CommandStatus.OK)
            {
                //機器情報の取得
                IEquipmentInfo equipmentInfo = (IEquipmentInfo)queryCommand.Command;

                // The collection created here is replaced by the out argument of GetEquipmentList.
                Collection<EquipmentModel> allEquipmentModel = new Collection<EquipmentModel>();
                // A return value of 0 means success. Any other value leaves the tree empty.
                int ret = equipmentInfo.GetEquipmentList(out allEquipmentModel);
                // The loop below runs only when the list was read successfully.
                if (ret == 0)
                {
                    // 機器数分繰り返し
                    foreach (EquipmentModel equipmentModel in allEquipmentModel)
                    {
                        // Equipment of types 4 and 5 is skipped entirely. It gets no node, no
                        // panel and no camera lookup.
                        if (equipmentModel.EquipmentType != 4 && equipmentModel.EquipmentType != 5)
                        {                            
                            // Permission is checked per equipment with category 0. Cameras are
                            // checked later with category 1.
                            if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(0, equipmentModel.EquipmentId))
                            {
                                // 機器ノードを生成
                                DecoderTreeNode equipmentNode = new DecoderTreeNode();
                                
                                // Types 0 and 2 become top-level nodes that hold their cameras as
                                // children. GetEquipmentInfoRecoder and GetEquipmentInfoEncoder
                                // search exactly those children.
                                if (equipmentModel.EquipmentType == 0 || equipmentModel.EquipmentType == 2)
                                {
                                    // The node text is the equipment name, and the same name is
                                    // kept in EquipmentName for the DecoderInfo copies.
                                    equipmentNode.Text = equipmentModel.EquipmentName;
                                    // EquipmentName is copied into DecoderInfo when this node is
                                    // looked up.
                                    equipmentNode.EquipmentName = equipmentModel.EquipmentName;
                                    // The equipment id is what SetHealthCheckNgIcon matches
                                    // against.
                                    equipmentNode.EquipmentId = equipmentModel.EquipmentId;
                                    // The equipment type is what the GetEquipmentInfo* searches
                                    // test.
                                    equipmentNode.EquipmentType = equipmentModel.EquipmentType;

                                    // Simple viewerではHD300/NV200/ASR500/VIカメラはデコードしない
                                    string ICONTYPE_Key = "IconType";
                                    // The icon type is looked up by key with a null default.
                                    string iconType = EquipmentManager.Instance.GetInfo(equipmentModel.EquipmentId, ICONTYPE_Key, null);
                                    // For the four listed icon types, continue skips the whole
                                    // rest of this equipment. Its node and its camera loop below
                                    // are both dropped, so none of its cameras appear in the tree.
                                    if (iconType == "HD300" || iconType == "NV200" || iconType == "ASR500" || iconType == "VI")
                                    {
                                        // Moving straight to the next equipment also skips the
                                        // camera query further down for this one.
                                        continue;
                                    }

                                    // The icon index comes from the equipment, not from any
                                    // camera.
                                    int recIndex = IconManager.SerchEquipmentIconType(equipmentModel.EquipmentId);

                                    // ImageIndex and SelectedImageIndex are set to the same value
                                    // so the icon does not change when the node is selected.
                                    equipmentNode.ImageIndex = recIndex;
                                    // The selected icon matches the normal one.
                                    equipmentNode.SelectedImageIndex = recIndex;

                                    // The node is added before its camera children exist. The
                                    // children are attached to this same object further down and
                                    // appear under it in the tree.
                                    this.tvwDecoderEquipmentUnit.Nodes.Add(equipmentNode);
                                }
                                else
                                {
                                    //4ストリームモード=サイマルの場合は「CroppingModeFunction対応装置」以外はデコードしない
                                    if (equipmentModel.EquipmentType == 1 && equipmentModel.FourStreamMode == 1)
                                    {
                                        // Only four-stream equipment in mode 1 reaches this
                                        // branch, and its node gets ids but no Text yet. Types 1
                                        // in other modes and type 3 get no top-level node here.
                                        equipmentNode.EquipmentName = equipmentModel.EquipmentName;
                                        // The id is stored even if the node is never added.
                                        equipmentNode.EquipmentId = equipmentModel.EquipmentId;
                                        // The type is stored for the later searches.
                                        equipmentNode.EquipmentType = equipmentModel.EquipmentType;


                                        // 配信カメラ情報取得処理
                                        CommandInfo cameraCommand;
                                        // The camera-info command is queried separately for this
                                        // equipment.
                                        PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out cameraCommand);
                                        // A null CommandInfo leaves this equipment node unadded.
                                        if (cameraCommand != null)
                                        {
                                            // Only an OK status lets the camera list be read.
                                            if (cameraCommand.CommandStatus == CommandStatus.OK)
                                            {
                                                // 配信カメラ情報取得
                                                ICameraInfo cameraInfo = (ICameraInfo)cameraCommand.Command;
                                                // The collection created here is replaced by the out
                                                // argument of GetCameraList.
                                                Collection<CameraModel> targetAllCameraModel = new Collection<CameraModel>();
                                                // The return value is written into the outer ret
                                                // variable, which the later camera query reuses.
                                                ret = cameraInfo.GetCameraList(equipmentModel.EquipmentId, out targetAllCameraModel);
                                                // A return value of 0 means the list was read.
                                                if (ret == 0)
                                                {
                                                    // 一件のみ取得される
                                                    foreach (CameraModel cameraModel in targetAllCameraModel)
                                                    {
                                                        //カメラリソースIDと8chモード対応カメラかどうかの判定
                                                        if (cameraModel.StreamType != 2
                                                                || CapabilityInfoCommon.CheckCroppingModeFunction(cameraModel.DispCatalogName, cameraModel.VersionNo) == false)
                                                        {
                                                            // Only the first camera is examined. If it is not
                                                            // stream type 2 or lacks the cropping-mode function,
                                                            // the node is never added.
                                                            break;
                                                        }

                                                        //機器の表示名
                                                        equipmentNode.Text = cameraModel.FourStreamChName;

                                                        //カメラアイコン切り替え
                                                        int index = IconManager.SerchCameraIconType(cameraModel.PanTiltType);
                                                        // The node takes the camera's icon, chosen by
                                                        // pan/tilt type, instead of an equipment icon.
                                                        equipmentNode.ImageIndex = index;
                                                        // The selected icon matches the normal one.
                                                        equipmentNode.SelectedImageIndex = index;

                                                        // The node text was set just above from the camera's
                                                        // four-stream channel name.
                                                        this.tvwDecoderEquipmentUnit.Nodes.Add(equipmentNode);
                                                        // The break ends the loop after the first camera.
                                                        break;

                                                    }
                                                }
                                            }

                                        }

                                    }

                                }

                                // 配信カメラ情報取得処理
                                CommandInfo cameraCommand2;
                                // Every permitted equipment that was not skipped earlier reaches
                                // this second camera query, whatever its type.
                                PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out cameraCommand2);

                                // A status other than OK skips both the panel creation and the
                                // camera nodes for this equipment.
                                if (cameraCommand2.CommandStatus == CommandStatus.OK)
                                {
                                    // 配信カメラ情報取得
                                    ICameraInfo cameraInfo = (ICameraInfo)cameraCommand2.Command;
                                    // The collection created here is replaced by the out argument
                                    // of GetCameraList.
                                    Collection<CameraModel> targetAllCameraModel = new Collection<CameraModel>();
                                    // A return value of 0 is needed before any panel or camera
                                    // node is built.
                                    ret = cameraInfo.GetCameraList(equipmentModel.EquipmentId, out targetAllCameraModel);
                                    // The branches below run only when the list was read.
                                    if (ret == 0)
                                    {
                                        // Type 3 equipment becomes a decoder panel instead of tree
                                        // nodes.
                                        if (equipmentModel.EquipmentType == 3)
                                        {
                                            // DecoderPanel 作成
                                            DecoderPanel decode = new DecoderPanel();
                                            // The panel is keyed by this id in
                                            // _decoderPanelDictionary.
                                            decode.EquipmentId = equipmentModel.EquipmentId;
                                            // The panel's camera id is taken from the first camera
                                            // returned for the decoder.
                                            decode.CameraId = targetAllCameraModel[0].CameraId;
                                            // The decoder name is given to the panel.
                                            decode.DecoderName = equipmentModel.EquipmentName;
                                            // The Tag holds the boxed equipment id, which
                                            // decorderControlUC_AreaSelected reads to find the
                                            // clicked panel.
                                            decode.Tag = equipmentModel.EquipmentId;
                                            // Subscribing here lets a click in any panel reset the
                                            // other panels' selections.
                                            decode.AreaSelected += new System.EventHandler(this.decorderControlUC_AreaSelected);
                                            // A second decoder with the same id would make
                                            // Dictionary.Add throw.
                                            _decoderPanelDictionary.Add(equipmentModel.EquipmentId, decode);

                                            // デコーダ画面構成取得
                                            DecoderControlData decoderControlData = decode.GetStatus();

                                            // GetStatus asks the decoder for its current screen
                                            // layout. The result decides whether the areas are
                                            // filled from the decoder or the panel falls back to
                                            // one area.
                                            if (decoderControlData.Result == DecoderControlResult.Succeed)
                                            {
                                                // The screen value is cast to AreaModeType.
                                                // InitialPosition later uses that enum's integer
                                                // value as the limit for a valid position.
                                                decode.AreaMode = (DecoderAreaUC.AreaModeType)decoderControlData.Screen;
                                                // The decoder numbers its areas 1 to 6. They are
                                                // stored 0-based, so decoder area 1 becomes panel
                                                // area 0.
                                                for (int areaNo = 1; areaNo <= 6; areaNo++)
                                                {
                                                    // Each area's information is read from the status
                                                    // data.
                                                    DecoderControlAreaItem areaItem = decoderControlData.GetAreaInfo(areaNo);
                                                    // A null area item leaves that panel area with no
                                                    // information set.
                                                    if (areaItem != null)
                                                    {
                                                        // The area's address and title are matched against
                                                        // tree nodes already built. Equipment that comes
                                                        // later in the list is not yet in the tree at this
                                                        // point.
                                                        DecoderAreaUC.DecoderInfo info = GetEquipmentInfo(areaItem.Address, areaItem.Title, areaItem.ModelType, areaItem.State, areaItem.Sequence);
                                                        // The decoder's area number is shifted to a 0-based
                                                        // index.
                                                        decode.SetAreaInfo(areaNo - 1, info);
                                                    }
                                                }
                                                // The title is drawn once all areas are set.
                                                decode.DispDecoderTitle();
                                            }
                                            else
                                            {
                                                // A failed status query still produces a panel,
                                                // shown as a single area.
                                                decode.AreaMode = DecoderAreaUC.AreaModeType.OneMode;
                                            }

                                            // The panel is redrawn after its mode and areas are
                                            // set.
                                            decode.UpdateDispInfo();

                                            // 左上机器確認
                                            if (_topLeftEquipmentId == 0)
                                            {
                                                // The first decoder panel built is remembered.
                                                // InitialPosition falls back to it when the
                                                // requested equipment has no panel.
                                                _topLeftEquipmentId = equipmentModel.EquipmentId;
                                            }
                                        }
                                        else
                                        {
                                            // Cameras of non-decoder equipment become tree nodes,
                                            // subject to the checks below.
                                            foreach (CameraModel cameraModel in targetAllCameraModel)
                                            {
                                                //NetworkMIC装置＆権限を保持しているかどうかの判定
                                                if (!Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic.MicInfoManager.Instance.CheckNetworkMic(cameraModel.CatalogName,
                                                    cameraModel.VersionNo) && PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, cameraModel.CameraId))
                                                {
                                                    //リソースフラグと8chモード対応カメラかどうかの判定
                                                    if (cameraModel.FourStreamMode == 0
                                                        || CapabilityInfoCommon.CheckCroppingModeFunction(cameraModel.DispCatalogName, cameraModel.VersionNo))
                                                    {
                                                        // カメラリソースノードを生成
                                                        DecoderTreeNode cameraResourceNode = new DecoderTreeNode();


                                                        // The display text starts as the camera name. Some
                                                        // four-stream cases replace it below.
                                                        cameraResourceNode.Text = cameraModel.CameraName;
                                                        // The camera name is what the GetEquipmentInfo*
                                                        // searches compare with the decoder's area title.
                                                        cameraResourceNode.CameraName = cameraModel.CameraName;
                                                        // A non-zero CameraId makes the node eligible for
                                                        // StartLive.
                                                        cameraResourceNode.CameraId = cameraModel.CameraId;
                                                        // The camera's channel id is stored for DecoderInfo.
                                                        cameraResourceNode.CameraCh = cameraModel.ChannelId;



                                                        // This value is replaced two lines below by the
                                                        // equipment model's id, so the node ends up with the
                                                        // owning equipment's id.
                                                        cameraResourceNode.EquipmentId = cameraModel.EquipmentId;
                                                        // The equipment name is stored for DecoderInfo.
                                                        cameraResourceNode.EquipmentName = equipmentModel.EquipmentName;
                                                        // This assignment is the one that lasts.
                                                        cameraResourceNode.EquipmentId = equipmentModel.EquipmentId;
                                                        // The equipment type is stored for the searches and
                                                        // for DispHddPanel.
                                                        cameraResourceNode.EquipmentType = equipmentModel.EquipmentType;


                                                        // The camera address is what GetEquipmentInfoRecoder
                                                        // compares when ipType is 1.
                                                        cameraResourceNode.CameraIpAddress = cameraModel.IPAddress;
                                                        // The camera's HTTP port is stored.
                                                        cameraResourceNode.CameraPort = cameraModel.HttpPortNo;
                                                        // The camera login id is copied into DecoderInfo
                                                        // later.
                                                        cameraResourceNode.CameraLoginId = cameraModel.CameraLogId;
                                                        // The camera login password is copied into
                                                        // DecoderInfo later.
                                                        cameraResourceNode.CameraLoginPassword = cameraModel.CameraLogPass;
                                                        // The stored catalog name is the one returned by
                                                        // NameChangeManager, not the raw display catalog
                                                        // name.
                                                        cameraResourceNode.CameraDispCatalogName = NameChangeManager.Instance.GetAfterName(cameraModel.DispCatalogName);
                                                        //↑自動補正データは切り替えロジック組み込み(カタログ名の代用)
                                                        cameraResourceNode.CameraCompressType = cameraModel.FtpPortNo;
                                                        // 機器のプロパティ
                                                        cameraResourceNode.EquipmentIpAddress = equipmentModel.IPAddress;
                                                        // The equipment's HTTP port is stored.
                                                        cameraResourceNode.EquipmentPort = equipmentModel.HttpPortNo;
                                                        // The equipment login id is stored.
                                                        cameraResourceNode.EquipmentLoginId = equipmentModel.EquipmentLoginId;
                                                        // The equipment login password is stored.
                                                        cameraResourceNode.EquipmentLoginPassword = equipmentModel.EquipmentLoginPass;

                                                        // EquipmentCompressType takes the camera's
                                                        // CompressType, while CameraCompressType on the line
                                                        // above takes the camera's FtpPortNo field.
                                                        // DecoderInfo receives both as they are.
                                                        cameraResourceNode.EquipmentCompressType = cameraModel.CompressType;
                                                        // The encoder channel id is stored. The four-stream
                                                        // cases below test it against 1.
                                                        cameraResourceNode.EncoderCh = cameraModel.EncChannelId;
                                                        // The get target is copied into DecoderInfo.
                                                        cameraResourceNode.GetTarget = cameraModel.GetTarget;

                                                        // カメラアイコン切り替え
                                                        int camIndex = IconManager.SerchCameraIconType(cameraModel.PanTiltType);
                                                        // The camera icon is chosen by pan/tilt type.
                                                        cameraResourceNode.ImageIndex = camIndex;
                                                        // The selected icon matches the normal one.
                                                        cameraResourceNode.SelectedImageIndex = camIndex;

                                                        // For type 1 equipment, every switch case ends in
                                                        // continue or throw, so these cameras never reach
                                                        // the child-add below. Only types 0 and 2 put
                                                        // cameras under their equipment node.
                                                        if (equipmentModel.EquipmentType == 1)
                                                        {
                                                            //機器の4ストリームモードが通常モードの場合は配下ノードを作らない
                                                            //サイマルモードの場合は機器の3ストリーム目をそのまま単一表示する
                                                            //8chモードの場合は機器の4ストリーム目をそのまま単一表示する
                                                            switch (equipmentModel.FourStreamMode)
                                                            {
                                                                // In mode 0, each camera becomes its own top-level
                                                                // node. This continue moves on to the next camera in
                                                                // the foreach loop.
                                                                case 0:
                                                                    //機器のストリームタイプによるツリーノードの設定

                                                                    //通常モード
                                                                    this.tvwDecoderEquipmentUnit.Nodes.Add(cameraResourceNode);

                                                                    //switch文を抜けて次のカメラリソースノードへ
                                                                    continue;
                                                                // In mode 1, a stream type 2 camera goes under the
                                                                // equipment node with the equipment's icon, but that
                                                                // node appears in the tree only if it was added
                                                                // earlier. An encoder channel 1 camera becomes a
                                                                // top-level node named by its four-stream channel
                                                                // name, and all other cameras are dropped.
                                                                case 1:
                                                                    //サイマルモード
                                                                    if (cameraModel.StreamType == 2)
                                                                    {
                                                                        // The name is reset to the camera name for the child
                                                                        // node.
                                                                        cameraResourceNode.Text = cameraModel.CameraName;


                                                                        //カメラアイコンを配下にすべて表示する
                                                                        int recIndex = IconManager.SerchEquipmentIconType(equipmentModel.EquipmentId);

                                                                        // The child takes the equipment icon instead of the
                                                                        // camera icon set earlier.
                                                                        cameraResourceNode.ImageIndex = recIndex;
                                                                        // The selected icon matches the normal one.
                                                                        cameraResourceNode.SelectedImageIndex = recIndex;

                                                                        // The child is attached to the equipment node
                                                                        // created for this equipment.
                                                                        equipmentNode.Nodes.Add(cameraResourceNode);

                                                                        //switch文を抜けて次のカメラリソースノードへ
                                                                        continue;
                                                                    }
                                                                    else if (cameraModel.EncChannelId == 1)
                                                                    {
                                                                        //機器の表示名
                                                                        cameraResourceNode.Text = cameraModel.FourStreamChName;

                                                                        //カメラ表示名
                                                                        cameraResourceNode.CameraName = cameraModel.FourStreamChName;

                                                                        // This camera is shown at the top level, where
                                                                        // GetEquipmentInfoCamera searches type 1 nodes.
                                                                        this.tvwDecoderEquipmentUnit.Nodes.Add(cameraResourceNode);
                                                                    }
                                                                    //switch文を抜けて次のカメラリソースノードへ
                                                                    continue;
                                                                // In mode 2, only the encoder channel 1 camera is
                                                                // shown, as a top-level node. Other channels are
                                                                // dropped.
                                                                case 2:
                                                                    //8chモード
                                                                    if (cameraModel.EncChannelId == 1)
                                                                    {
                                                                        // The node keeps the camera name and the camera
                                                                        // icon.
                                                                        this.tvwDecoderEquipmentUnit.Nodes.Add(cameraResourceNode);
                                                                    }
                                                                    //switch文を抜けて次のカメラリソースノードへ
                                                                    continue;
                                                                // Any other four-stream mode value ends up in the
                                                                // throw below.
                                                                default:
                                                                    // The exception leaves SetEquipmentTree and, through
                                                                    // DecoderForm_Load, the form's load.
                                                                    throw new Exception("4ストリームモードエラー");

                                                            }
                                                        }

                                                        // 上記以外は機器ノードの配下に追加
                                                        equipmentNode.Nodes.Add(cameraResourceNode);

                                                    }

                                                }
                                            }
                                        }
                                    }
                                }


                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// 引くタンノードから次表示用情報（DeccoderAreaUC.DecorderInfo）を取得する。
        /// IPアドレスのみ機器情報をID番号から取得する。
        /// </summary>
        private DecoderAreaUC.DecoderInfo GetEquipmentInfo(string ipAddress, string title, string modelType, string state, string sequence)
        {
            // The inputs are logged so the decoder's reported values can be checked when an area
            // shows as unknown.
            APLog.Print("DecoderForm", APLog.LogLevel.Method, "GetEquipmentInfo() ip=" + ipAddress + ", title=" + title + ", modelType=" + modelType
                + ", state=" + state + ", sequence=" + sequence);

            // A default DecoderInfo with cameraID 0 stands for "no match" throughout these
            // lookups.
            DecoderAreaUC.DecoderInfo info = new DecoderAreaUC.DecoderInfo();
            // A lookup happens only when sequence is the literal "NULL" and both title and address
            // are present.
            if (sequence == "NULL" && !String.IsNullOrEmpty(title) && !String.IsNullOrEmpty(ipAddress))
            {
                // The model type picks which part of the tree is searched. Any other value leaves
                // info at its default.
                switch (modelType)
                {
                    // A CAMERA area is first searched among top-level camera nodes.
                    case "CAMERA":
                        // GetEquipmentInfoCamera matches on the equipment address and the camera
                        // name.
                        info = GetEquipmentInfoCamera(ipAddress, title, state);
                        // With no top-level match, the cameras under recorders are tried, matched
                        // by camera address.
                        if (info.cameraID == 0)
                        {
                            // An ipType of 1 compares camera addresses.
                            info = GetEquipmentInfoRecoder(1, ipAddress, title, state);
                        }
                        // The CAMERA case ends here.
                        break;
                    // A RECORDER area searches recorder children only.
                    case "RECORDER":
                        // An ipType of 0 compares the recorder's own address with the reported
                        // one.
                        info = GetEquipmentInfoRecoder(0, ipAddress, title, state);
                        // The RECORDER case ends here.
                        break;
                    // An ENCODER area is searched under encoder nodes first.
                    case "ENCODER":
                        // GetEquipmentInfoEncoder matches the encoder's address and the camera
                        // name.
                        info = GetEquipmentInfoEncoder(ipAddress, title, state);
                        // With no encoder match, the search falls back to camera addresses under
                        // recorders.
                        if (info.cameraID == 0)
                        {
                            // An ipType of 1 compares camera addresses.
                            info = GetEquipmentInfoRecoder(1, ipAddress, title, state);
                        }
                        // The ENCODER case ends here.
                        break;
                }
            }

            // A cameraID still at 0 means no search ran or none matched.
            if (0 == info.cameraID)
            {
                // An area in sequence mode gets a placeholder named "Sequence", whatever its title
                // and address.
                if (sequence != "NULL")
                {
                    // The log line records that the area is in sequence mode.
                    APLog.Print("DecoderForm", APLog.LogLevel.Method, "GetEquipmentInfo() シーケンス中");
                    // A fresh DecoderInfo is created so that only the placeholder name is set.
                    info = new DecoderAreaUC.DecoderInfo();
                    // cameraID stays 0, so DispHddPanel hides both the playback and the audio
                    // controls for this area.
                    info.cameraName = "Sequence";
                }
                else if (!String.IsNullOrEmpty(ipAddress) || !String.IsNullOrEmpty(title))
                {
                    // An area that names something not found in the tree shows "Unknown Camera".
                    // An area with neither title nor address is returned as the empty default.
                    APLog.Print("DecoderForm", APLog.LogLevel.Method, "GetEquipmentInfo() 不明なカメラ");
                    // A fresh DecoderInfo is created for the placeholder.
                    info = new DecoderAreaUC.DecoderInfo();
                    // cameraID stays 0 here as well.
                    info.cameraName = "Unknown Camera";
                }
            }
            // The caller stores this info in the panel with SetAreaInfo.
            return info;
        }

        /// <summary>
        /// 記録機器/カメラツリーから該当のない時カメラツリーを検索
        /// </summary>
        private DecoderAreaUC.DecoderInfo GetEquipmentInfoRecoder(int ipType, string ipAddress, string title, string state)
        {
            // The result stays at its default with cameraID 0 when nothing matches.
            DecoderAreaUC.DecoderInfo info = new DecoderAreaUC.DecoderInfo();
            // Only the top level is scanned here, and recorder nodes are entered below.
            foreach (TreeNode tmpNode in this.tvwDecoderEquipmentUnit.Nodes)
            {
                // Every node in this tree is a DecoderTreeNode.
                DecoderTreeNode node = (DecoderTreeNode)tmpNode;
                // Only type 0 equipment nodes are searched.
                if (node.EquipmentType == 0)
                {
                    // The children of a recorder node are its camera nodes.
                    foreach (TreeNode camNode in node.Nodes)
                    {
                        // Each child is cast to DecoderTreeNode.
                        DecoderTreeNode camNodeTag = (DecoderTreeNode)camNode;
                        // The address to compare depends on ipType.
                        string ip;
                        // An ipType of 0 compares the recorder's address. 1 compares the camera's
                        // address.
                        if (ipType == 0)
                        {
                            // Every child under a recorder carries that recorder's address.
                            ip = camNodeTag.EquipmentIpAddress;
                        }
                        else
                        {
                            // The camera's own address is used for the fallback searches.
                            ip = camNodeTag.CameraIpAddress;
                        }
                        // The stored address goes through ConvertHostNameToIpAddress, so a host
                        // name kept in the tree can equal a numeric address reported by the
                        // decoder. The search does not stop at a match, so the last matching node
                        // wins.
                        if (ipAddress == ConvertHostNameToIpAddress(ip) && camNodeTag.CameraName == title)
                        {
                            // The matched node's fields are copied into the info returned to
                            // GetEquipmentInfo.
                            info.getTarget = camNodeTag.GetTarget;
                            // A non-zero cameraID tells GetEquipmentInfo the search succeeded.
                            info.cameraID = camNodeTag.CameraId;
                            info.cameraCH = camNodeTag.CameraCh;
                            info.cameraCompressType = camNodeTag.CameraCompressType;
                            info.cameraPort = camNodeTag.CameraPort;
                            info.cameraCatalogName = camNodeTag.CameraDispCatalogName;
                            info.cameraName = camNodeTag.CameraName;
                            info.cameraIpAddress = camNodeTag.CameraIpAddress;
                            info.cameraLoginId = camNodeTag.CameraLoginId;
                            info.cameraLoginPassword = camNodeTag.CameraLoginPassword;
                            info.equipmentType = camNodeTag.EquipmentType;
                            info.equipmentID = camNodeTag.EquipmentId;
                            info.equipmentPort = camNodeTag.EquipmentPort;
                            info.equipmentIpAddress = camNodeTag.EquipmentIpAddress;
                            info.equipmentLoginId = camNodeTag.EquipmentLoginId;
                            info.equipmentLoginPassword = camNodeTag.EquipmentLoginPassword;
                            info.equipmentName = camNodeTag.EquipmentName;
                            info.equipmentCompressType = camNodeTag.EquipmentCompressType;
                            info.encoderCH = camNodeTag.EncoderCh;
                            // The image index is copied so the area can show the node's icon.
                            info.imageIndex = camNodeTag.ImageIndex;
                            // Only the exact text "LIVE" maps to Live. Every other state string is
                            // treated as playback.
                            if (state == "LIVE")
                            {
                                // The area's state becomes Live.
                                info.state = DecoderAreaUC.State.Live;
                            }
                            else
                            {
                                // The area's state becomes Play.
                                info.state = DecoderAreaUC.State.Play;
                            }
                        }
                    }
                }
            }
            // The default info is returned when no node matched.
            return info;
        }

        /// <summary>
        /// カメラツリーを検索
        /// </summary>
        private DecoderAreaUC.DecoderInfo GetEquipmentInfoCamera(string ipAddress, string title, string state)
        {
            // cameraID 0 in the returned info means no match.
            DecoderAreaUC.DecoderInfo info = new DecoderAreaUC.DecoderInfo();
            // Only top-level nodes are scanned. Type 1 cameras are placed there by the four-stream
            // cases in SetEquipmentTree.
            foreach (TreeNode tmpNode in this.tvwDecoderEquipmentUnit.Nodes)
            {
                // Each top-level node is cast to DecoderTreeNode.
                DecoderTreeNode camNodeTag = (DecoderTreeNode)tmpNode;
                // The equipment address is compared, not the camera's own address, and the camera
                // name must equal the area title.
                if (camNodeTag.EquipmentType == 1 && ipAddress == ConvertHostNameToIpAddress(camNodeTag.EquipmentIpAddress) && camNodeTag.CameraName == title)
                {
                    // livectrl用
                    info.getTarget = camNodeTag.GetTarget;
                    // A non-zero cameraID marks the match.
                    info.cameraID = camNodeTag.CameraId;
                    info.cameraCH = camNodeTag.CameraCh;
                    info.cameraCompressType = camNodeTag.CameraCompressType;
                    info.cameraPort = camNodeTag.CameraPort;
                    info.cameraCatalogName = camNodeTag.CameraDispCatalogName;
                    info.cameraName = camNodeTag.CameraName;
                    info.cameraIpAddress = camNodeTag.CameraIpAddress;
                    info.cameraLoginId = camNodeTag.CameraLoginId;
                    info.cameraLoginPassword = camNodeTag.CameraLoginPassword;
                    info.equipmentType = camNodeTag.EquipmentType;
                    info.equipmentID = camNodeTag.EquipmentId;
                    info.equipmentPort = camNodeTag.EquipmentPort;
                    info.equipmentIpAddress = camNodeTag.EquipmentIpAddress;
                    info.equipmentLoginId = camNodeTag.EquipmentLoginId;
                    info.equipmentLoginPassword = camNodeTag.EquipmentLoginPassword;
                    info.equipmentName = camNodeTag.EquipmentName;
                    info.equipmentCompressType = camNodeTag.EquipmentCompressType;
                    info.encoderCH = camNodeTag.EncoderCh;
                    // The image index is copied for the area's icon.
                    info.imageIndex = camNodeTag.ImageIndex;
                    // The exact text "LIVE" gives Live, and anything else gives Play.
                    if (state == "LIVE")
                    {
                        // The area's state becomes Live.
                        info.state = DecoderAreaUC.State.Live;
                    }
                    else
                    {
                        // The area's state becomes Play.
                        info.state = DecoderAreaUC.State.Play;
                    }
                }
            }
            // When several nodes match, the last one wins.
            return info;
        }

        /// <summary>
        /// エンコーダを検索
        /// </summary>
        private DecoderAreaUC.DecoderInfo GetEquipmentInfoEncoder(string ipAddress, string title, string state)
        {
            // cameraID 0 in the returned info means no match.
            DecoderAreaUC.DecoderInfo info = new DecoderAreaUC.DecoderInfo();
            // Encoder nodes are found at the top level, and their children are searched.
            foreach (TreeNode tmpNode in this.tvwDecoderEquipmentUnit.Nodes)
            {
                // Each top-level node is cast to DecoderTreeNode.
                DecoderTreeNode node = (DecoderTreeNode)tmpNode;
                // Only type 2 nodes are searched.
                if (node.EquipmentType == 2)
                {
                    // Each child of an encoder node is a camera node.
                    foreach (TreeNode camNode in node.Nodes)
                    {
                        // Each child is cast to DecoderTreeNode.
                        DecoderTreeNode camNodeTag = (DecoderTreeNode)camNode;
                        // The encoder's address, resolved through ConvertHostNameToIpAddress, must
                        // match, and so must the camera name.
                        if (ipAddress == ConvertHostNameToIpAddress(camNodeTag.EquipmentIpAddress) && title == camNodeTag.CameraName)
                        {
                            info.getTarget = camNodeTag.GetTarget;
                            // A non-zero cameraID marks the match.
                            info.cameraID = camNodeTag.CameraId;
                            info.cameraCH = camNodeTag.CameraCh;
                            info.cameraCompressType = camNodeTag.CameraCompressType;
                            info.cameraPort = camNodeTag.CameraPort;
                            info.cameraCatalogName = camNodeTag.CameraDispCatalogName;
                            info.cameraName = camNodeTag.CameraName;
                            info.cameraIpAddress = camNodeTag.CameraIpAddress;
                            info.cameraLoginId = camNodeTag.CameraLoginId;
                            info.cameraLoginPassword = camNodeTag.CameraLoginPassword;
                            info.equipmentType = camNodeTag.EquipmentType;
                            info.equipmentID = camNodeTag.EquipmentId;
                            info.equipmentPort = camNodeTag.EquipmentPort;
                            info.equipmentIpAddress = camNodeTag.EquipmentIpAddress;
                            info.equipmentLoginId = camNodeTag.EquipmentLoginId;
                            info.equipmentLoginPassword = camNodeTag.EquipmentLoginPassword;
                            info.equipmentName = camNodeTag.EquipmentName;
                            info.equipmentCompressType = camNodeTag.EquipmentCompressType;
                            info.encoderCH = camNodeTag.EncoderCh;
                            // The image index is copied for the area's icon.
                            info.imageIndex = camNodeTag.ImageIndex;
                            // The exact text "LIVE" gives Live, and anything else gives Play.
                            if (state == "LIVE")
                            {
                                // The area's state becomes Live.
                                info.state = DecoderAreaUC.State.Live;
                            }
                            else
                            {
                                // The area's state becomes Play.
                                info.state = DecoderAreaUC.State.Play;
                            }
                        }
                    }
                }
            }
            // When several children match, the last one wins.
            return info;
        }


        /// <summary>
        /// 開始
        /// </summary>
        /// <param name="node"></param>
        private void StartLive(DecoderTreeNode node)
        {
            // Sends the clicked tree camera as live video to the selected area. On failure it
            // tries to put the area's previous content back.
            APLog.Print("DecoderForm", APLog.LogLevel.Method, "StartLive() Start");

            // ret holds the outcome of the new live request.
            bool ret = false;
            // liveRet stays false unless a restore is attempted and succeeds.
            bool liveRet = false;

            // The DecoderInfo is filled field by field from the node, the same way the
            // GetEquipmentInfo* methods fill it.
            DecoderAreaUC.DecoderInfo decoderinfo = new DecoderAreaUC.DecoderInfo();

            decoderinfo.getTarget = node.GetTarget;
            decoderinfo.cameraID = node.CameraId;
            decoderinfo.cameraCH = node.CameraCh;
            decoderinfo.cameraCompressType = node.CameraCompressType;
            decoderinfo.cameraPort = node.CameraPort;
            decoderinfo.cameraCatalogName = node.CameraDispCatalogName;
            decoderinfo.cameraName = node.CameraName;
            decoderinfo.cameraIpAddress = node.CameraIpAddress;
            decoderinfo.cameraLoginId = node.CameraLoginId;
            decoderinfo.cameraLoginPassword = node.CameraLoginPassword;
            decoderinfo.equipmentType = node.EquipmentType;
            decoderinfo.equipmentID = node.EquipmentId;
            decoderinfo.equipmentPort = node.EquipmentPort;
            decoderinfo.equipmentIpAddress = node.EquipmentIpAddress;
            decoderinfo.equipmentLoginId = node.EquipmentLoginId;
            decoderinfo.equipmentLoginPassword = node.EquipmentLoginPassword;
            decoderinfo.equipmentName = node.EquipmentName;
            decoderinfo.equipmentCompressType = node.EquipmentCompressType;
            decoderinfo.encoderCH = node.EncoderCh;
            decoderinfo.imageIndex = node.ImageIndex;

            // A node sent from the tree always starts in Live state.
            decoderinfo.state = DecoderAreaUC.State.Live;

            // Only the first panel in dictionary order with a selection is used. With none
            // selected, the click has no effect.
            foreach (DecoderPanel decoderPanel in _decoderPanelDictionary.Values)
            {
                // A position of 0 or more marks the target panel.
                if (decoderPanel.SelectPosition >= 0)
                {
                    // The panel sends the new camera to its selected area.
                    ret = decoderPanel.StartLive(decoderinfo);
                    if (ret)
                    {
                        // The new info is recorded only on success, so a failure leaves the
                        // previous area info in place for the restore below.
                        decoderPanel.SelectAreaInfo = decoderinfo;
                    }
                    else
                    {
                        // The previous content is restarted according to its old state: a live
                        // area restarts live, and a playback area restarts playback.
                        switch (decoderPanel.SelectAreaInfo.state)
                        {
                            // An area that was live restarts live.
                            case DecoderAreaUC.State.Live:
                                // The call without arguments restarts the area's previous live
                                // content.
                                liveRet = decoderPanel.StartLive();
                                // The Live case ends here.
                                break;
                            // An area that was in playback restarts with StartPlay.
                            case DecoderAreaUC.State.Play:
                                // The StartPlay command restarts playback of the previous content.
                                liveRet = decoderPanel.StartPlay(DecoderAreaUC.PlayCommand.StartPlay);
                                // The Play case ends here.
                                break;
                            // Any other state makes no attempt, so liveRet stays false and the
                            // area is cleared below.
                            default:
                                // No restore is attempted for other states.
                                break;
                        }

                        // If the restore failed or was never tried, the area is cleared and its
                        // live stream stopped, so it does not keep showing stale content.
                        if (liveRet == false)
                        {
                            // The selected area's content is cleared.
                            decoderPanel.Clear(decoderPanel.SelectPosition);
                            // The selected area's live stream is stopped.
                            decoderPanel.StopLive(decoderPanel.SelectPosition);
                        }
                        // Log登録処理、エラーメッセージ表示
                        LogInfo logInfo = new LogInfo();
                        AsDateTime currentTime = AsDateTime.FromNow();
                        // The failure is logged even when the restore succeeded.
                        logInfo.AddNetworkErrorLog(currentTime.Gmt, "NW_LOG_DECODER_CONTROL_ERR", decoderPanel.EquipmentId, decoderPanel.CameraId, currentTime.Summertime, currentTime.TimeZone);
                        // The LogInfo is disposed right after the entry is written.
                        logInfo.Dispose();
                        // The reference is cleared after disposal.
                        logInfo = null;
                        // The error message is shown even when the restore succeeded.
                        MessageBox.Show(_mainRM.GetString("MF_MSG_DECODER_CONTROL_NG"), _mainRM.GetString("MF_MSG_DECODER_CONTROL_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
                    }
                    // The panel is redrawn after the change or the restore.
                    decoderPanel.UpdateDispInfo();
                    // コントロールの表示状態を決定
                    DispHddPanel();
                    // Only one panel is acted on.
                    break;
                }
            }
            // The end of the method is logged.
            APLog.Print("DecoderForm", APLog.LogLevel.Method, "StartLive() End");
        }

        /// <summary>
        /// IPアドレスをホスト名からIPアドレスに変換する。
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <returns></returns>
        private string ConvertHostNameToIpAddress(string ipAddress)
        {
            // By default the input is returned unchanged, including a null or empty value.
            string toIpAddress = ipAddress;

            // Ipアドレス形式になっているかを判定
            try
            {
                // Empty input skips parsing and name resolution.
                if (!string.IsNullOrEmpty(ipAddress))
                {
                    // The parsed address itself is not used. Only whether parsing succeeds
                    // matters.
                    IPAddress checkIPAddress;

                    // Text that already parses as an IP address is returned as it is. Anything
                    // else is treated as a host name and resolved.
                    if (IPAddress.TryParse(ipAddress, out checkIPAddress).Equals(false))
                    {
                        // IPアドレスの形式でない場合は、ホスト名とみなしIPアドレスに変換する。
                        IPHostEntry ipHostInfo = Dns.GetHostEntry(ipAddress);
                        // The first address the resolver returns is used. For a name with several
                        // addresses, comparisons succeed only if the decoder reported that same
                        // one.
                        IPAddress ipAddress1 = ipHostInfo.AddressList[0];
                        // The resolved address is returned in its string form.
                        toIpAddress = ipAddress1.ToString();
                    }
                }
            }
            catch (Exception)
            {
                // Any failure, such as an unknown host or an empty address list, gives null. A
                // null result never equals the non-empty address passed by GetEquipmentInfo, so
                // that node does not match.
                toIpAddress = null;
            }

            // The caller compares this string with the address the decoder reported.
            return toIpAddress;
        }

        /// <summary>
        /// ヘルスチェック結果NG機器のアイコン表示状態設定
        /// </summary>
        private void SetHealthCheckNgIcon()
        {
            // A null collection means nothing is marked.
            if (_healthCheckNgEquipmentIdCollection != null)
            {
                //検索対象から除外する機器ノードを検索
                foreach (EquipmentTreeNode equipmentNode in this.tvwDecoderEquipmentUnit.Nodes)
                {
                    // Each NG id is compared with every top-level node. Top-level camera nodes
                    // also carry their equipment's id, so they are marked along with equipment
                    // nodes.
                    foreach (int healthCheckNgEquipmentId in _healthCheckNgEquipmentIdCollection)
                    {
                        // If the same id appears twice in the collection, ChangeIconNG is applied
                        // again to the already changed index.
                        if (healthCheckNgEquipmentId == equipmentNode.EquipmentId)
                        {
                            // ChangeIconNG maps the node's current icon index to the index to show
                            // for an NG result.
                            int recIndex = IconManager.ChangeIconNG(equipmentNode.ImageIndex);
                            // The new index replaces the node's icon.
                            equipmentNode.ImageIndex = recIndex;
                            // The selected icon matches the normal one.
                            equipmentNode.SelectedImageIndex = recIndex;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Marks camera nodes whose id is in the disconnected list. Only the second level of the
        /// tree is searched, so cameras placed at the top level are not marked.
        /// </summary>
        private void SetCameraDisconnectIcon()
        {
            // A null collection means nothing is marked.
            if (_disconnectedCameraIdCollection != null)
            {
                //検索対象から除外する機器ノードを検索
                foreach (EquipmentTreeNode equipmentNode in this.tvwDecoderEquipmentUnit.Nodes)
                {
                    // The children of each top-level node are searched.
                    foreach (EquipmentTreeNode cameraNodeTag in equipmentNode.Nodes)
                    {
                        // Each disconnected id is compared with the child's camera id.
                        foreach (int disconnectedCamreaId in _disconnectedCameraIdCollection)
                        {
                            // Only a child whose camera id matches is changed.
                            if (cameraNodeTag.CameraId == disconnectedCamreaId)
                            {
                                // ChangeIconNG maps the child's current icon index to its NG icon
                                // index.
                                int recIndex = IconManager.ChangeIconNG(cameraNodeTag.ImageIndex);
                                // The new index replaces the child's icon.
                                cameraNodeTag.ImageIndex = recIndex;
                                // The selected icon matches the normal one.
                                cameraNodeTag.SelectedImageIndex = recIndex;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Play制御
        /// </summary>
        /// <param name="cmd"></param>
        private void StartPlay(DecoderAreaUC.PlayCommand cmd, AsDateTime time)
        {
            // Sends a playback command to the selected area and keeps the area's recorded state in
            // step with the result.
            APLog.Print("DecoderForm", APLog.LogLevel.Method, "StartPlay() Start");

            // ret holds the outcome of the command.
            bool ret = false;
            // liveRet stays false unless a restore is attempted and succeeds.
            bool liveRet = false;

            // Only the first panel in dictionary order with a selection is used.
            foreach (DecoderPanel decoderPanel in _decoderPanelDictionary.Values)
            {
                // A position of 0 or more marks the target panel.
                if (decoderPanel.SelectPosition >= 0)
                {
                    // LIVE中 以外時Play処理
                    if (cmd == DecoderAreaUC.PlayCommand.StartPlay
                            || cmd == DecoderAreaUC.PlayCommand.GoToDate
                            || cmd == DecoderAreaUC.PlayCommand.GoToLast
                            || decoderPanel.SelectAreaInfo.state
                            == DecoderAreaUC.State.Play)
                    {
                        // GoToDate is the only command that carries a time argument.
                        if (cmd == DecoderAreaUC.PlayCommand.GoToDate)
                        {
                            // The target time is passed with the GoToDate command.
                            ret = decoderPanel.StartPlay(cmd, time);
                        }
                        else
                        {
                            // All other commands are sent without a time.
                            ret = decoderPanel.StartPlay(cmd);
                        }

                        // On success the area's recorded state is updated.
                        if (ret)
                        {
                            // The area info is read, changed and written back through the
                            // property.
                            DecoderAreaUC.DecoderInfo info = decoderPanel.SelectAreaInfo;
                            // StopPlay returns the area to Live, and every other successful
                            // command leaves it in Play. This state decides which later commands
                            // are forwarded.
                            if (cmd == DecoderAreaUC.PlayCommand.StopPlay)
                            {
                                // After StopPlay the area is recorded as Live.
                                info.state = DecoderAreaUC.State.Live;
                            }
                            else
                            {
                                // Any other successful command leaves the area recorded as Play.
                                info.state = DecoderAreaUC.State.Play;
                            }
                            // The changed info is written back to the panel.
                            decoderPanel.SelectAreaInfo = info;
                        }
                        else
                        {
                            // On failure the previous state is restored: live areas restart live,
                            // and playback areas restart playback.
                            switch (decoderPanel.SelectAreaInfo.state)
                            {
                                // An area that was live restarts live.
                                case DecoderAreaUC.State.Live:
                                    // The call without arguments restarts the area's previous live
                                    // content.
                                    liveRet = decoderPanel.StartLive();
                                    // The Live case ends here.
                                    break;
                                // An area that was in playback restarts playback.
                                case DecoderAreaUC.State.Play:
                                    // The StartPlay command restarts playback.
                                    liveRet = decoderPanel.StartPlay(DecoderAreaUC.PlayCommand.StartPlay);
                                    // The Play case ends here.
                                    break;
                                // Any other state makes no attempt, which leads to the clear
                                // below.
                                default:
                                    // No restore is attempted for other states.
                                    break;
                            }


                            // A failed or skipped restore clears the area and stops its live
                            // stream.
                            if (liveRet == false)
                            {
                                // The selected area's content is cleared.
                                decoderPanel.Clear(decoderPanel.SelectPosition);
                                // The selected area's live stream is stopped.
                                decoderPanel.StopLive(decoderPanel.SelectPosition);
                            }
                            // Log登録処理
                            LogInfo logInfo = new LogInfo();
                            AsDateTime currentTime = AsDateTime.FromNow();
                            // The failure is logged whatever the outcome of the restore.
                            logInfo.AddNetworkErrorLog(currentTime.Gmt, "NW_LOG_DECODER_CONTROL_ERR", decoderPanel.EquipmentId, decoderPanel.CameraId, currentTime.Summertime, currentTime.TimeZone);
                            // The LogInfo is disposed right after the entry is written.
                            logInfo.Dispose();
                            // The reference is cleared after disposal.
                            logInfo = null;
                            // The failure is reported with an error icon.
                            MessageBox.Show(_mainRM.GetString("MF_MSG_DECODER_CONTROL_NG"), _mainRM.GetString("MF_MSG_DECODER_CONTROL_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);


                        }

                        // The panel is redrawn after the command or the restore.
                        decoderPanel.UpdateDispInfo();

                        // コントロールの表示状態を決定
                        DispHddPanel();
                    }
                    // The loop stops at the first selected panel, even when that panel's state
                    // filtered the command out.
                    break;
                }
            }
            // The end of the method is logged.
            APLog.Print("DecoderForm", APLog.LogLevel.Method, "StartPlay() End");
        }

        /// <summary>
        /// コントロールの表示状態を決定
        /// </summary>
        private void DispHddPanel()
        {
            //ログ出力
            APLog.Print("DecoderForm", APLog.LogLevel.Method, "DispHddPanel()");

            // Both flags start false. With no selected panel, the playback, date and audio
            // controls are all hidden.
            bool playControlVisible = false;
            // The audio controls are shown only when the selected area holds a camera.
            bool audioControlVisible = false;

            // The loop does not stop at the first match. If more than one panel were selected, the
            // last one in enumeration order would decide.
            foreach (DecoderPanel decoderPanel in _decoderPanelDictionary.Values)
            {
                // Only a selected panel affects the flags.
                if (decoderPanel.SelectPosition >= 0)
                {
                    // Playback controls are shown only for an area holding a camera of type 0
                    // equipment, which are the camera nodes found under recorders.
                    if (decoderPanel.SelectAreaInfo.cameraID != 0
                        && decoderPanel.SelectAreaInfo.equipmentType == 0)
                    {
                        // The playback and date controls will be shown.
                        playControlVisible = true;
                    }
                    else
                    {
                        // The playback and date controls will be hidden.
                        playControlVisible = false;
                    }

                    string deviceCatalogName = decoderPanel.SelectAreaInfo.cameraCatalogName;

                    // Any area with a camera shows the audio controls, whatever the equipment
                    // type.
                    if (decoderPanel.SelectAreaInfo.cameraID != 0)
                    {
                        // The audio controls will be shown.
                        audioControlVisible = true;
                    }
                    else
                    {
                        // The audio controls will be hidden.
                        audioControlVisible = false;
                    }

                }

            }

            // The playback buttons follow the playback flag.
            pnlPlayControl.Visible = playControlVisible;
            // The GoTo date and last controls share the playback flag.
            pnlGoToDateControl.Visible = playControlVisible;
            // The audio on and off controls follow the audio flag.
            pnlAudioOnOff.Visible = audioControlVisible;

        }

        /// <summary>
        ///  プレイバック用日時
        /// </summary>

        private void SetMarkAtDateTime()
        {

            // Date

            // Date - FormatされたCustomFormat
            switch (SettingData.Instance.DateFormat)
            {
                // The date format setting picks the picker's custom pattern. Other values leave
                // CustomFormat unchanged.
                case AsDateFormat.YMD:
                    // Year first, then month, then day.
                    dtpPlayBackDate.CustomFormat = "yyyy/MM/dd";
                    // The YMD case ends here.
                    break;
                // Month first, then day, then year.
                case AsDateFormat.MDY:
                    // The month is shown as two digits.
                    dtpPlayBackDate.CustomFormat = "MM/dd/yyyy";
                    // The MDY case ends here.
                    break;
                // Day first, then month, then year.
                case AsDateFormat.DMY:
                    // The month is shown as two digits.
                    dtpPlayBackDate.CustomFormat = "dd/MM/yyyy";
                    // The DMY case ends here.
                    break;
                // MMM shows the abbreviated month name between the day and the year.
                case AsDateFormat.DM:
                    // Day, abbreviated month name, then year.
                    dtpPlayBackDate.CustomFormat = "dd/MMM/yyyy";
                    // The DM case ends here.
                    break;
                // The abbreviated month name comes first, then the day and the year.
                case AsDateFormat.MD:
                    // Abbreviated month name, day, then year.
                    dtpPlayBackDate.CustomFormat = "MMM/dd/yyyy";
                    // The MD case ends here.
                    break;
                // Any other format leaves the picker as it was.
                default:
                    // Nothing is changed for other formats.
                    break;
            }

            // Time 
            int i;

            // Time - 24時間ComboBoxのItems設定
            if (SettingData.Instance.TimeNotation)
            {
                // In 24-hour notation the items are the integers 0 to 23, so item index equals the
                // hour.
                for (i = 0; i < 24; i++)
                {
                    // Each item is the hour itself.
                    cboPlayBackHour.Items.Add(i);
                }
            }
            // Time - 12時間ComboBoxのItems設定
            else
            {
                // The 12-hour labels need more room. The combo is widened by 25 pixels and moved
                // 25 pixels left, so its right edge stays in place: X-25 plus width+25 gives the
                // old X plus width.
                cboPlayBackHour.Width += 25;
                // The left shift matches the width added above.
                cboPlayBackHour.Location = new Point(cboPlayBackHour.Location.X - 25, cboPlayBackHour.Location.Y);
                // Items are still added in 24-hour order, so index 15 is "PM 3".
                // picGoToDate_MouseClick relies on this when it reads SelectedIndex as the hour.
                for (i = 0; i < 24; i++)
                {
                    // The hour maps to its 12-hour label.
                    switch (i)
                    {
                        // Midnight is labelled "AM 12".
                        case 0:
                            // The label for hour 0.
                            cboPlayBackHour.Items.Add(AM + " 12");
                            // Each case ends after adding one item.
                            break;
                        case 1:
                            cboPlayBackHour.Items.Add(AM + " 1");
                            break;
                        case 2:
                            cboPlayBackHour.Items.Add(AM + " 2");
                            break;
                        case 3:
                            cboPlayBackHour.Items.Add(AM + " 3");
                            break;
                        case 4:
                            cboPlayBackHour.Items.Add(AM + " 4");
                            break;
                        case 5:
                            cboPlayBackHour.Items.Add(AM + " 5");
                            break;
                        case 6:
                            cboPlayBackHour.Items.Add(AM + " 6");
                            break;
                        case 7:
                            cboPlayBackHour.Items.Add(AM + " 7");
                            break;
                        case 8:
                            cboPlayBackHour.Items.Add(AM + " 8");
                            break;
                        case 9:
                            cboPlayBackHour.Items.Add(AM + " 9");
                            break;
                        case 10:
                            cboPlayBackHour.Items.Add(AM + " 10");
                            break;
                        case 11:
                            cboPlayBackHour.Items.Add(AM + " 11");
                            break;
                        // Noon is labelled "PM 12". Hours 13 to 23 drop 12 from the hour, so 13
                        // becomes "PM 1".
                        case 12:
                            // The label for hour 12.
                            cboPlayBackHour.Items.Add(PM + " 12");
                            break;
                        // Hour 13 becomes "PM 1".
                        case 13:
                            // The label for hour 13.
                            cboPlayBackHour.Items.Add(PM + " 1");
                            break;
                        case 14:
                            cboPlayBackHour.Items.Add(PM + " 2");
                            break;
                        case 15:
                            cboPlayBackHour.Items.Add(PM + " 3");
                            break;
                        case 16:
                            cboPlayBackHour.Items.Add(PM + " 4");
                            break;
                        case 17:
                            cboPlayBackHour.Items.Add(PM + " 5");
                            break;
                        case 18:
                            cboPlayBackHour.Items.Add(PM + " 6");
                            break;
                        case 19:
                            cboPlayBackHour.Items.Add(PM + " 7");
                            break;
                        case 20:
                            cboPlayBackHour.Items.Add(PM + " 8");
                            break;
                        case 21:
                            cboPlayBackHour.Items.Add(PM + " 9");
                            break;
                        case 22:
                            cboPlayBackHour.Items.Add(PM + " 10");
                            break;
                        // The last hour, 23, becomes "PM 11".
                        case 23:
                            // The label for hour 23.
                            cboPlayBackHour.Items.Add(PM + " 11");
                            break;
                        // The default is never reached, because i runs from 0 to 23.
                        default:
                            // Nothing is added in the default case.
                            break;
                    }
                }
            }

            // Time - 共通処理
            for (i = 0; i < 60; i++)
            {
                // Minutes 0 to 9 are added as zero-padded strings and 10 to 59 as integers. Both
                // show two digits, and Convert.ToInt32 in picGoToDate_MouseClick parses either.
                if (i < 10)
                {
                    // The leading zero keeps every minute two characters wide, so 5 shows as "05".
                    cboPlayBackMinute.Items.Add("0" + i);
                }
                else
                {
                    // Minutes from 10 to 59 are added as plain integers.
                    cboPlayBackMinute.Items.Add(i);
                }
            }

        }

        /// <summary>
        /// プレイバック用の時間セット
        /// 時間のコンボボックスの表示でTimeNotationを参照するためのメソッド
        /// </summary>
        private void SetPlayBackTime()
        {
            // The picker is set to today at midnight. A date outside the picker's MinDate and
            // MaxDate range would make this assignment throw.
            dtpPlayBackDate.Value = DateTime.Now.Date;

            // The hour combo is set to the current hour.
            SetDisplayPlayBackTimeHour(cboPlayBackHour, DateTime.Now);
            // The minute items are in minute order, so minute 7 selects Items[7], shown as "07".
            cboPlayBackMinute.Text = cboPlayBackMinute.Items[DateTime.Now.Minute].ToString();

        }


        /// <summary>
        /// 再生時刻（時）の表示設定
        /// </summary>
        private void SetDisplayPlayBackTimeHour(ComboBox cb, DateTime dt)
        {
            // The hour is used as the item index, so hour 15 shows "15" in 24-hour notation or "PM
            // 3" in 12-hour notation. Setting Text on a DropDownList combo selects the matching
            // item, which makes SelectedIndex equal the hour for picGoToDate_MouseClick.
            switch (Convert.ToInt32(dt.Hour))
            {
                // Hour 0 selects the first item.
                case 0:
                    // The item's text becomes the combo's Text.
                    cb.Text = cb.Items[0].ToString();
                    // Each case ends after setting the Text.
                    break;
                case 1:
                    cb.Text = cb.Items[1].ToString();
                    break;
                case 2:
                    cb.Text = cb.Items[2].ToString();
                    break;
                case 3:
                    cb.Text = cb.Items[3].ToString();
                    break;
                case 4:
                    cb.Text = cb.Items[4].ToString();
                    break;
                case 5:
                    cb.Text = cb.Items[5].ToString();
                    break;
                case 6:
                    cb.Text = cb.Items[6].ToString();
                    break;
                case 7:
                    cb.Text = cb.Items[7].ToString();
                    break;
                case 8:
                    cb.Text = cb.Items[8].ToString();
                    break;
                case 9:
                    cb.Text = cb.Items[9].ToString();
                    break;
                case 10:
                    cb.Text = cb.Items[10].ToString();
                    break;
                case 11:
                    cb.Text = cb.Items[11].ToString();
                    break;
                // Hour 12 selects item 12, labelled "PM 12" in 12-hour notation.
                case 12:
                    // The item's text becomes the combo's Text.
                    cb.Text = cb.Items[12].ToString();
                    // The case ends here.
                    break;
                case 13:
                    cb.Text = cb.Items[13].ToString();
                    break;
                case 14:
                    cb.Text = cb.Items[14].ToString();
                    break;
                case 15:
                    cb.Text = cb.Items[15].ToString();
                    break;
                case 16:
                    cb.Text = cb.Items[16].ToString();
                    break;
                case 17:
                    cb.Text = cb.Items[17].ToString();
                    break;
                case 18:
                    cb.Text = cb.Items[18].ToString();
                    break;
                case 19:
                    cb.Text = cb.Items[19].ToString();
                    break;
                case 20:
                    cb.Text = cb.Items[20].ToString();
                    break;
                case 21:
                    cb.Text = cb.Items[21].ToString();
                    break;
                case 22:
                    cb.Text = cb.Items[22].ToString();
                    break;
                // Hour 23 selects the last item.
                case 23:
                    // The item's text becomes the combo's Text.
                    cb.Text = cb.Items[23].ToString();
                    // The case ends here.
                    break;
                // DateTime.Hour is always between 0 and 23, so the default is not reached.
                default:
                    // Nothing is set in the default case.
                    break;


            }
        }

        /// <summary>
        /// BackgroundColorを透過状態に保持する為、ControlにTransparentBackgroundプロパティを持つControlを格納
        /// </summary>
        private void KeepTransparentBackgroundColor()
        {
            //GoTo Date
            this.picGoToDate.Controls.Add(this.lblGoToDate);
            // After the label moves into the picture box, its coordinates are read relative to the
            // picture, not the panel. Subtracting the picture's offset keeps it in the same place
            // on screen: a label at (30,12) over a picture at (20,8) becomes (10,4). Its
            // transparent background then shows the picture behind it.
            this.lblGoToDate.Top -= this.picGoToDate.Top;
            // The horizontal offset is removed the same way.
            this.lblGoToDate.Left -= this.picGoToDate.Left;

            //GoTo Last
            this.picGoToLast.Controls.Add(this.lblGoToLast);
            // The same move is made for the GoTo Last label.
            this.lblGoToLast.Top -= this.picGoToLast.Top;
            // The horizontal offset is removed.
            this.lblGoToLast.Left -= this.picGoToLast.Left;

            //Audio On
            this.picAudioOn.Controls.Add(this.lblAudioOn);
            // The same move is made for the Audio On label.
            this.lblAudioOn.Top -= this.picAudioOn.Top;
            // The horizontal offset is removed.
            this.lblAudioOn.Left -= this.picAudioOn.Left;

            //Audio Off
            this.picAudioOff.Controls.Add(this.lblAudioOff);
            // The same move is made for the Audio Off label.
            this.lblAudioOff.Top -= this.picAudioOff.Top;
            // The horizontal offset is removed.
            this.lblAudioOff.Left -= this.picAudioOff.Left;
        }


        /// <summary>
        /// デコーダUserControlを整列表示
        /// </summary>
        private void SetDecoderUC()
        {
            //ログ出力
            APLog.Print("DecoderForm", APLog.LogLevel.Method, "SetDecoderUC()");

            // index counts panels in dictionary enumeration order and decides each panel's grid
            // cell.
            int index = 0;
            // Each panel is added to the area and placed in the grid.
            foreach (DecoderPanel decoderPanel in _decoderPanelDictionary.Values)
            {
                // A panel must be inside pnlDecoderArea before MoveScroll can scroll to it.
                pnlDecoderArea.Controls.Add(decoderPanel);

                // Three panels fit in each row, so the column cycles through 0, 1 and 2.
                int colIndex = index % 3; // 0-2
                // Every three panels start a new row.
                int rowIndex = index / 3;

                // Each cell leaves a 10-pixel gap before it. For index 4 with panel size W by H,
                // the column is 1 and the row is 1, so the location is (W+20, H+20). Index 0 lands
                // at (10,10).
                decoderPanel.Location = new Point(decoderPanel.Size.Width * colIndex + 10 * (colIndex + 1), decoderPanel.Size.Height * rowIndex + 10 * (rowIndex + 1));

                // The counter moves on to the next cell.
                index++;
            }
        }

        /// <summary>
        /// 初期選択位置決定
        /// </summary>
        private void InitialPosition()
        {
            // ログ出力
            APLog.Print("DecoderForm", APLog.LogLevel.Method, "InitialPosition()");

            // Chooses which panel and area start selected. Every other panel gets -1.
            int equipmentId;
            int selectPosition;

            // An explicit start equipment always starts at area 0.
            if (_startEquipmentId != 0)
            {
                // Visibleメソッドを使用した場合の起動時選択機器ID
                equipmentId = _startEquipmentId;
                // Area 0 is the first area of the panel.
                selectPosition = 0;
            }
            else
            {
                // 再表示時の記録開始機器ID
                equipmentId = MaintenanceData.Instance.DecoderFormEquipmentId;
                // Otherwise the equipment and area saved by DecoderForm_FormClosed are reused.
                selectPosition = MaintenanceData.Instance.DecoderFormSelectPositon;
            }

            // An id with no panel, including a start id or saved id that is not a decoder, falls
            // back to the first decoder panel at area 0. With no decoder panels at all, nothing is
            // selected.
            if (!_decoderPanelDictionary.ContainsKey(equipmentId))
            {
                // 選択機器ID指定が無いときエリアにIP Addressでないタイトル名が表示されている機器を選択する
                // シーケンス再生または、記録機器無い
                equipmentId = _topLeftEquipmentId;
                // The fallback always starts at area 0.
                selectPosition = 0;
            }

            // Exactly one panel key can equal the chosen id, and every other panel is deselected.
            foreach (KeyValuePair<int, DecoderPanel> item in _decoderPanelDictionary)
            {
                // The chosen panel gets a valid position.
                if (item.Key == equipmentId)
                {
                    
                    // The position must be below the integer value of the panel's AreaMode. A
                    // saved position of 3 on a panel whose mode value is 1 becomes 0.
                    if (selectPosition < (int)item.Value.AreaMode)
                    {
                        // The saved position is within range and is kept.
                        item.Value.SelectPosition = selectPosition;
                    }
                    else
                    {
                        // A position out of range falls back to area 0.
                        item.Value.SelectPosition = 0;
                    }
                }
                else
                {
                    // 記録機器IDで無いときはポジション選択しない
                    item.Value.SelectPosition = -1;
                }
            }
        }



        /// <summary>
        /// デコーダ が表示されている場所にスクロール移動  
        /// </summary>
        private void MoveScroll()
        {
            //ログ出力
            APLog.Print("DecoderForm", APLog.LogLevel.Method, "MoveScroll()");

            // Scrolls the decoder area so the selected panel is visible.
            foreach (KeyValuePair<int, DecoderPanel> item in _decoderPanelDictionary)
            {
                // The first panel in dictionary order with a selection is scrolled into view.
                if (item.Value.SelectPosition >= 0)
                {
                    // ScrollControlIntoView works because SetDecoderUC has already placed the
                    // panel in pnlDecoderArea.
                    pnlDecoderArea.ScrollControlIntoView(item.Value);

                    // Only one panel is scrolled into view.
                    break;

                }
            }
        }
        #endregion
    }
}
