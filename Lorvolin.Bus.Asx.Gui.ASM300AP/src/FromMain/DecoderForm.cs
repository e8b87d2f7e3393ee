/*
 * Drives a window for controlling network video decoders, using two shared pieces of state: a tree
 * of recorders, encoders and cameras, and a dictionary of DecoderPanel controls keyed by decoder
 * equipment id. Load builds both in one pass through SetEquipmentTree, lays the panels out, picks
 * one selected area and scrolls to it. Every tree or button action works on the first panel whose
 * SelectPosition is 0 or more. It sends live, playback or audio commands to that panel. On failure
 * it falls back to the area's previous state, writes a network error log and shows a message.
 * Closing saves the selected decoder, area and window position to the registry for the next open.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using System.Drawing;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;
using Lorvolin.Bus.Asx.Logic.Setting;
using EquipmentType = Lorvolin.Bus.Asx.Logic.AsDB.DBEquipmentType;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    /// <summary>
    /// デコーダ操作画面
    /// </summary>
    public partial class DecoderForm : Form
    {
        #region constant
        //カメラ登録情報を問い合わせするコマンド名
        private const string CTRNAME_DCUC = "DecoderControlPanel";
        /// <summary>
        /// Command names passed to PermissionController.QueryCommand; SetEquipmentTree builds
        /// nothing unless the equipment query reports CommandStatus.Success, and the camera query
        /// gates each camera list read.
        /// </summary>
        private const string COMMAND_TYPE_EQUIPMENTINFO = "EquipmentInfo";
        /// <summary>
        /// Queried once per equipment entry, and a second time for primary four-stream network
        /// cameras, before the camera list is read.
        /// </summary>
        private const string COMMAND_TYPE_CAMERAINFO = "CameraInfo";

        /// <summary>
        /// Prefixes for the 12-hour entries of the hour combo box; their text only matters for
        /// display, because the chosen hour is read back by index, not by text.
        /// </summary>
        private const string AM = "AM";
        /// <summary>
        /// Paired with AM: index 12 becomes "PM 12" and indexes 13 to 23 become "PM 1" to "PM 11".
        /// </summary>
        private const string PM = "PM";

        /// <summary>
        /// KeyPress delivers Enter as a carriage return, so the tree's Enter handler compares
        /// against this character.
        /// </summary>
        private const char ENTER_KEY = '\r';
        #endregion
        #region property
        /// <summary>
        /// Decoder id handed in by the main window; 0 means none, and InitialPosition then falls
        /// back to the id saved in the registry.
        /// </summary>
        private int _startEquipmentId;
        /// <summary>
        /// Id of the first decoder panel SetEquipmentTree creates; InitialPosition selects it when
        /// neither the start id nor the saved id names an existing panel.
        /// </summary>
        private int _topLeftEquipmentId;
        /// <summary>
        /// レイアウト変化用
        /// </summary>
        private Dictionary<int, DecoderPanel> _decoderPanelDictionary = new Dictionary<int, DecoderPanel>();

        /// <summary>
        /// ヘルスチェックNG機器リスト
        /// メイン画面から渡されたものを保持
        /// </summary>
        private Collection<int> _healthCheckNgEquipmentIdCollection = new Collection<int>();

        /// <summary>
        /// カメラ通信状態リスト
        /// メイン画面から渡されたものを保持
        /// </summary>
        private Collection<int> _disconnectedCameraIdCollection = new Collection<int>();
        #endregion
        #region constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipmentId">メイン画面で選択していた機器(0なら指定なし)</param>
        /// <param name="healthCheckNgEquipmentIdCollection">ヘルスチェックNG機器リスト</param>
        /// <param name="disconnectedCameraIdCollection">カメラ通信状態リスト</param>
        public DecoderForm(int equipmentId, Collection<int> healthCheckNgEquipmentIdCollection, Collection<int> disconnectedCameraIdCollection)
        {
            // Designer controls must exist before the two helpers below fill the combo boxes and
            // move the labels.
            InitializeComponent();
            // Fills the hour and minute lists here, ahead of Load, because SetPlayBackTime later
            // indexes those lists by the current hour and minute.
            SetMarkAtDateTime();
            // Runs after InitializeComponent so the label and picture box positions applied from
            // resources are already in place when they are converted to relative coordinates.
            KeepTransparentBackgroundColor();
            // Only stored here; the panels it refers to do not exist until Load runs
            // SetEquipmentTree.
            _startEquipmentId = equipmentId;
            ///メイン画面から表示されたときのみ、
            ///NG機器リストをセットし、エキパネに表示する必要がある
            _healthCheckNgEquipmentIdCollection = healthCheckNgEquipmentIdCollection;
            // Both collections are kept by reference and may be null; the icon routines skip their
            // work in that case.
            _disconnectedCameraIdCollection = disconnectedCameraIdCollection;

            // Restores the position saved by DecoderForm_FormClosed.
            Location = RegistryAssistant.Instance.OpeData.DecoderFormWindowPoint;

            // In the demo edition, a missing DemoLicenceLogoVisible key or a value of 1 appends
            // the demo notice to the title; any other stored value leaves the title unchanged.
            if (ConstantManager.Edition == ConstantManager.EditionType.Demo)
            {
                // キーが登録されていないないか、キーが1(表示モード指定)になっているならば
                if (!Lorvolin.Bus.Asx.FW.Common.ConstantManager.Instance.CheckKey("DemoLicenceLogoVisible") ||
                    Lorvolin.Bus.Asx.FW.Common.ConstantManager.Instance.GetAsInt("DemoLicenceLogoVisible") == 1)
                {
                    // Appended after InitializeComponent has set the title from resources, so it
                    // extends the localized title rather than replacing it.
                    this.Text += " [90 days demo version]";
                }
            }
        }
        #endregion
        #region decoderForm load
        /// <summary>
        /// The order of the calls below matters: the tree and panels must exist before icons
        /// change, panels must be placed before one is selected, and selection must exist before
        /// scrolling.
        /// </summary>
        private void DecoderForm_Load(object sender, EventArgs e)
        {
            APLog.Print("DecoderForm", APLog.LogLevel.Info, string.Format("DecoderForm_Load()"));

            // Assigned before the nodes are built so the ImageIndex values given to each node
            // refer to this shared image list.
            tvwDecoderEquipmentUnit.ImageList = IconManager.Instance.EquipmentImageList;

            // Builds the tree nodes and, for each decoder equipment, creates a DecoderPanel and
            // reads its current area contents; after this, _decoderPanelDictionary is fully
            // populated.
            SetEquipmentTree();
            // Switches icons to their NG form for equipment listed as failing health checks; this
            // only works on top-level nodes.
            SetHealthCheckNgIcon();
            // Walks the whole tree recursively, starting from the root collection, to mark cameras
            // reported as disconnected.
            SetCameraDisconnectIcon(tvwDecoderEquipmentUnit.Nodes);
            // Needs the hour and minute lists filled by SetMarkAtDateTime in the constructor,
            // since it picks entries by index.
            SetPlayBackTime();
            // Adds the panels built by SetEquipmentTree to the decoder area in a three-column
            // grid.
            SetDecoderUC();
            // Marks exactly one area of one panel as selected, or none when no decoder exists.
            InitialPosition();
            // Scrolls the decoder area so the selected panel chosen just above is visible.
            MoveScroll();

        }
        #endregion

        #region decoderForm Shown
        /// <summary>
        /// Runs after Load has picked the selected area, so the playback and audio panels can now
        /// be shown or hidden to match it.
        /// </summary>
        private void DecoderForm_Shown(object sender, EventArgs e)
        {
            APLog.Print("DecoderForm", APLog.LogLevel.Info, string.Format("DecoderForm_Shown()"));
            // Visibility depends on the selected area's camera and equipment type; see
            // DispHddPanel.
            DispHddPanel();
            // Brings the form to the foreground and gives it focus once it is on screen.
            Activate();
        }
        #endregion
        #region decoderForm FormClosed

        /// <summary>
        /// 操作フォームクローズ時の処理
        /// </summary>
        private void DecoderForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Persists the first selected panel so the next InitialPosition can restore it when no
            // start id is given.
            APLog.Print("DecoderForm", APLog.LogLevel.Info, string.Format("DecoderForm_FormClosed()"));

            // Only the first panel with a selected area is stored; panels at -1 have no selection
            // and are passed over.
            foreach (var btn in _decoderPanelDictionary)
            {
                // A negative SelectPosition means the panel has no selected area, so it is never
                // written to the registry.
                if (btn.Value.SelectPosition >= 0)
                {
                    RegistryAssistant.Instance.OpeData.DecoderFormEquipmentId = btn.Key;
                    RegistryAssistant.Instance.OpeData.DecoderFormSelectPositon = btn.Value.SelectPosition;
                    break;
                }
            }
            ///最小化・最大化状態で終了した場合、位置が保たれないのを防ぐため、
            ///通常の大きさに戻してから終了する
            if (WindowState != FormWindowState.Normal)
            {
                // Location reported while minimized or maximized is not the normal-window
                // position, so the window is restored first and the Location saved below is the
                // one the constructor can reuse.
                WindowState = FormWindowState.Normal;
            }
            // Read back by the constructor the next time the form opens.
            RegistryAssistant.Instance.OpeData.DecoderFormWindowPoint = this.Location;
        }
        #endregion

        #region decoderForm tvwDecoderEquipmentUnit MouseDown

        /// <summary>
        /// Makes the node under the mouse the selected node on any button press, so the click and
        /// Enter handlers that check SelectedNode see it; clicking empty space sets SelectedNode to
        /// null.
        /// </summary>
        private void tvwDecoderEquipmentUnit_MouseDown(object sender, MouseEventArgs e)
        {
            APLog.Print("DecoderForm", APLog.LogLevel.Info, "tvwDecoderEquipmentUnit_MouseDown()");

            // Cursor.Position is in screen coordinates, and GetNodeAt needs tree client
            // coordinates, hence the conversion.
            Point clickPoint = this.tvwDecoderEquipmentUnit.PointToClient(Cursor.Position);
            // GetNodeAt returns null when no node lies at that point, which clears the selection.
            this.tvwDecoderEquipmentUnit.SelectedNode = tvwDecoderEquipmentUnit.GetNodeAt(clickPoint);
        }
        #endregion

        #region decoderForm tvwDecoderEquipmentUnit NodeMouseClick

        /// <summary>
        /// A left click on a connectable camera node starts live video in the selected decoder
        /// area; the wait cursor is reset in finally even when an exception propagates.
        /// </summary>
        private void tvwDecoderEquipmentUnit_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // Set before any decoder command so the user sees the busy state during the
                // blocking network calls in StartLive.
                this.Cursor = Cursors.WaitCursor;
                // Right and middle clicks still select the node through MouseDown but start
                // nothing.
                if (e.Button == MouseButtons.Left)
                {
                    APLog.Print("DecoderForm", APLog.LogLevel.Info, string.Format("tvwDecoderEquipmentUnit_NodeMouseClick()"));
                    // SelectedNode was set by the MouseDown handler; when it is null the click
                    // landed outside any node.
                    if (tvwDecoderEquipmentUnit.SelectedNode != null)
                    {
                        // The tree only ever holds DecoderTreeNode instances built by
                        // SetEquipmentTree, which this cast relies on.
                        DecoderTreeNode node = (DecoderTreeNode)e.Node;
                        // Equipment parent nodes keep CameraId at 0, and
                        // IconManager.CheckIconStatus rejects icons in an unusable state, so only
                        // connectable camera nodes get through.
                        if (node.CameraId == 0 || !IconManager.CheckIconStatus(node.ImageIndex))
                        {
                            // 接続不可ならば無視
                        }
                        else
                        {
                            // Sends this camera to whichever decoder area is currently selected.
                            StartLive(node);
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // Runs on success and on rethrown exceptions alike, so the cursor never stays
                // busy.
                this.Cursor = Cursors.Default;
            }
        }
        #endregion
        #region decoderForm tvwDecoderEquipmentUnit KeyPress

        /// <summary>
        /// Enter on the keyboard acts like a left click on the selected node, applying the same
        /// CameraId and icon-status checks before StartLive.
        /// </summary>
        private void tvwDecoderEquipmentUnit_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Other keys leave the tree's default handling alone and send nothing.
                if (e.KeyChar == ENTER_KEY)
                {
                    APLog.Print("DecoderForm", APLog.LogLevel.Info, string.Format("tvwDecoderEquipmentUnit_KeyPress()"));
                    if (tvwDecoderEquipmentUnit.SelectedNode != null)
                    {
                        // Uses SelectedNode here because key events carry no node, unlike
                        // NodeMouseClick.
                        DecoderTreeNode node = (DecoderTreeNode)tvwDecoderEquipmentUnit.SelectedNode;
                        if (node.CameraId == 0 || !IconManager.CheckIconStatus(node.ImageIndex))
                        {
                            // 接続不可ならば無視
                        }
                        else
                        {
                            StartLive(node);
                        }
                    }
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
        #endregion

        #region decoderForm picPlay MouseClick

        /// <summary>
        /// Each transport button passes one PlayCommand to StartPlay and a null time; only the
        /// go-to-date button supplies a time.
        /// </summary>
        private void picPlay_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (e.Button == MouseButtons.Left)
                {
                    APLog.Print("DecoderForm", APLog.LogLevel.Info, string.Format("picPlay_MouseClick()"));
                    // StartPlay is one of the commands allowed even when the selected area is
                    // showing live video.
                    StartPlay(DecoderAreaUC.PlayCommand.StartPlay, null);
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
        #endregion
        #region decoderForm picReversePlay MouseClick

        private void picReversePlay_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (e.Button == MouseButtons.Left)
                {
                    APLog.Print("DecoderForm", APLog.LogLevel.Info, string.Format("picReversePlay_MouseClick()"));
                    // Like the other non-start commands, this is ignored by StartPlay unless the
                    // selected area is already in Play state.
                    StartPlay(DecoderAreaUC.PlayCommand.BackPlay, null);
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
        #endregion
        #region decoderForm picHighSpeedPlay MouseClick

        private void picHighSpeedPlay_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (e.Button == MouseButtons.Left)
                {
                    APLog.Print("DecoderForm", APLog.LogLevel.Info, string.Format("picHighSpeedPlay_MouseClick()"));
                    // Accepted only while the selected area is in Play state.
                    StartPlay(DecoderAreaUC.PlayCommand.FastPlay, null);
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
        #endregion
        #region decoderForm picReverseHighSpeedPlay MouseClick

        private void picReverseHighSpeedPlay_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (e.Button == MouseButtons.Left)
                {
                    APLog.Print("DecoderForm", APLog.LogLevel.Info, string.Format("picReverseHighSpeedPlay_MouseClick()"));
                    // Accepted only while the selected area is in Play state.
                    StartPlay(DecoderAreaUC.PlayCommand.BackFastPlay, null);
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
        #endregion
        #region decoderForm picSkip MouseClick

        private void picSkip_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (e.Button == MouseButtons.Left)
                {
                    APLog.Print("DecoderForm", APLog.LogLevel.Info, string.Format("picSkip_MouseClick()"));
                    // Accepted only while the selected area is in Play state.
                    StartPlay(DecoderAreaUC.PlayCommand.Skip, null);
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
        #endregion
        #region decoderForm picReverseSkip MouseClick

        private void picReverseSkip_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (e.Button == MouseButtons.Left)
                {
                    APLog.Print("DecoderForm", APLog.LogLevel.Info, string.Format("picReverseSkip_MouseClick()"));
                    // Accepted only while the selected area is in Play state.
                    StartPlay(DecoderAreaUC.PlayCommand.BackSkip, null);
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
        #endregion
        #region decoderForm picSceneSending MouseClick

        private void picSceneSending_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (e.Button == MouseButtons.Left)
                {
                    APLog.Print("DecoderForm", APLog.LogLevel.Info, string.Format("picSceneSending_MouseClick()"));
                    // Accepted only while the selected area is in Play state.
                    StartPlay(DecoderAreaUC.PlayCommand.FramePlay, null);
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
        #endregion

        #region decoderForm picReverseSceneSending MouseClick

        private void picReverseSceneSending_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (e.Button == MouseButtons.Left)
                {
                    APLog.Print("DecoderForm", APLog.LogLevel.Info, string.Format("picReverseSceneSending_MouseClick()"));
                    // Accepted only while the selected area is in Play state.
                    StartPlay(DecoderAreaUC.PlayCommand.BackFramePlay, null);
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
        #endregion
        #region decoderForm picStop MouseClick

        private void picStop_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (e.Button == MouseButtons.Left)
                {
                    APLog.Print("DecoderForm", APLog.LogLevel.Info, string.Format("picStop_MouseClick()"));
                    // On success StartPlay records the area as Live again rather than Play, so
                    // later playback-only commands are ignored until playback restarts.
                    StartPlay(DecoderAreaUC.PlayCommand.StopPlay, null);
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
        #endregion
        #region decoderForm picTemporaryStop MouseClick

        private void picTemporaryStop_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (e.Button == MouseButtons.Left)
                {
                    APLog.Print("DecoderForm", APLog.LogLevel.Info, string.Format("picTemporaryStop_MouseClick()"));
                    // Accepted only while the selected area is in Play state.
                    StartPlay(DecoderAreaUC.PlayCommand.Pause, null);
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
        #endregion
        #region decoderForm picGoToDate MouseClick

        /// <summary>
        /// Wired to both the go-to-date picture box and its label, so clicks on the label text also
        /// trigger it.
        /// </summary>
        private void picGoToDate_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (e.Button == MouseButtons.Left)
                {
                    APLog.Print("DecoderForm", APLog.LogLevel.Info, string.Format("picGoToDate_MouseClick()"));
                    // Builds the target time from the picker's date, the hour combo's index and
                    // the minute combo's text, with seconds fixed at 0. The index equals the hour
                    // in both list styles: "PM 3" sits at index 15, and minute text "07" converts
                    // to 7, giving 15:07:00. Both combos need a current entry, which
                    // SetPlayBackTime provides at load.
                    AsDateTime time
                        = new AsDateTime(new DateTime(dtpPlayBackDate.Value.Year,
                            dtpPlayBackDate.Value.Month,
                            dtpPlayBackDate.Value.Day,
                            Convert.ToInt32(cboPlayBackHour.SelectedIndex),
                            Convert.ToInt32(cboPlayBackMinute.Text),
                            Convert.ToInt32("0")));
                    // GoToDate is the only command whose time argument reaches the decoder panel.
                    StartPlay(DecoderAreaUC.PlayCommand.GoToDate, time);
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
        #endregion
        #region decoderForm picGoToLast MouseClick

        private void picGoToLast_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (e.Button == MouseButtons.Left)
                {
                    APLog.Print("DecoderForm", APLog.LogLevel.Info, string.Format("picGoToLast_MouseClick()"));
                    // Allowed from live state, like StartPlay and GoToDate.
                    StartPlay(DecoderAreaUC.PlayCommand.GoToLast, null);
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
        #endregion

        #region decoderControlUC AreaSelected

        /// <summary>
        /// Runs when the user picks an area on one panel; every other panel loses its selection, so
        /// at most one panel keeps SelectPosition 0 or more.
        /// </summary>
        private void decorderControlUC_AreaSelected(object sender, EventArgs e)
        {
            APLog.Print("DecoderForm", APLog.LogLevel.Info, string.Format("decorderControlUC_AreaSelected()"));

            // Tag holds the decoder's equipment id, set when SetEquipmentTree created the panel.
            int equipmentId = Convert.ToInt32(((DecoderPanel)sender).Tag);

            // Every panel is redrawn, including the clicked one, so old highlights disappear and
            // the new one appears.
            foreach (DecoderPanel uc in _decoderPanelDictionary.Values)
            {
                if (equipmentId != (int)uc.Tag)
                {
                    // The clicked panel keeps the SelectPosition it set for itself; only the
                    // others are cleared to -1.
                    uc.SelectPosition = -1;
                }

                // Called for every panel, cleared or not, so its display reflects the new
                // selection state.
                uc.UpdateDispInfo();
            }
            // The selected area may now hold a different camera or equipment type, so the playback
            // and audio panels are recomputed.
            DispHddPanel();

            // Forces an immediate repaint of the form and its children instead of waiting for
            // queued paints.
            Refresh();

            // 一番最初の画面から、デコーダパネルのエリアを選択するとフォーカスが外れ、デコーダの色が変わらないのを防止
            ActiveControl = pnlDecoderArea;
        }
        #endregion

        #region decoderForm lblAudioOn Click

        /// <summary>
        /// Starts audio on the first selected panel only; with no selection nothing is sent and
        /// only the start and end logs are written.
        /// </summary>
        private void lblAudioOn_Click(object sender, EventArgs e)
        {
            APLog.Print("DecoderForm", APLog.LogLevel.Info, "StartAudio() Start");

            // Only the first panel with a selected area is used, matching how StartLive and
            // StartPlay pick their target.
            foreach (DecoderPanel uc in _decoderPanelDictionary.Values)
            {
                if (uc.SelectPosition >= 0)
                {
                    // StartAudio takes no position, unlike StopAudio, so the panel applies it to
                    // its own current selection.
                    if (!uc.StartAudio())
                    {
                        // The current time, with its GMT value, summer time flag and time zone, is
                        // written alongside the failing decoder and camera ids.
                        AsDateTime time = AsDateTime.FromNow();
                        ASDBRemoteObjectManager.Instance.ASDB.AddNetworkErrorLog(
                            time.Gmt, "NW_LOG_DECODER_CONTROL_ERR",
                            uc.EquipmentId, uc.CameraId,
                            time.Summertime, time.TimeZone
                        );
                        // Modal error box; the button handler waits here until the user closes it.
                        MessageBox.Show(MainAPResource.MF_MSG_DECODER_CONTROL_NG,
                                                                    MainAPResource.MF_MSG_DECODER_CONTROL_TITLE,
                                                                    MessageBoxButtons.OK,
                                                                    MessageBoxIcon.Hand,
                                                                    MessageBoxDefaultButton.Button1,
                                                                    0);
                    }
                    // Exits after the first selected panel whether audio started or not.
                    break;
                }
            }

            APLog.Print("DecoderForm", APLog.LogLevel.Info, "StartAudio() End");
        }
        #endregion
        #region decoderForm lblAudioOff Click

        /// <summary>
        /// Counterpart of lblAudioOn_Click, wired to both the label and its picture box; failure is
        /// logged and reported the same way.
        /// </summary>
        private void lblAudioOff_Click(object sender, EventArgs e)
        {
            APLog.Print("DecoderForm", APLog.LogLevel.Info, "StopAudio() Start");

            foreach (DecoderPanel uc in _decoderPanelDictionary.Values)
            {
                if (uc.SelectPosition >= 0)
                {
                    // The area to silence is passed explicitly as the panel's current
                    // SelectPosition.
                    if (!uc.StopAudio(uc.SelectPosition))
                    {
                        AsDateTime time = AsDateTime.FromNow();
                        ASDBRemoteObjectManager.Instance.ASDB.AddNetworkErrorLog(
                            time.Gmt, "NW_LOG_DECODER_CONTROL_ERR",
                            uc.EquipmentId, uc.CameraId,
                            time.Summertime, time.TimeZone
                        );
                        MessageBox.Show(MainAPResource.MF_MSG_DECODER_CONTROL_NG,
                                                                    MainAPResource.MF_MSG_DECODER_CONTROL_TITLE,
                                                                    MessageBoxButtons.OK,
                                                                    MessageBoxIcon.Hand,
                                                                    MessageBoxDefaultButton.Button1,
                                                                    0);
                    }
                    break;
                }
            }
            APLog.Print("DecoderForm", APLog.LogLevel.Info, "StopAudio() End");
        }
        #endregion

        #region private method
        /// <summary>
        /// 機器Treeに機器一覧を設定する
        /// </summary>
        private void SetEquipmentTree()
        {
            APLog.Print("DecoderForm", APLog.LogLevel.Info, "SetEquipmentTree()");

            // Rebuilding starts from an empty tree, so the nodes below are the only ones the
            // lookups in GetEquipmentInfo can find.
            tvwDecoderEquipmentUnit.Nodes.Clear();

            CommandInfo cmdInfoEquipment;
            // cmdInfoEquipment is dereferenced without a null check on the next line, so
            // QueryCommand is expected to always return an instance.
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out cmdInfoEquipment);

            // Without equipment permission the tree stays empty and no decoder panels are created.
            if (cmdInfoEquipment.CommandStatus == CommandStatus.Success)
            {
                Collection<EquipmentModel> equipmentModelContainer = new Collection<EquipmentModel>();
                // A return value of 0 means the equipment list was read; any other value skips
                // building entirely.
                if (0 == ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentList(ref equipmentModelContainer))
                {

                    foreach (EquipmentModel equipmentModel in equipmentModelContainer)
                    {
                        // Individual cameras and multicast entries never get a node or a panel.
                        if (equipmentModel.EquipmentType == (int)EquipmentType.IndividualCamera
                            || equipmentModel.EquipmentType == (int)EquipmentType.Multicast)
                        {
                            continue;
                        }

                        // Equipment is checked against the logged-on user's camera partition with
                        // 0 as the first argument; cameras are checked further down with 1.
                        if (PermissionController.Instance.LogOnUserInfo.
                            CameraPartition.EnableCameras.Contains(
                            0, equipmentModel.EquipmentId))
                        {
                            // Created for every permitted equipment entry, but only added to the
                            // tree in the recorder, encoder or cropping-camera branches below;
                            // otherwise it serves only as a holder for child nodes.
                            DecoderTreeNode equipmentNode = new DecoderTreeNode();

                            CommandInfo cmdInfoCamera;
                            // Recorders and encoders become top-level nodes right away, and their
                            // cameras are attached as children further down.
                            if (equipmentModel.EquipmentType == (int)EquipmentType.Recorder
                                || equipmentModel.EquipmentType == (int)EquipmentType.Encoder)
                            {
                                equipmentNode.Text = equipmentModel.EquipmentName;
                                equipmentNode.EquipmentName = equipmentModel.EquipmentName;
                                equipmentNode.EquipmentId = equipmentModel.EquipmentId;
                                equipmentNode.EquipmentType = equipmentModel.EquipmentType;

                                // HD300,NV200,ASR500,VI,NX400 は除外する
                                var iconType = FW.Equipments.EquipmentManager.Instance.GetInfo(equipmentModel.EquipmentId, "IconType");
                                // Equipment whose IconType is one of these values is left out of
                                // the tree; continue also skips its cameras and any decoder
                                // handling for this entry.
                                if (iconType == "HD300"
                                    || iconType == "NV200"
                                    || iconType == "ASR500"
                                    || iconType == "VI"
                                    || iconType == "NX400")
                                {
                                    // Moves on to the next equipment entry, so neither a parent
                                    // node nor any camera children are created.
                                    continue;
                                }

                                // Icon index is chosen by the equipment id; SetHealthCheckNgIcon
                                // may later swap it for the NG version.
                                int nowIconList = IconManager.SerchEquipmentIconType(equipmentModel.EquipmentId);
                                equipmentNode.ImageIndex = nowIconList;             // 機器アイコン状態(NG)
                                equipmentNode.SelectedImageIndex = nowIconList;     // 機器アイコン状態(NG)

                                tvwDecoderEquipmentUnit.Nodes.Add(equipmentNode);
                            }
                            else if (equipmentModel.EquipmentType == (int)EquipmentType.NetworkCamera && equipmentModel.FourStreamMode == (int)ConstantManager.FourStreamModeStatus.Primary)
                            {
                                // A primary four-stream network camera gets a parent node only
                                // when one of its cameras uses cropping mode and supports it; that
                                // node's text comes from the camera, not the equipment.
                                equipmentNode.EquipmentName = equipmentModel.EquipmentName;
                                equipmentNode.EquipmentId = equipmentModel.EquipmentId;
                                equipmentNode.EquipmentType = equipmentModel.EquipmentType;

                                // カメラの特定情報の取得
                                PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out cmdInfoCamera);
                                // Null is checked here, but not at the similar query below.
                                if ((cmdInfoCamera != null) && (cmdInfoCamera.CommandStatus == CommandStatus.Success))
                                {
                                    Collection<CameraModel> cameras = new Collection<CameraModel>();
                                    if (0 == ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(equipmentModel.EquipmentId, ref cameras))
                                    {
                                        // The first camera that passes both cropping tests names
                                        // the parent node; cameras that fail are skipped by
                                        // continue.
                                        foreach (CameraModel camera in cameras)
                                        {
                                            // Both are needed: the stream must be in cropping
                                            // mode, and the model and version must support
                                            // cropping.
                                            if (camera.StreamType == (int)StreamType.CroppingMode
                                                && Lorvolin.Bus.Asx.Logic.Equipments.Common.CapabilityInfoCommon.CheckCroppingModeFunction(camera.DispCatalogName, camera.VersionNo))
                                            {
                                                // The node shows the camera's four-stream channel
                                                // name instead of the equipment name.
                                                equipmentNode.Text = camera.FourStreamChName;

                                                // カメラ編成
                                                int nowIconList = IconManager.SerchCameraIconType(camera.PanTiltType);
                                                equipmentNode.ImageIndex = nowIconList;         // カメラアイコン状態
                                                equipmentNode.SelectedImageIndex = nowIconList; // カメラアイコン状態

                                                // Adding the node here lets the cropping-stream
                                                // cameras found later be attached as its children.
                                                tvwDecoderEquipmentUnit.Nodes.Add(equipmentNode);
                                                // Only one parent node per equipment, even if
                                                // several cameras qualify.
                                                break;
                                            }
                                            else
                                            {
                                                //次のカメラがクロッピングかもしれないので、次のループも回す
                                                continue;
                                            }
                                        }
                                    }
                                }
                            }
                            // The camera list is read again for every permitted equipment type,
                            // including decoders, recorders and encoders; a failed query skips
                            // both decoder setup and camera nodes.
                            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out cmdInfoCamera);
                            if (cmdInfoCamera.CommandStatus == CommandStatus.Success)
                            {
                                Collection<CameraModel> cameras = new Collection<CameraModel>();
                                if (0 == ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(equipmentModel.EquipmentId, ref cameras))
                                {
                                    // A decoder gets a control panel in the decoder area rather
                                    // than a tree node.
                                    if (equipmentModel.EquipmentType == (int)EquipmentType.Decoder)
                                    {
                                        // One panel per decoder; its cameras are not listed in the
                                        // tree.
                                        DecoderPanel uc = new DecoderPanel();

                                        uc.EquipmentId = equipmentModel.EquipmentId;
                                        // Only the first camera row is used; an empty list makes
                                        // the indexer throw ArgumentOutOfRangeException.
                                        uc.CameraId = cameras[0].CameraId;
                                        uc.DecoderName = equipmentModel.EquipmentName;
                                        // The equipment id is stored in Tag so
                                        // decorderControlUC_AreaSelected can tell which panel
                                        // raised the event.
                                        uc.Tag = equipmentModel.EquipmentId;
                                        // Subscribed before any area is shown, so selections made
                                        // on this panel clear the others.
                                        uc.AreaSelected += new EventHandler(decorderControlUC_AreaSelected);

                                        // Dictionary.Add throws on a repeated equipment id, so
                                        // each decoder id must appear once in the list.
                                        _decoderPanelDictionary.Add(equipmentModel.EquipmentId, uc);

                                        // GetStatus queries the decoder for its current screen
                                        // layout and area contents.
                                        var decoderData = uc.GetStatus();
                                        if (decoderData.Result == DecoderControlResult.Success)
                                        {
                                            // The decoder's screen value is cast directly to the
                                            // area mode, so their integer values must match.
                                            uc.AreaMode = (DecoderAreaUC.AreaModeType)decoderData.Screen;
                                            // Area numbers from the decoder run from 1 up to the
                                            // integer value of SixMode; SetAreaInfo takes a
                                            // 0-based index, hence i - 1.
                                            for (int i = 1; i <= (int)DecoderAreaUC.AreaModeType.SixMode; i++)
                                            {
                                                // Null means the decoder reported nothing for that
                                                // area, and the area is left as it was.
                                                var areaInfoItem = decoderData.GetAreaInfo(i);
                                                if (areaInfoItem != null)
                                                {
                                                    DecoderAreaUC.DecoderInfo info = GetEquipmentInfo(areaInfoItem.Address, areaInfoItem.Title, areaInfoItem.ModelType, areaInfoItem.State, areaInfoItem.Sequence);
                                                    // Area contents are resolved against the tree as
                                                    // built so far in this loop, so cameras of equipment
                                                    // listed after this decoder are not yet found and
                                                    // come back as unknown.
                                                    uc.SetAreaInfo(i - 1, info);
                                                }
                                            }

                                            // The title is drawn only when the status query
                                            // succeeded.
                                            uc.DispDecoderTitle();
                                        }
                                        else
                                        {
                                            // 未接続ならば1分割を初期値にする
                                            uc.AreaMode = DecoderAreaUC.AreaModeType.OneMode;
                                        }

                                        // Runs in both branches so the panel paints its mode and
                                        // areas at once.
                                        uc.UpdateDispInfo();

                                        // The first decoder found wins; later decoders never
                                        // replace it because the id is no longer 0.
                                        if (_topLeftEquipmentId == 0)
                                        {
                                            _topLeftEquipmentId = equipmentModel.EquipmentId;
                                        }
                                    }
                                    else
                                    {
                                        // Cameras of recorders, encoders and network cameras
                                        // become nodes, subject to the mic, permission and
                                        // four-stream filters below.
                                        foreach (CameraModel camera in cameras)
                                        {
                                            // Cameras that MicInfoManager identifies as network
                                            // microphones by catalog name and version never get a
                                            // node.
                                            if (!MicInfoManager.Instance.CheckNetworkMic(camera.CatalogName, camera.VersionNo))
                                            {

                                                // Cameras are checked with 1 as the first argument,
                                                // unlike the equipment check earlier, which passes
                                                // 0.
                                                if (PermissionController.Instance.LogOnUserInfo.
                                                    CameraPartition.EnableCameras.Contains(
                                                    1, camera.CameraId))
                                                {
                                                    // 4ストリームモードON時のクロッピングモード以外は登録しない
                                                    if (camera.FourStreamMode == (int)ConstantManager.FourStreamModeStatus.Off
                                                        || Lorvolin.Bus.Asx.Logic.Equipments.Common.CapabilityInfoCommon.CheckCroppingModeFunction(
                                                        camera.DispCatalogName, camera.VersionNo))
                                                    {
                                                        // Each node carries every connection detail a
                                                        // decoder needs, so StartLive and the
                                                        // GetEquipmentInfo lookups can copy it straight into
                                                        // a DecoderInfo.
                                                        DecoderTreeNode cameraNode = new DecoderTreeNode();
                                                        cameraNode.Text = camera.CameraName;
                                                        cameraNode.CameraName = camera.CameraName;
                                                        cameraNode.CameraId = camera.CameraId;
                                                        cameraNode.CameraCh = camera.ChannelId;
                                                        // Overwritten a few lines below with the equipment
                                                        // model's id; that later value is the one the node
                                                        // keeps.
                                                        cameraNode.EquipmentId = camera.EquipmentId;

                                                        cameraNode.EquipmentName = equipmentModel.EquipmentName;
                                                        // Final equipment id for the node;
                                                        // DecoderInfo.equipmentID and the NG icon checks use
                                                        // this value.
                                                        cameraNode.EquipmentId = equipmentModel.EquipmentId;
                                                        cameraNode.EquipmentType = equipmentModel.EquipmentType;
                                                        cameraNode.CameraIpAddress = camera.IPAddress;
                                                        cameraNode.CameraPort = camera.HttpPortNo;
                                                        cameraNode.CameraLoginId = camera.CameraLogId;
                                                        cameraNode.CameraLoginPassword = camera.CameraLogPass;
                                                        cameraNode.CameraDispCatalogName = NameChangeManager.Instance.GetAfterName(camera.DispCatalogName);
                                                        // The node's camera compress type is filled from the
                                                        // camera's FTP port field, as the existing note on
                                                        // this line says.
                                                        cameraNode.CameraCompressType = camera.FtpPortNo;//本当はこっちのポートだが、使わないので推奨ポートを使う

                                                        // Equipment address fields describe the parent
                                                        // recorder, encoder or network camera; the recorder
                                                        // and encoder lookups compare either these or the
                                                        // camera address depending on ipType.
                                                        cameraNode.EquipmentIpAddress = equipmentModel.IPAddress;
                                                        cameraNode.EquipmentPort = equipmentModel.HttpPortNo;
                                                        cameraNode.EquipmentLoginId = equipmentModel.EquipmentLoginId;
                                                        cameraNode.EquipmentLoginPassword = equipmentModel.EquipmentLoginPass;
                                                        cameraNode.EquipmentCompressType = camera.CompressType;
                                                        cameraNode.EncoderCh = camera.EncChannelId;
                                                        cameraNode.GetTarget = camera.GetTarget;
                                                        // カメラ編成
                                                        int nowIconList = IconManager.SerchCameraIconType(camera.PanTiltType);
                                                        cameraNode.ImageIndex = nowIconList;         // カメラアイコン状態
                                                        cameraNode.SelectedImageIndex = nowIconList; // カメラアイコン状態

                                                        // Network cameras are placed by their equipment's
                                                        // four-stream mode; cameras of recorders and
                                                        // encoders always become children.
                                                        if (equipmentModel.EquipmentType == (int)EquipmentType.NetworkCamera)
                                                        {
                                                            // Any value outside Off, Primary and Secondary
                                                            // throws, which aborts building the rest of the
                                                            // tree.
                                                            switch ((ConstantManager.FourStreamModeStatus)equipmentModel.FourStreamMode)
                                                            {
                                                                // With four-stream off, each camera becomes a
                                                                // top-level node.
                                                                case ConstantManager.FourStreamModeStatus.Off:
                                                                    tvwDecoderEquipmentUnit.Nodes.Add(cameraNode);
                                                                    break;
                                                                //4ストリームON、クロッピング以外のカメラは登録なし
                                                                case ConstantManager.FourStreamModeStatus.Primary:
                                                                    // Cropping streams become children of the parent
                                                                    // node created earlier; that parent is in the tree
                                                                    // only if the earlier cropping search added it.
                                                                    if (camera.StreamType == (int)StreamType.CroppingMode)
                                                                    {
                                                                        cameraNode.Text = camera.CameraName;

                                                                        // エンコーダアイコン
                                                                        nowIconList = IconManager.SerchEquipmentIconType(equipmentModel.EquipmentId);
                                                                        cameraNode.ImageIndex = nowIconList;         // カメラアイコン状態
                                                                        cameraNode.SelectedImageIndex = nowIconList; // カメラアイコン状態

                                                                        // Uses the equipment's icon, not the camera's
                                                                        // pan-tilt icon set above.
                                                                        equipmentNode.Nodes.Add(cameraNode); //クロッピングモード
                                                                    }
                                                                    else if (camera.EncChannelId == (int)ConstantManager.CamChannel.Primary)
                                                                    {
                                                                        // The primary channel is shown at top level under
                                                                        // its four-stream channel name, which also becomes
                                                                        // its CameraName so the decoder title lookups match
                                                                        // on it.
                                                                        cameraNode.Text = camera.FourStreamChName;
                                                                        cameraNode.CameraName = camera.FourStreamChName;
                                                                        tvwDecoderEquipmentUnit.Nodes.Add(cameraNode);//1ストリーム
                                                                    }
                                                                    break;
                                                                //4ストリームOFFのカメラを登録しない
                                                                case ConstantManager.FourStreamModeStatus.Secondary:
                                                                    // In secondary mode only the primary encoder channel
                                                                    // is listed; other channels get no node.
                                                                    if (camera.EncChannelId == (int)ConstantManager.CamChannel.Primary)
                                                                    {
                                                                        tvwDecoderEquipmentUnit.Nodes.Add(cameraNode);
                                                                    }
                                                                    break;
                                                                default:
                                                                    // Four-stream mode value not handled above.
                                                                    throw new Exception("4ストリームモードエラー");
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Recorder and encoder cameras hang under the
                                                            // equipment node added at the top of this entry.
                                                            equipmentNode.Nodes.Add(cameraNode);//エンコーダ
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
        }

        /// <summary>
        /// IPアドレスに対応した機器情報を返す
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="title"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        private DecoderAreaUC.DecoderInfo GetEquipmentInfo(string ipAddress, string title, string modelType, string state, string sequence)
        {
            // Maps what the decoder reports for one area to a tree node's connection details; the
            // lookup runs only when sequence is the literal "NULL" and both title and address are
            // present. Example: modelType "CAMERA" first tries top-level network cameras, then
            // recorder children by camera address.
            APLog.Print("DecoderForm", APLog.LogLevel.Info, "GetEquipmentInfo() "
                + "ip=" + ipAddress
                + ", title=" + title
                + ", modelType=" + modelType
                + ", state=" + state
                + ", sequence=" + sequence
                );

            DecoderAreaUC.DecoderInfo info = new DecoderAreaUC.DecoderInfo();

            // Any other sequence value, or a missing title or address, skips the tree search and
            // falls to the placeholder handling below.
            if (sequence == "NULL"
                && !string.IsNullOrEmpty(title)
                && !string.IsNullOrEmpty(ipAddress))
            {
                switch (modelType)
                {
                    // A cameraID of 0 means no match, so a failed network camera search falls
                    // through to recorders, this time matching the camera's own address.
                    case "CAMERA": // カメラを探す
                        info = GetEquipmentInfoCamera(ipAddress, title, state);
                        // DecoderInfo's default cameraID of 0 is the no-match marker used
                        // throughout.
                        if (info.cameraID == 0)
                        {
                            // エンコーダも探す(1:カメラのアドレスで探す)
                            info = GetEquipmentInfoRecoder(1, ipAddress, title, state);
                        }
                        break;

                    case "RECORDER": // 録画機を探す(0:機器のアドレスで探す)
                        // ipType 0 compares against the recorder's own address.
                        info = GetEquipmentInfoRecoder(0, ipAddress, title, state);
                        break;

                    case "ENCODER": // エンコーダを探す。ない場合は、録画機の可能性を探す(デコーダから録画機までUDP化)
                        // Searched among encoder children by equipment address; on no match the
                        // recorder search is tried with camera addresses.
                        info = GetEquipmentInfoEncoder(ipAddress, title, state);

                        if (info.cameraID == 0)
                        {
                            info = GetEquipmentInfoRecoder(1, ipAddress, title, state);
                        }
                        break;
                }
            }

            // 表示データなし系
            if (info.cameraID == 0)
            {
                // Any value other than "NULL" is treated as a running sequence, and the area is
                // labelled "Sequence" with no camera id.
                if (sequence != "NULL") // シーケンス動作中
                {
                    APLog.Print("DecoderForm", APLog.LogLevel.Info, "GetEquipmentInfo() " + "シーケンス中");

                    info = new DecoderAreaUC.DecoderInfo();
                    info.cameraName = "Sequence";
                }
                else if (!string.IsNullOrEmpty(ipAddress) || !string.IsNullOrEmpty(title)) // 設定されているが、不明
                {
                    // A title or address was reported but no node matched, so the area is labelled
                    // "Unknown Camera"; with neither present, the empty info is returned as is.
                    APLog.Print("DecoderForm", APLog.LogLevel.Info, "GetEquipmentInfo() " + "不明なカメラ");

                    info = new DecoderAreaUC.DecoderInfo();
                    info.cameraName = "Unknown Camera";
                }
            }

            // Callers read cameraID to tell real matches from placeholders.
            return info;
        }

        /// <summary>
        /// 録画機情報の取得
        /// </summary>
        /// <param name="ipType">比較するアドレスの種類(0:機器 それ以外:カメラ)</param>
        /// <param name="ipAddress">ターゲットアドレス</param>
        /// <param name="title">ターゲット機器名</param>
        /// <param name="state">ライブ/再生 中に使用しているなら、再生に使用</param>
        /// <returns></returns>
        private DecoderAreaUC.DecoderInfo GetEquipmentInfoRecoder(int ipType, 
                                                                            string ipAddress, string title, string state)
        {
            // Searches only the children of top-level recorder nodes; the last match wins because
            // the loop does not stop at the first.
            DecoderAreaUC.DecoderInfo info = new DecoderAreaUC.DecoderInfo();
            // Only top-level nodes are scanned, and recorder children one level below them.
            foreach (TreeNode node in tvwDecoderEquipmentUnit.Nodes)
            {
                DecoderTreeNode oNode = (DecoderTreeNode)node;
                if (oNode.EquipmentType == (int)EquipmentType.Recorder)
                {
                    foreach (TreeNode cNode in oNode.Nodes)
                    {
                        DecoderTreeNode oNodeC = (DecoderTreeNode)cNode;
                        string tempIpType=null;
                        // 0 compares the recorder's address stored on the child, any other value
                        // compares the camera's own address.
                        if(ipType == 0)
                        {
                            tempIpType = oNodeC.EquipmentIpAddress;
                        }
                        else
                        {
                            tempIpType = oNodeC.CameraIpAddress;
                        }
                        // The stored address may be a host name, so it is resolved before
                        // comparing with the decoder's numeric address; a failed resolve returns
                        // null and never matches.
                        if (ipAddress == ConvertHostNameToIpAddress(tempIpType)
                            && oNodeC.CameraName == title)
                        {
                            // Every connection detail the node holds is copied, so the area can
                            // later be restarted from SelectAreaInfo without another lookup.
                            info.getTarget = oNodeC.GetTarget;
                            info.cameraID = oNodeC.CameraId;
                            info.cameraCH = oNodeC.CameraCh;
                            info.cameraCompressType = oNodeC.CameraCompressType;
                            info.cameraPort = oNodeC.CameraPort;
                            info.cameraCatalogName = oNodeC.CameraDispCatalogName;
                            info.cameraName = oNodeC.CameraName;
                            info.cameraIpAddress = oNodeC.CameraIpAddress;
                            info.cameraLoginId = oNodeC.CameraLoginId;
                            info.cameraLoginPassword = oNodeC.CameraLoginPassword;
                            info.equipmentType = oNodeC.EquipmentType;
                            info.equipmentID = oNodeC.EquipmentId;
                            info.equipmentPort = oNodeC.EquipmentPort;
                            info.equipmentIpAddress = oNodeC.EquipmentIpAddress;
                            info.equipmentLoginId = oNodeC.EquipmentLoginId;
                            info.equipmentLoginPassword = oNodeC.EquipmentLoginPassword;
                            info.equipmentName = oNodeC.EquipmentName;
                            info.equipmentCompressType = oNodeC.EquipmentCompressType;
                            info.encoderCH = oNodeC.EncoderCh;
                            info.imageIndex = oNodeC.ImageIndex;
                            // Only the exact string "LIVE" means live; any other state, including
                            // null, is recorded as Play.
                            if (state == "LIVE")
                            {
                                info.state = DecoderAreaUC.State.Live;
                            }
                            else
                            {
                                info.state = DecoderAreaUC.State.Play;
                            }
                        }
                    }
                }
            }
            return info;
        }

        /// <summary>
        /// カメラ機器情報の取得
        /// </summary>
        /// <param name="ipAddress">ターゲットアドレス</param>
        /// <param name="title">ターゲット機器名</param>
        /// <param name="state">ライブ/再生 中に使用しているなら、再生に使用</param>
        /// <returns></returns>
        private DecoderAreaUC.DecoderInfo GetEquipmentInfoCamera(string ipAddress, string title, string state)
        {
            // Checks top-level network camera nodes only, matching both address and camera name;
            // cropping children and recorder cameras are not seen here.
            DecoderAreaUC.DecoderInfo info = new DecoderAreaUC.DecoderInfo();
            foreach (TreeNode node in tvwDecoderEquipmentUnit.Nodes)
            {
                DecoderTreeNode oNode = (DecoderTreeNode)node;
                
                // Compares the equipment address, which for a network camera node is the camera
                // device's own address.
                if (oNode.EquipmentType == (int)EquipmentType.NetworkCamera
                    && ipAddress == ConvertHostNameToIpAddress(oNode.EquipmentIpAddress)
                    && oNode.CameraName == title)
                {
                    info.getTarget = oNode.GetTarget;
                    info.cameraID = oNode.CameraId;
                    info.cameraCH = oNode.CameraCh;
                    info.cameraCompressType = oNode.CameraCompressType;
                    info.cameraPort = oNode.CameraPort;
                    info.cameraCatalogName = oNode.CameraDispCatalogName;
                    info.cameraName = oNode.CameraName;
                    info.cameraIpAddress = oNode.CameraIpAddress;
                    info.cameraLoginId = oNode.CameraLoginId;
                    info.cameraLoginPassword = oNode.CameraLoginPassword;
                    info.equipmentType = oNode.EquipmentType;
                    info.equipmentID = oNode.EquipmentId;
                    info.equipmentPort = oNode.EquipmentPort;
                    info.equipmentIpAddress = oNode.EquipmentIpAddress;
                    info.equipmentLoginId = oNode.EquipmentLoginId;
                    info.equipmentLoginPassword = oNode.EquipmentLoginPassword;
                    info.equipmentName = oNode.EquipmentName;
                    info.equipmentCompressType = oNode.EquipmentCompressType;
                    info.encoderCH = oNode.EncoderCh;
                    info.imageIndex = oNode.ImageIndex;
                    if (state == "LIVE")
                    {
                        info.state = DecoderAreaUC.State.Live;
                    }
                    else
                    {
                        info.state = DecoderAreaUC.State.Play;
                    }
                }
            }
            return info;
        }

        /// <summary>
        /// エンコーダ機器情報の取得
        /// </summary>
        /// <param name="ipAddress">ターゲットアドレス</param>
        /// <param name="title">ターゲット機器名</param>
        /// <param name="state">ライブ/再生 中に使用しているなら、再生に使用</param>
        /// <returns></returns>
        private DecoderAreaUC.DecoderInfo GetEquipmentInfoEncoder(string ipAddress, string title, string state)
        {
            // Scans the children of top-level encoder nodes, matching the encoder's address and
            // the camera name; the last match wins.
            DecoderAreaUC.DecoderInfo info = new DecoderAreaUC.DecoderInfo();
            foreach (TreeNode node in tvwDecoderEquipmentUnit.Nodes)
            {
                DecoderTreeNode oNode = (DecoderTreeNode)node;
                // Only encoder parents are searched; GetEquipmentInfo falls back to the recorder
                // search when this finds nothing.
                if (oNode.EquipmentType == (int)EquipmentType.Encoder)
                {
                    foreach (TreeNode cnode in oNode.Nodes)
                    {
                        DecoderTreeNode oNodeC = (DecoderTreeNode)cnode;
                        // Resolved the same way as in the recorder lookup, so host-name entries
                        // still match numeric addresses.
                        if (ipAddress == ConvertHostNameToIpAddress(oNodeC.EquipmentIpAddress) 
                            && title == oNodeC.CameraName)
                        {
                            info.getTarget = oNodeC.GetTarget;
                            info.cameraID = oNodeC.CameraId;
                            info.cameraCH = oNodeC.CameraCh;
                            info.cameraCompressType = oNodeC.CameraCompressType;
                            info.cameraPort = oNodeC.CameraPort;
                            info.cameraCatalogName = oNodeC.CameraDispCatalogName;
                            info.cameraName = oNodeC.CameraName;
                            info.cameraIpAddress = oNodeC.CameraIpAddress;
                            info.cameraLoginId = oNodeC.CameraLoginId;
                            info.cameraLoginPassword = oNodeC.CameraLoginPassword;
                            info.equipmentType = oNodeC.EquipmentType;
                            info.equipmentID = oNodeC.EquipmentId;
                            info.equipmentPort = oNodeC.EquipmentPort;
                            info.equipmentIpAddress = oNodeC.EquipmentIpAddress;
                            info.equipmentLoginId = oNodeC.EquipmentLoginId;
                            info.equipmentLoginPassword = oNodeC.EquipmentLoginPassword;
                            info.equipmentName = oNodeC.EquipmentName;
                            info.equipmentCompressType = oNodeC.EquipmentCompressType;
                            info.encoderCH = oNodeC.EncoderCh;
                            info.imageIndex = oNodeC.ImageIndex;
                            if (state == "LIVE")
                            {
                                info.state = DecoderAreaUC.State.Live;
                            }
                            else
                            {
                                info.state = DecoderAreaUC.State.Play;
                            }
                        }
                    }
                }
            }
            return info;
        }

        /// <summary>
        /// ライブ再生を開始する
        /// </summary>
        /// <param name="node">起動要求があった機器</param>
        private void StartLive(DecoderTreeNode node)
        {
            // Copies the clicked node into a DecoderInfo marked Live and sends it to the first
            // selected decoder area; with no area selected nothing is sent.
            APLog.Print("DecoderForm", APLog.LogLevel.Info, "StartLive() Start");
            bool retStat = false;

            // Built before the loop so the same details both drive the decoder and become
            // SelectAreaInfo on success.
            DecoderAreaUC.DecoderInfo info = new DecoderAreaUC.DecoderInfo();
            // 接続情報はCAMERA型。ライブモードで開始
            info.getTarget = node.GetTarget;
            info.cameraID = node.CameraId;
            info.cameraCH = node.CameraCh;
            info.cameraCompressType = node.CameraCompressType;
            info.cameraPort = node.CameraPort;
            info.cameraCatalogName = node.CameraDispCatalogName;
            info.cameraName = node.CameraName;
            info.cameraIpAddress = node.CameraIpAddress;
            info.cameraLoginId = node.CameraLoginId;
            info.cameraLoginPassword = node.CameraLoginPassword;
            info.equipmentType = node.EquipmentType;
            info.equipmentID = node.EquipmentId;
            info.equipmentPort = node.EquipmentPort;
            info.equipmentIpAddress = node.EquipmentIpAddress;
            info.equipmentLoginId = node.EquipmentLoginId;
            info.equipmentLoginPassword = node.EquipmentLoginPassword;
            info.equipmentName = node.EquipmentName;
            info.equipmentCompressType = node.EquipmentCompressType;
            info.encoderCH = node.EncoderCh;
            info.imageIndex = node.ImageIndex;
            info.state = DecoderAreaUC.State.Live;

            // At most one panel is used: the loop stops after the first one with a selected area.
            foreach (DecoderPanel uc in _decoderPanelDictionary.Values)
            {
                if (uc.SelectPosition >= 0)
                {
                    // SelectAreaInfo is replaced only when the decoder accepts the camera, so
                    // after a failure it still describes what the area was showing before.
                    if (uc.StartLive(info))
                    {
                        // 接続に成功したら、表示データを更新、最後の選択状態を記録
                        uc.SelectAreaInfo = info;
                    }
                    else
                    {
                        // Tries to put the area back as it was: live restarts live, playback
                        // restarts playback. Any other state leaves retStat false.
                        switch (uc.SelectAreaInfo.state)
                        {
                            case DecoderAreaUC.State.Live:
                                retStat = uc.StartLive(); // 前回の状態がライブなら、ライブで開始
                                break;

                            case DecoderAreaUC.State.Play:
                                retStat = uc.StartPlay(DecoderAreaUC.PlayCommand.StartPlay); // 前回が再生なら再生で開始
                                break;
                        }

                        // When the area cannot be restored, it is cleared and its live stream
                        // stopped so it does not keep showing a failed state.
                        if (!retStat)
                        {
                            uc.Clear(uc.SelectPosition);
                            uc.StopLive(uc.SelectPosition);
                        }

                        // Logged on every failure, whether or not the old state was restored.
                        AsDateTime time = AsDateTime.FromNow();
                        ASDBRemoteObjectManager.Instance.ASDB.AddNetworkErrorLog(
                            time.Gmt, "NW_LOG_DECODER_CONTROL_ERR",
                            uc.EquipmentId, uc.CameraId,
                            time.Summertime, time.TimeZone
                        );
                        // 接続に失敗したら、エラー表示する
                        if (info.equipmentCompressType == 5)
                        {
                            // An equipmentCompressType of 5 picks the
                            // MF_MSG_DECODER_CONTROL_NG_H265 text instead of the general failure
                            // message.
                            MessageBox.Show(MainAPResource.MF_MSG_DECODER_CONTROL_NG_H265, MainAPResource.MF_MSG_DECODER_CONTROL_TITLE,
                                                    MessageBoxButtons.OK, MessageBoxIcon.Hand,
                                                    MessageBoxDefaultButton.Button1, 0);
                        }
                        else
                        {
                            MessageBox.Show(MainAPResource.MF_MSG_DECODER_CONTROL_NG,
                                                    MainAPResource.MF_MSG_DECODER_CONTROL_TITLE,
                                                    MessageBoxButtons.OK, MessageBoxIcon.Hand,
                                                    MessageBoxDefaultButton.Button1, 0);
                        }
                    }

                    // Redrawn on both success and failure so the area shows the final state.
                    uc.UpdateDispInfo();

                    DispHddPanel();
                    // Stops after the first selected panel, so DispHddPanel and the redraw run
                    // once.
                    break;
                }
            }
            
            APLog.Print("DecoderForm", APLog.LogLevel.Info, "StartLive() End");
        }

        /// <summary>
        /// ホスト名をIPアドレスに変換する
        /// </summary>
        /// <param name="ipAddress">IPアドレス</param>
        /// <returns></returns>
        private string ConvertHostNameToIpAddress(string ipAddress)
        {
            // Returns empty input and literal IP strings unchanged, resolves anything else through
            // DNS and takes the first address, and returns null if resolution throws.
            string retIpAddress = ipAddress;
            try
            {
                // Null or empty input skips resolution and is returned as given.
                if (!string.IsNullOrEmpty(ipAddress))
                {
                    System.Net.IPAddress ip;
                    // A string that already parses as an address is returned as the original text,
                    // not a normalized form.
                    if (!System.Net.IPAddress.TryParse(ipAddress, out ip))
                    {
                        // Only the first address of the host entry is used, so a host with several
                        // addresses matches on that one alone.
                        retIpAddress = System.Net.Dns.GetHostEntry(ipAddress).AddressList[0].ToString();
                    }
                }
            }
            catch (Exception)
            {
                // Lookup failures yield null, which never equals the non-empty address the callers
                // compare with.
                retIpAddress = null;
            }
            return retIpAddress;
        }

        /// <summary>
        /// 機器Treeのアイコンを設定する
        /// </summary>
        private void SetHealthCheckNgIcon()
        {
            // A null collection, as may be passed to the constructor, leaves every icon unchanged.
            if (_healthCheckNgEquipmentIdCollection != null)
            {
                foreach (TreeNode tn in tvwDecoderEquipmentUnit.Nodes)
                {
                    // Casts every top-level node to EquipmentTreeNode, which the DecoderTreeNode
                    // instances in this tree must satisfy; child nodes are not checked.
                    EquipmentTreeNode equipmentTreeNode = (EquipmentTreeNode)tn;

                    // Stops at the first matching id, so duplicate ids in the collection change an
                    // icon only once.
                    foreach (int Id in _healthCheckNgEquipmentIdCollection)
                    {
                        if (Id == equipmentTreeNode.EquipmentId)
                        {
                            // IconManager.ChangeIconNG turns the current icon index into its NG
                            // counterpart; both the normal and selected images are updated.
                            int iStatus = IconManager.ChangeIconNG(equipmentTreeNode.ImageIndex);
                            equipmentTreeNode.ImageIndex = iStatus;         // 機器アイコン状態(NG)
                            equipmentTreeNode.SelectedImageIndex = iStatus; // 機器アイコン状態(NG)
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 機器Treeのアイコンを設定する
        /// </summary>
        private void SetCameraDisconnectIcon(TreeNodeCollection treeNodeCollection)
        {
            // Recurses depth first, handling a node's children before the node itself, and marks
            // any node whose CameraId is in the disconnected list.
            if (_disconnectedCameraIdCollection != null)
            {
                foreach (TreeNode tn in treeNodeCollection)
                {
                    // Nodes with direct children recurse first; GetNodeCount(false) counts only
                    // the immediate children.
                    if (tn.GetNodeCount(false) != 0)
                    {
                        SetCameraDisconnectIcon(tn.Nodes);
                    }
                    // Uses as rather than a cast, so a node of another type yields null instead of
                    // throwing.
                    EquipmentTreeNode equipmentTreeNode = tn as EquipmentTreeNode;
                    if (equipmentTreeNode == null)
                    {
                        // Returns from this level entirely, so remaining siblings in this
                        // collection are not checked.
                        return;
                    }

                    foreach (int Id in _disconnectedCameraIdCollection)
                    {
                        if (equipmentTreeNode.CameraId == Id)
                        {
                            int iStatus = IconManager.ChangeIconNG(equipmentTreeNode.ImageIndex);
                            equipmentTreeNode.ImageIndex = iStatus;         // 機器アイコン状態(NG)
                            equipmentTreeNode.SelectedImageIndex = iStatus; // 機器アイコン状態(NG)
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 各操作コマンドを送信する
        /// </summary>
        /// <param name="cmd">操作コマンド</param>
        private void StartPlay(DecoderAreaUC.PlayCommand cmd, AsDateTime time)
        {
            // Sends one playback command to the first selected decoder area; on failure it
            // restores the previous state, logs and reports, the same way StartLive does.
            APLog.Print("DecoderForm", APLog.LogLevel.Info, "StartPlay() Start");
            bool retStat = false;
            bool liveStat = false;
            // Only the first panel with a selected area is handled; the loop always breaks after
            // it.
            foreach (DecoderPanel ctrl in _decoderPanelDictionary.Values)
            {
                // Panels with SelectPosition -1 are skipped.
                if (ctrl.SelectPosition >= 0)
                {
                    // 再生からスタートしないコマンドは、再生中のみ処理
                    if (!(cmd == DecoderAreaUC.PlayCommand.StartPlay || cmd == DecoderAreaUC.PlayCommand.GoToDate
                        || cmd == DecoderAreaUC.PlayCommand.GoToLast
                        || ctrl.SelectAreaInfo.state == DecoderAreaUC.State.Play))
                    {
                        break;
                    }

                    // Only GoToDate passes the time along; the other commands go through the
                    // overload without a time.
                    if (cmd == DecoderAreaUC.PlayCommand.GoToDate)
                    {
                        retStat = ctrl.StartPlay(cmd, time);
                    }
                    else
                    {
                        retStat = ctrl.StartPlay(cmd);
                    }

                    if (retStat)
                    {
                        // 成功したら、表示データを更新、最後の選択状態を記録
                        DecoderAreaUC.DecoderInfo newInfo = ctrl.SelectAreaInfo;
                        // A successful stop records the area as Live, while every other command
                        // records Play; that state decides whether the next playback-only command
                        // is accepted.
                        if (cmd == DecoderAreaUC.PlayCommand.StopPlay)
                        {
                            newInfo.state = DecoderAreaUC.State.Live;
                        }
                        else
                        {
                            newInfo.state = DecoderAreaUC.State.Play;
                        }
                        ctrl.SelectAreaInfo = newInfo;
                    }
                    else
                    {
                        // Same fallback as in StartLive: the recorded previous state decides
                        // whether live or playback restarts, and any other state leaves liveStat
                        // false.
                        switch (ctrl.SelectAreaInfo.state)
                        {
                            case DecoderAreaUC.State.Live:
                                liveStat = ctrl.StartLive(); // 動作に失敗したら、前回の状態がライブなら、ライブで開始
                                break;

                            case DecoderAreaUC.State.Play:
                                liveStat = ctrl.StartPlay(DecoderAreaUC.PlayCommand.StartPlay); // 動作に失敗したら、前回が再生なら再生で開始
                                break;
                        }
                        // Clears and stops the area when neither the command nor the fallback
                        // worked.
                        if (!liveStat)
                        {
                            ctrl.Clear(ctrl.SelectPosition);
                            ctrl.StopLive(ctrl.SelectPosition);
                        }

                        AsDateTime timeNet = AsDateTime.FromNow();
                        ASDBRemoteObjectManager.Instance.ASDB.AddNetworkErrorLog(
                            timeNet.Gmt, "NW_LOG_DECODER_CONTROL_ERR",
                            ctrl.EquipmentId, ctrl.CameraId,
                            timeNet.Summertime, timeNet.TimeZone
                        );
                        // 失敗したら、エラー表示する
                        MessageBox.Show(MainAPResource.MF_MSG_DECODER_CONTROL_NG,
                                                                    MainAPResource.MF_MSG_DECODER_CONTROL_TITLE,
                                                                    MessageBoxButtons.OK,
                                                                    MessageBoxIcon.Hand,
                                                                    MessageBoxDefaultButton.Button1,
                                                                    0);
                    }

                    // Reached only for accepted commands; commands ignored by the state check
                    // break out before redrawing.
                    ctrl.UpdateDispInfo();

                    DispHddPanel();
                    // Only one panel is ever driven per command.
                    break;
                }
            }
            
            APLog.Print("DecoderForm", APLog.LogLevel.Info, "StartPlay() End");
        }

        /// <summary>
        /// ハードディスク操作パネルを表示する
        /// </summary>
        private void DispHddPanel()
        {
            // Shows the playback and go-to-date panels only for a recorder camera in the selected
            // area, and the audio panel for any camera there; with no selection all three are
            // hidden.
            APLog.Print("DecoderForm", APLog.LogLevel.Info, "DispHddPanel()");
            bool video = false;
            bool audio = false;

            // Does not stop at the first selected panel, so if several were selected the last one
            // in dictionary order would decide.
            foreach (DecoderPanel uc in _decoderPanelDictionary.Values)
            {
                if (uc.SelectPosition >= 0)
                {
                    // Example: a selected area showing a recorder's camera has a nonzero cameraID
                    // and Recorder type, so playback controls appear; a live network camera hides
                    // them.
                    if (uc.SelectAreaInfo.cameraID != 0 && uc.SelectAreaInfo.equipmentType == (int)EquipmentType.Recorder)
                    {
                        video = true;
                    }
                    else
                    {
                        video = false;
                    }

                    // Audio depends only on a camera being present, whatever the equipment type.
                    if (uc.SelectAreaInfo.cameraID != 0)
                    {
                        audio = true;
                    }
                    else
                    {
                        audio = false;
                    }
                }
            }
            // Both playback panels share one flag, so they always appear and disappear together.
            pnlPlayControl.Visible = video;
            pnlGoToDateControl.Visible = video;
            pnlAudioOnOff.Visible = audio;
        }

        /// <summary>
        /// 録画日時を指定するコントロールの初期化を行う
        /// </summary>
        private void SetMarkAtDateTime()
        {
            // Sets the date picker's pattern from the user's registry date format and fills the
            // hour and minute lists used by SetPlayBackTime and the go-to-date click.
            AsDateFormat format = RegistryAssistant.Instance.DateFormat;
            // A format not listed here leaves the picker's custom format as applied from
            // resources.
            switch (format)
            {
                case AsDateFormat.YYYY_MM_DD_Type1:
                    {
                        dtpPlayBackDate.CustomFormat = "yyyy/MM/dd";
                        break;
                    }
                case AsDateFormat.MM_DD_YYYY_Type1:
                    {
                        dtpPlayBackDate.CustomFormat = "MM/dd/yyyy";
                        break;
                    }
                case AsDateFormat.DD_MM_YYYY_Type1:
                    {
                        dtpPlayBackDate.CustomFormat = "dd/MM/yyyy";
                        break;
                    }
                case AsDateFormat.DD_MMM_YYYY_Type1:
                    {
                        dtpPlayBackDate.CustomFormat = "dd/MMM/yyyy";
                        break;
                    }
                case AsDateFormat.MMM_DD_YYYY_Type1:
                    {
                        dtpPlayBackDate.CustomFormat = "MMM/dd/yyyy";
                        break;
                    }
            }

            // True selects the 24-hour list of plain numbers 0 to 23; otherwise the AM/PM labels
            // are used.
            if (RegistryAssistant.Instance.TimeNotation)//24H
            {
                for (int i = 0; i < 24; i++)
                {
                    cboPlayBackHour.Items.Add(i);
                }
            }
            else//AM/PM
            {
                // The hour box is widened by 25 and moved left by the same amount, so its right
                // edge stays where it was while the longer labels fit.
                cboPlayBackHour.Width += 25;
                cboPlayBackHour.Location = new Point(cboPlayBackHour.Location.X - 25, cboPlayBackHour.Location.Y);
                // Keeps exactly 24 entries in hour order, so the item index always equals the
                // hour: index 0 is "AM 12", 12 is "PM 12", 23 is "PM 11".
                for (int i = 0; i < 24; i++)
                {
                    switch (i)
                    {
                        case 0:
                            cboPlayBackHour.Items.Add(AM + " 12");
                            break;
                        case 12:
                            cboPlayBackHour.Items.Add(PM + " 12");
                            break;
                        case 13:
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
                        case 23:
                            cboPlayBackHour.Items.Add(PM + " 11");
                            break;
                        default:
                            cboPlayBackHour.Items.Add(AM + " " + i);
                            break;
                    }
                }
            }
            // Sixty entries with the index equal to the minute; 0 to 9 are stored as two-digit
            // strings and 10 to 59 as integers, so their text is also two digits.
            for (int i = 0; i < 60; i++)
            {
                if (i < 10)
                {
                    cboPlayBackMinute.Items.Add("0" + i);
                }
                else
                {
                    cboPlayBackMinute.Items.Add(i);
                }
            }
        }

        /// <summary>
        /// 録画日時の初期値を設定する
        /// </summary>
        private void SetPlayBackTime()
        {
            // Starts the picker at today's date; the hour and minute lists are set from the
            // current time.
            dtpPlayBackDate.Value = DateTime.Now.Date;
            SetDisplayPlayBackTimeHour(cboPlayBackHour, DateTime.Now);
            // Setting Text on a drop-down list selects the matching item, which here is the entry
            // at the current minute's index.
            cboPlayBackMinute.Text = cboPlayBackMinute.Items[DateTime.Now.Minute].ToString();
        }

        /// <summary>
        /// 指定された時間に一致する時刻リストの位置を設定する
        /// </summary>
        /// <param name="cb">時刻を設定するコンボボックス</param>
        /// <param name="dt">指定された時間</param>
        private void SetDisplayPlayBackTimeHour(ComboBox cb, DateTime dt)
        {
            // Every case selects the item whose index equals the hour, which works for both list
            // styles because each holds 24 entries in hour order; for example 15 selects "15" or
            // "PM 3".
            switch (Convert.ToInt32(dt.Hour))
            {
                case 0:
                    cb.Text = cb.Items[0].ToString();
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
                case 12:
                    cb.Text = cb.Items[12].ToString();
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
                case 23:
                    cb.Text = cb.Items[23].ToString();
                    break;
            }
        }

        /// <summary>
        /// label背景色を透過する
        /// </summary>
        private void KeepTransparentBackgroundColor()
        {
            // Moves each label inside its picture box so its Transparent background shows the
            // button image rather than the panel colour behind.
            this.picGoToDate.Controls.Add(this.lblGoToDate);
            // Converts the label's panel-relative position into the picture box's coordinates.
            // Example: a label at left 30 over a picture box at left 20 becomes left 10 inside it.
            this.lblGoToDate.Top = this.lblGoToDate.Top - this.picGoToDate.Top;
            this.lblGoToDate.Left = this.lblGoToDate.Left - this.picGoToDate.Left;

            this.picGoToLast.Controls.Add(this.lblGoToLast);
            this.lblGoToLast.Top = this.lblGoToLast.Top - this.picGoToLast.Top;
            this.lblGoToLast.Left = this.lblGoToLast.Left - this.picGoToLast.Left;

            this.picAudioOn.Controls.Add(this.lblAudioOn);
            this.lblAudioOn.Top = this.lblAudioOn.Top - this.picAudioOn.Top;
            this.lblAudioOn.Left = this.lblAudioOn.Left - this.picAudioOn.Left;

            this.picAudioOff.Controls.Add(this.lblAudioOff);
            this.lblAudioOff.Top = this.lblAudioOff.Top - this.picAudioOff.Top;
            this.lblAudioOff.Left = this.lblAudioOff.Left - this.picAudioOff.Left;

        }

        /// <summary>
        /// 指定された位置にデコーダコントロールを表示する
        /// </summary>
        private void SetDecoderUC()
        {
            // Places the panels in a three-column grid with 10-pixel gaps; every panel is assumed
            // to have the same size as the one being placed.
            APLog.Print("DecoderForm", APLog.LogLevel.Info, "SetDecoderUC()");
            int i = 0;
            foreach (DecoderPanel uc in _decoderPanelDictionary.Values)
            {
                this.pnlDecoderArea.Controls.Add(uc);
                // y is the column, from the remainder, and x is the row, from the quotient.
                int y = i % 3;
                int x = i / 3;

                // Example: the fifth panel, i = 4, is in column 1 and row 1, so it sits at left
                // width + 20 and top height + 20.
                uc.Location = new Point(uc.Size.Width * y + 10 * (y + 1),
                                                uc.Size.Height * x + 10 * (x + 1));
                i++;
            }
        }

        /// <summary>
        /// 最初に使用するデコーダパネルの初期化を行う
        /// 優先度は、メイン画面から渡された機器、前回選択した機器
        /// </summary>
        private void InitialPosition()
        {
            // Picks the selected panel in order of priority: the id from the main window with area
            // 0, then the registry's saved id and area, and finally the first decoder with area 0.
            APLog.Print("DecoderForm", APLog.LogLevel.Info, "InitialPosition()");
            int equipmentId;
            int selectPosition;

            // A start id from the main window always begins at the first area, ignoring any saved
            // area.
            if (_startEquipmentId != 0)
            {
                equipmentId = _startEquipmentId;
                selectPosition = 0;
            }
            else
            {
                equipmentId = RegistryAssistant.Instance.OpeData.DecoderFormEquipmentId;
                selectPosition = RegistryAssistant.Instance.OpeData.DecoderFormSelectPositon;
            }

            // Falls back when the chosen id is not a decoder panel; with no decoders at all, no
            // panel is selected.
            if (!_decoderPanelDictionary.ContainsKey(equipmentId))
            {
                equipmentId = _topLeftEquipmentId;
                selectPosition = 0;
            }

            foreach (KeyValuePair<int, DecoderPanel> uc in _decoderPanelDictionary)
            {
                if (uc.Key == equipmentId)
                {
                    // An area number that is not below the integer value of the panel's AreaMode
                    // resets to 0, so a saved area that no longer exists under the current layout
                    // is not selected.
                    if (selectPosition < (int)uc.Value.AreaMode)
                    {
                        uc.Value.SelectPosition = selectPosition;
                    }
                    else
                    {
                        uc.Value.SelectPosition = 0;
                    }
                }
                else
                {
                    // Every other panel starts unselected, so only one panel has SelectPosition 0
                    // or more after loading.
                    uc.Value.SelectPosition = -1;
                }

            }
        }

        /// <summary>
        /// 選択されているコントロールが表示範囲に入るようようにスクロールする
        /// </summary>
        private void MoveScroll()
        {
            // Brings the first selected panel into view in the decoder area; without a selection
            // nothing scrolls.
            APLog.Print("DecoderForm", APLog.LogLevel.Info, "MoveScroll()");
            foreach (KeyValuePair<int, DecoderPanel> uc in _decoderPanelDictionary)
            {
                if (uc.Value.SelectPosition >= 0)
                {
                    // Scrolling only takes effect when the panel has been added to pnlDecoderArea,
                    // which SetDecoderUC did earlier in Load.
                    this.pnlDecoderArea.ScrollControlIntoView(uc.Value);
                    break;
                }
            }
        }
        #endregion
    }
}
