/*
 * Lets a user drag a camera's video out of one display area and drop it on another, tells a
 * box-drag zoom apart from a click, turns clicks into camera pan-tilt coordinates, and paints the
 * area outlines, selection and alarm frames. A left-button move past a small dead zone starts a
 * WinForms drag and mirrors the dragged equipment model into DragDropMemoryMap. The drop handlers
 * and NotifyDragDrop read that mirror once and clear it, and Area_QueryContinueDrag cancels the
 * drag when it is empty. A mouse-up first tries a drag-and-zoom and, if no box was zoomed, starts
 * _clickTimer so the click is handled only after the double-click interval. The click path uses
 * _selectPositon and _fishEyeCropNumber, which OnPaint also reads to draw fish-eye four-split
 * frames.
 */
#region using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Drawing.Imaging;
using System.ServiceModel;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.RemoteObjects;


using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.AsDB;
using OperationDataModel = Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

#endregion

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    public partial class ImageAreaUC : UserControl
    {
        /// <summary>
        /// 小画面を表示しているときセンサーの枠色
        /// </summary>
        private const uint COLOR_OUTLINE = 0xFF5F5F5F;

        /// <summary>
        /// コントロール名("Panel")
        /// </summary>
        private const string CTRNAME_PANEL = "Panel";

        /// <summary>
        /// コントロール名("ImageInformationBar")
        /// </summary>
        private const string CTRNAME_INFO = "ImageInformationBar";

        /// <summary>
        /// コマンド名("Play")
        /// </summary>
        private const string COMMANDNAME_PLAY = "Play";

        /// <summary>
        /// 小画面方法
        /// </summary>
        private AreaModeType _areaMode = AreaModeType.ThirteenAMode;

        /// <summary>
        /// 選択位置
        /// </summary>
        private int _selectPositon;

        /// <summary>
        /// 画像切替方法
        /// </summary>
        private bool _panTiltClick;

        /// <summary>
        /// シーケンス中かどうか
        /// </summary>
        private bool _sequence;

        /// <summary>
        /// 魚眼PTZ切り出し ４分割表示 枠表示タイマー
        /// </summary>
        private System.Windows.Forms.Timer _draw4PtzFrameTimer = null;

        /// <summary>
        /// ダブルクリックかどうか判定用タイマー
        /// </summary>
        private System.Windows.Forms.Timer _clickTimer;

        /// <summary>
        /// 魚眼映像（ 360映像、180映像、ＰＴＺ切り出し ４分割）を選択したら、魚眼枠を切り出したエリアに対する
        /// クリック位置（ｘ、ｙ）が切り替わるように、魚眼映像の切り出しエリアのの番号

        /// デフォルト切り出しエリア = 1 （だから、切り出していないのを１、魚眼映像の各分割エリアを（２、３、４、５）で表す）
        /// ４分割映像表示している中では、
        /// 　左上画面を切り出していたら ＝ ２
        /// 　右上画面を切り出していたら ＝ ３
        /// 　左下画面を切り出していたら ＝ ４
        /// 　右下画面を切り出していたら ＝ ５
        /// </summary>
        private int _fishEyeCropNumber = 1;

        /// <summary>
        /// デリゲート：映像クリア用デリゲート
        /// </summary>
        private BlackImageDelegate threadBlackImageDelegate;

        #region Area

        /// <summary>
        /// マウス移動.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void Area_MouseMove(object sender, MouseEventArgs e)
        {
            // Logs every move event that reaches this handler, so the log grows with pointer
            // movement for as long as the handler stays attached.
            string funcName = "Area_MouseMove()";
            APLog.Print("ImageAreUC", APLog.LogLevel.LOG_INFO, funcName);
            // Events raised by anything that is not a video control leave videoCtrl null; in that
            // case no drag starts, and only the down point is cleared on a non-left move.
            IVideoActiveX videoCtrl = sender as IVideoActiveX;

            if (e.Button == MouseButtons.Left)
            {
                // A dead zone of under 5 pixels each way around the press point keeps a small
                // jitter from starting a drag. For example, with a press at (100,100), a move to
                // (104,100) returns here, while a move to (105,100) starts the drag.
                if (_areaDownPoint.X - 5 < e.X && e.X < _areaDownPoint.X + 5 && _areaDownPoint.Y - 5 < e.Y && e.Y < _areaDownPoint.Y + 5)
                {
                    return;
                }
                if (videoCtrl != null)
                {
                    OperationDataModel.EquipmentModel model = GetEquipmentModelFromCameraID(videoCtrl.CameraId);
                    APLog.Print("ImageAreUC", APLog.LogLevel.LOG_INFO, funcName + " Drag Start.");
                    // The model and the Move effect are written to the memory map before the drag
                    // starts, because NotifyDragDrop reads the drop from there and
                    // Area_QueryContinueDrag cancels the drag as soon as the map is empty.
                    DragDropMemoryMap.WriteMemoryMap(model, DragDropEffects.Move);
                    // DoDragDrop blocks until the drop finishes or is cancelled. The equipment
                    // model is the drag data that Area_DragEnter looks for when it decides whether
                    // to accept the drop.
                    DragDropEffects result = videoCtrl.Parent.DoDragDrop(model, DragDropEffects.Move);
                    // The pointer position at the end of the drop, in this control's client
                    // coordinates, is tested against a rectangle built from Left, Top, Right and
                    // Bottom.
                    Point point = PointToClient(Control.MousePosition);
                    Rectangle area = new Rectangle(Left, Top, Right, Bottom);
                    bool isPosInArea = area.Contains(point);
                    APLog.Print("ImageAreUC", APLog.LogLevel.LOG_INFO, funcName + " Drop End. Effect:" + result + ", isPosInArea:" + isPosInArea);
                    // When nothing accepted the drop or the pointer ended outside that rectangle,
                    // the map is cleared so a later NotifyDragDrop finds no stale data; otherwise
                    // the data stays for the target to read.
                    if (result == DragDropEffects.None || !isPosInArea)
                    {
                        DragDropMemoryMap.ClearMemoryMap();
                    }
                    // Resetting the down point and detaching this handler means later moves start
                    // no further drag until the handler is attached again.
                    _areaDownPoint = Point.Empty;
                    videoCtrl.MouseMove -= Area_MouseMove;
                }
            }
            else
            {
                // Any move without the left button held ends the drag attempt, with the same
                // cleanup as a finished drag.
                APLog.Print("MainForm", APLog.LogLevel.LOG_INFO, funcName + " Invalid Move.");
                _areaDownPoint = Point.Empty;
                if (videoCtrl != null)
                {
                    videoCtrl.MouseMove -= Area_MouseMove;
                }
            }
        }

        private void Area_MouseCaptureChanged(object sender, EventArgs e)
        {
            // Only the loss of mouse capture matters here. It cleans up like a finished drag, so a
            // press whose capture is taken away cannot start a drag on a later move.
            if (((Control)sender).Capture == false)
            {
                string funcName = "Area_MouseCaptureChanged()";
                APLog.Print("ImageAreUC", APLog.LogLevel.LOG_INFO, funcName);
                IVideoActiveX videoCtrl = sender as IVideoActiveX;
                if (videoCtrl != null)
                {
                    _areaDownPoint = Point.Empty;
                    videoCtrl.MouseMove -= Area_MouseMove;
                }
            }
        }

        /// <summary>
        /// ドラッグ＆ズーム.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void Area_DragAndZoom(object sender, MouseEventArgs e)
        {
            // Stays false unless a zoom box was accepted; it decides at the end whether the
            // mouse-up is treated as a click.
            bool dragged = false;

            // Panels and information bars carry no video, so they skip zoom handling and go
            // straight to the click timer.
            if (sender.GetType() != typeof(Panel) && sender.GetType() != typeof(ImageInformationBar))
            {
                int sx, sy, ex, ey;
                int areaWidth, areaHeight;

                try
                {
                    IVideoActiveX videoCtrl = (IVideoActiveX)sender;
                    // In fixed electronic zoom mode the box is forwarded to FixedAreaDragAndZoom
                    // in the control's own position units. Otherwise it is first scaled into a
                    // fixed frame size.
                    if (videoCtrl.FixedEleZoomEnable)
                    {
                        sx = sy = ex = ey = 0;
                        videoCtrl.GetPosition(ref sx, ref sy, ref ex, ref ey);
                        videoCtrl.ClearPosition();

                        // In fixed electronic zoom the raw positions are passed on without
                        // scaling. The box must be non-empty and at least 10 on
                        // each side. ClearPosition runs before the check so a rejected box does
                        // not linger.
                        if (sx != ex && sy != ey && ex - sx >= 10 && ey - sy >= 10)
                        {
                            DragAndZoomInfo info = new DragAndZoomInfo();
                            info.sx = sx;
                            info.sy = sy;
                            info.ex = ex;
                            info.ey = ey;
                            FixedAreaDragAndZoom(info);
                            dragged = true;
                        }
                    }
                    else
                    {
                        sx = sy = ex = ey = 0;
                        videoCtrl.GetPosition(ref sx, ref sy, ref ex, ref ey);
                        videoCtrl.ClearPosition();

                        // Maps the decoded picture's aspect ratio to the frame size that zoom
                        // coordinates are expressed in. For example, 1920x1080 gives 1.78 and so
                        // 640x360, 1280x960 gives 1.33 and so 640x480, and a square picture gives
                        // 640x640. A zero decode height makes the double division give infinity or
                        // NaN, and both fall into the 640x360 branch.
                        areaWidth = 0;
                        areaHeight = 0;
                        double aspect = (double)videoCtrl.ImageDecodeWidth / (double)videoCtrl.ImageDecodeHeight;
                        if (aspect == 1)
                        {
                            areaWidth = 640;
                            areaHeight = 640;
                        }
                        else if (aspect < 1.55)
                        {
                            areaWidth = 640;
                            areaHeight = 480;
                        }
                        else
                        {
                            areaWidth = 640;
                            areaHeight = 360;
                        }

                        // A box that is flat in either direction is not a drag, so nothing is
                        // scaled and the mouse-up falls through to click handling.
                        if (sx != ex && sy != ey)
                        {
                            // 変換座標全体に対する割合 ＊ 映像の大きさ
                            sx = sx * areaWidth / videoCtrl.ViewWidth;
                            // Integer scaling truncates toward zero. For example, with ViewWidth
                            // 320 and areaWidth 640, sx 160 becomes 320 and sx 161 becomes 322.
                            sy = sy * areaHeight / videoCtrl.ViewHeight;
                            ex = ex * areaWidth / videoCtrl.ViewWidth;
                            ey = ey * areaHeight / videoCtrl.ViewHeight;

                            // 範囲外ならズームしない
                            if (sx < 0 || sx > areaWidth || sy < 0 || sy > areaHeight ||
                                ex < 0 || ex > areaWidth || ey < 0 || ey > areaHeight)
                            {
                                // The exception goes to the catch below, which only logs it;
                                // dragged stays false, so an out-of-range box is then handled as a
                                // click.
                                throw new Exception("変換座標(640X480or640x360)が範囲外：sx=" + sx + ",sy=" + sy + ",ex=" + ex + ",ey=" + ey);
                            }

                            // A box that reaches the far edge is pulled in by one, so the largest
                            // coordinate sent is areaWidth-1 or areaHeight-1, for example 639
                            // rather than 640.
                            if (ex == areaWidth) { ex--; }
                            if (ey == areaHeight) { ey--; }

                            // 10 is the smallest drag box in frame
                            // units. A box narrower or shorter than 10 is not a zoom and falls
                            // through to click handling.
                            if (ex - sx >= 10 && ey - sy >= 10)
                            {
                                DragAndZoomInfo info = new DragAndZoomInfo();
                                info.sx = sx;
                                info.sy = sy;
                                info.ex = ex;
                                info.ey = ey;
                                AreaDragAndZoom(info);
                                dragged = true;
                            }
                        }
                    }
                }
                catch (Exception err)
                {
                    // Any failure, including a cast failure when the sender is not a video
                    // control, is logged and swallowed so the event handler never throws.
                    APLog.Print("ImageAreaUC", APLog.LogLevel.LOG_INFO, "Area_DragAndZoom()でエラー " + err.Message);
                }
            }

            // No accepted zoom box means the mouse-up is a possible click. The system double-click
            // time is used as the timer interval so that a second click can arrive before the
            // click is acted on.
            if (!dragged)
            {
                _clickTimer.Interval = SystemInformation.DoubleClickTime;
                _clickTimer.Start();
            }
        }

        /// <summary>
        /// ParTilt画像切替.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void Area_PanTiltClick(object sender, MouseEventArgs e)
        {
            // Does no camera work itself. It only stores the event arguments in _mouseClickE so
            // the click can be acted on later, once the delay has passed.
            string funcName = "Area_PanTiltClick()";
            APLog.Print("ImageAreUC", APLog.LogLevel.LOG_INFO, funcName);
            // ダブルクリックのタイミングをキャッチする遅延を入れて、その中でズームしたかどうかを判定する
            _mouseClickE = e;
        }

        /// <summary>
        /// Runs the click after the delay. It sends a pan-tilt click only when the control reports
        /// no drag box (start equals end) and _panTiltClick is set.
        /// </summary>
        private void Area_PanTiltClick_ForTimer(object sender, MouseEventArgs e)
        {
            string funcName = "Area_PanTiltClick_ForTimer()";
            APLog.Print("ImageAreUC", APLog.LogLevel.LOG_INFO, funcName);

            try
            {
                IVideoActiveX videoCtrl = (IVideoActiveX)sender;
                int sx = 0, sy = 0, ex = 0, ey = 0;
                // The position is read but not cleared here; Area_DragAndZoom has already cleared
                // it for the same mouse-up, so a plain click reads equal start and end points.
                videoCtrl.GetPosition(ref sx, ref sy, ref ex, ref ey);

                // Uses the same aspect-to-frame-size mapping as Area_DragAndZoom, so click and
                // zoom coordinates share one frame size.
                int areaWidth = 0, areaHeight = 0;
                double aspect = (double)videoCtrl.ImageDecodeWidth / (double)videoCtrl.ImageDecodeHeight;
                if (aspect == 1)
                {
                    areaWidth = 640;
                    areaHeight = 640;
                }
                else if (aspect < 1.55)
                {
                    areaWidth = 640;
                    areaHeight = 480;
                }
                else
                {
                    areaWidth = 640;
                    areaHeight = 360;
                }

                // ドラッグズームではないならクリック情報をカメラに送信する
                if (sx == ex && sy == ey && _panTiltClick)
                {
                    if (AreaPanTiltClick != null)
                    {
                        videoCtrl = (IVideoActiveX)sender;

                        // Converts the click to a 0-100 percentage of the view. For example, with
                        // ViewWidth 320, e.X 159 gives (160*100)/320 = 50, and the last pixel,
                        // 319, gives 100.
                        int x = ((e.X + 1) * 100) / videoCtrl.ViewWidth;
                        int y = ((e.Y + 1) * 100) / videoCtrl.ViewHeight;
                        // A percentage outside 0-100, for example from a negative mouse
                        // coordinate, is thrown and caught below, so no click event is sent.
                        if (0 > x || (100 < x || (0 > y || 100 < y)))
                        {
                            throw new Exception("変換座標が0～100以外");
                        }

                        // 表示エリア全体に対する割合 ＊ 映像の大きさ
                        double rateX = (double)areaWidth / (double)videoCtrl.ViewWidth;
                        // The frame coordinate is truncated toward zero. For example, with a 640
                        // frame, e.X 160 and ViewWidth 320 give rate 2.0 and x_org 320.
                        int x_org = (int)(e.X * rateX);
                        double rateY = (double)areaHeight / (double)videoCtrl.ViewHeight;
                        int y_org = (int)(e.Y * rateY);

                        APLog.Print("ImageAreaUC", APLog.LogLevel.LOG_INFO,
                            "★★★ X_org=" + x_org.ToString("d") +
                            ", Y_org=" + y_org.ToString("d"));

                        // 範囲外なら処理しない
                        if (x_org < 0 || x_org > areaWidth || y_org < 0 || y_org > areaHeight)
                        {
                            throw new Exception("変換座標(640X480or640x360)が範囲外：X_org = " + x_org +
                                ",Y_org = " + y_org);
                        }
                        // Like the zoom box, a click on the far edge is pulled in so frame
                        // coordinates stay below the frame size.
                        if (areaWidth == x_org) { x_org--; }
                        if (areaHeight == y_org) { y_org--; }

                        // 魚眼映像 ４分割表示中の
                        // どこをクリック するかによって、FishEyeCropのパラメータを設定するが、レスポンス時間を短くしたいから
                        // FishEyePtzCrop_4()内では、カメラにコマンドは送らないで、クリックした位置情報を保持して、
                        // ここで、カメラコマンドを送る

                        // 魚眼映像 ４分割表示中クリックしたかどうか
                        bool fisheyePptzCrop4Clicked = false;

                        ImageAreaUC.FishEyeReceiveModeType fisheyeViewMode;
                        ImageAreaUC.FishEyeDecodeModeType fisheyereViewType;

                        // 魚眼映像は４分割しているかどうかを判定する（切り出すまで判定できません）
                        GetFishEyeMode(_selectPositon, out fisheyeViewMode, out fisheyereViewType);

                        // ４分割しも、切り出したも判定する
                        if ((((fisheyeViewMode == ImageAreaUC.FishEyeReceiveModeType.FishEye360AndPtz) &&
                            (fisheyereViewType == ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop4))
                        ||
                        (fisheyeViewMode == ImageAreaUC.FishEyeReceiveModeType.FishEyeCrop4)))
                        {
                            // クリックした魚眼座標
                            int fisheyeAreaNumberInConvertedPosition = GetFishEyeClickArea(x, y);

                            // Only a change of quarter is taken as a selection: the new number is
                            // stored and the frames are redrawn. Clicking the quarter that is
                            // already selected sends the ordinary click event instead.
                            if (_fishEyeCropNumber != fisheyeAreaNumberInConvertedPosition)
                            {
                                _fishEyeCropNumber = fisheyeAreaNumberInConvertedPosition;
                                fisheyePptzCrop4Clicked = true;
                                Draw4PtzFrame(_selectPositon);
                            }
                        }
                        else
                        {
                            // Outside four-split modes the crop number goes back to 1, the
                            // uncropped value, so a later switch into four-split compares against
                            // that value.
                            _fishEyeCropNumber = 1;
                        }

                        // 魚眼映像 ４分割表示中クリックしていないときのみ、クリックイベントを送信する
                        // （上に判定している ４分割表示中クリックした場合、カメラに送信するコマンドは”FishEyePtzCrop_4”
                        // はないので、クリックイベントを送ってはいけない
                        if (!fisheyePptzCrop4Clicked)
                        {
                            // Subscribers get three coordinate forms: raw pixels, 0-100
                            // percentages, and frame coordinates in the 640-wide space.
                            AreaPanTiltClick(sender, new ImageClickEventArgs(e.Button, e.Clicks, e.X, e.Y, x, y, x_org, y_org, e.Delta));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Range errors and cast failures both end here; they are logged and no event is
                // raised.
                APLog.Print("ImageAreaUC", APLog.LogLevel.LOG_INFO, "Area_PanTiltClick()でエラー " + ex.Message);
            }
        }

        /// <summary>
        /// 映像クリア.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void Area_BlackImage(object sender, System.EventArgs e)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.LOG_INFO, "★★★Area_BlackImage()");
            // When the video control has a UserControl, the black-image skip runs on a delegate
            // BeginInvoke thread so the UI event returns at once. Otherwise it runs synchronously
            // on the calling thread.
            if (((IVideoActiveX)sender).UserControl != null)
            {
                // The field is replaced on each call, so it holds only the most recent delegate.
                threadBlackImageDelegate = new BlackImageDelegate(ThreadArea_BlackImage);
                threadBlackImageDelegate.BeginInvoke(sender, null, null);
                return;
            }

            ThreadArea_BlackImage(sender);
        }

        private void Area_DragEnter(object sender, DragEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.LOG_DEBUG, "ImageAreaUC.Area_DragEnter()");
            // Every format on offer is checked, and the first one whose data is an equipment model
            // accepts the drop with whatever effect the source allowed. The Move passed by
            // Area_MouseMove is one such effect.
            string[] formats = e.Data.GetFormats();
            foreach (string format in formats)
            {
                if (e.Data.GetDataPresent(format))
                {
                    if (e.Data.GetData(format) is OperationDataModel.EquipmentModel)
                    {
                        APLog.Print("MainAp", APLog.LogLevel.LOG_DEBUG, "ImageAreaUC.Area_DragEnter() Drop permission.");
                        e.Effect = e.AllowedEffect;
                        return;
                    }
                }
            }
            // Reached only when no format held an equipment model, which refuses the drop.
            e.Effect = DragDropEffects.None;
        }

        private void Area_DragDrop(object sender, DragEventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.LOG_DEBUG, "ImageAreaUC.Area_DragDrop()");
            // The memory map is cleared before anything else, so NotifyDragDrop then finds no data
            // and Area_QueryContinueDrag cancels any drag still checking it.
            DragDropMemoryMap.ClearMemoryMap();
            string[] formats = e.Data.GetFormats();
            // Only the first offered format is examined here, unlike Area_DragEnter, which scans
            // them all.
            if (e.Data.GetDataPresent(formats[0]))
            {
                object rawData = e.Data.GetData(formats[0]);
                Control control = sender as Control;
                OperationDataModel.EquipmentModel eqModel = rawData as OperationDataModel.EquipmentModel;
                if (control != null && eqModel != null)
                {
                    // The target control's Tag must hold the area position as a boxed int; any
                    // other type makes this cast throw.
                    int pos = (int)control.Tag;
                    APLog.Print("MainAp", APLog.LogLevel.LOG_DEBUG, "ImageAreaUC.Area_DragEnter() Drop permission. Position = " + pos + ", LiveIP = " + _liveIPIndex);
                    // Copy maps to the copy action; every other effect, including None, is
                    // reported as a move.
                    int actionId = (e.Effect == DragDropEffects.Copy) ? (int)ActionIds.DragDropCopy : (int)ActionIds.DragDropMove;
                    ReturnInfo camInfo = new ReturnInfo(actionId, pos, _liveIPIndex, eqModel, null);
                    // The drop is passed to the main application only when its remote object
                    // client is registered; otherwise the drop has no effect beyond clearing the
                    // map.
                    if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                    {
                        Lorvolin.Bus.Asx.Gui.MainAPRemote.MainAPRemoteObject mainApRemoteObj = (Gui.MainAPRemote.MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject");
                        mainApRemoteObj.NotifyMessageReturn(camInfo);
                    }
                }
            }
        }

        private void NotifyDragDrop(object sender)
        {
            APLog.Print("MainAp", APLog.LogLevel.LOG_DEBUG, "ImageAreaUC.NotifyDragDrop()");
            IVideoActiveX videoActiveSender = sender as IVideoActiveX;
            OperationDataModel.EquipmentModel rawData = null;
            DragDropEffects effect = DragDropEffects.None;
            // Reads and then clears the map, so a stored drop is reported at most once even if
            // this is called again.
            bool result = DragDropMemoryMap.ReadMemoryMap(out rawData, out effect);
            DragDropMemoryMap.ClearMemoryMap();
            // Requires both a video control sender and data in the map; a cleared map (after a
            // cancelled drag or Area_DragDrop) means nothing to report.
            if (videoActiveSender != null && result)
            {
                int pos = (int)videoActiveSender.Tag;
                APLog.Print("MainAp", APLog.LogLevel.LOG_DEBUG, "ImageAreaUC.NotifyDragDrop() Drop permission. Position = " + pos + ", LiveIP = " + _liveIPIndex);
                int actionId = 0;
                // Only the exact Copy or Move values produce an action. None, and any combined
                // flags such as Copy|Move, return without notifying.
                switch (effect)
                {
                    case DragDropEffects.Copy:
                        actionId = (int)ActionIds.DragDropCopy;
                        break;
                    case DragDropEffects.Move:
                        actionId = (int)ActionIds.DragDropMove;
                        break;
                    case DragDropEffects.None:
                    default:
                        return;
                }
                ReturnInfo camInfo = new ReturnInfo(actionId, pos, _liveIPIndex, rawData, null);
                if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                {
                    Lorvolin.Bus.Asx.Gui.MainAPRemote.MainAPRemoteObject mainApRemoteObj = (Gui.MainAPRemote.MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject");
                    mainApRemoteObj.NotifyMessageReturn(camInfo);
                }
            }
        }

        private void Area_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            // Checks the memory map at most once per _dragStateCheckInterval, so the drag
            // continues unchecked between checks.
            if (DateTime.Now - _prevDragStateCheckTime > _dragStateCheckInterval)
            {
                OperationDataModel.EquipmentModel eqModel;
                DragDropEffects effects;
                // An empty map means another handler has already consumed or cleared the drop, so
                // the drag still in progress is cancelled.
                if (!DragDropMemoryMap.ReadMemoryMap(out eqModel, out effects))
                {
                    APLog.Print("MainForm_4K", APLog.LogLevel.LOG_INFO, "ImageAreaUC.Area_QueryContinueDrag() No Data. Drag Cancel.");
                    e.Action = DragAction.Cancel;
                }
                // The check time is updated whether or not the drag was cancelled.
                _prevDragStateCheckTime = DateTime.Now;
            }
        }


        #endregion

        #region 映像デリゲート

        /// <summary>
        /// ImageAreaUCが非同期で行うこと
        /// </summary>
        private void ThreadArea_BlackImage(object sender)
        {
            IVideoActiveX play = (IVideoActiveX)sender;

            // The equipment can map to several video groups; each group's controls are passed
            // together to that equipment's Play command.
            List<VideoCtrs> videos = GetVideoCtrList(play.EquipmentId);

            QueryCommandParameter parameter = new QueryCommandParameter();
            foreach (VideoCtrs video in videos)
            {
                parameter.EquipmentId = video.EquipmentId;
                // A Play command is looked up per equipment; groups whose query does not succeed
                // are skipped without error.
                CommandInfo info = CommandManager.Instance.QueryCommand(COMMANDNAME_PLAY, parameter);
                if (info.CommandStatus == CommandStatus.Success)
                {
                    ((IPlay)info.Command).SkipBlackImage(video.iVideoActiveX.ToArray());
                }
                info = null;
            }
            // Empties and drops the local list once every group has been handled.
            videos.Clear();
            videos = null;
            play = null;
            parameter = null;
        }

        // 以下のイベントハンドラはEv版専用。VDC版は移行機能は作ったがテストしていないので、EvVideo_Error イベント以外はVDCテスト時に
        // イベントハンドラ内部を作成する
        public void Area_EvVideo_Error(object sender, CALRIVEX.Lib.VIApi.ErrorArgs e)
        {
            // Only logs the code and description; the error is not handled or passed on.
            APLog.Print("TRACE", APLog.LogLevel.LOG_INFO,
                        "EvVideo.EvVideo_Errorイベント" +
                        " エラーコード=" + e.ErrorCode +
                        "・エラーの説明=" + e.Description);
        }

        public void Area_EvVideo_PlayStatus(object sender, CALRIVEX.Lib.VIApi.PlayStatusArgs e)
        {
            // Logging only; the status value is not acted on.
            APLog.Print("TRACE", APLog.LogLevel.LOG_INFO,
                "EvVideo.EvVideo_PlayStatusイベント" +
                " ステータスコード=" + e.Status);
        }

        public void Area_EvVideo_RecordStatus(object sender, CALRIVEX.Lib.VIApi.RecordStatus e)
        {
            // The record, download, alarm and search events below are likewise only written to the
            // trace log.
            APLog.Print("TRACE", APLog.LogLevel.LOG_INFO, "EvVideo.EvVideo_RecordStatusイベント");
        }

        public void Area_EvVideo_DownloadStatus(object sender, CALRIVEX.Lib.VIApi.DownloadStatus e)
        {
            APLog.Print("TRACE", APLog.LogLevel.LOG_INFO, "EvVideo.EvVideo_DownloadStatusイベント");
        }

        public void Area_EvVideo_Alarm(object sender, CALRIVEX.Lib.VIApi.AlarmType e)
        {
            APLog.Print("TRACE", APLog.LogLevel.LOG_INFO, "EvVideo.EvVideo_Alarmイベント" +
                " アラーム値=" + e.Value);
        }

        public void Area_EvVideo_SearchStatus(object sender, CALRIVEX.Lib.VIApi.SearchStatus e)
        {
            APLog.Print("TRACE", APLog.LogLevel.LOG_INFO, "EvVideo.EvVideo_SearchStatusイベント" +
                " ステータスコード=" + e.Status);
        }

        #endregion

        #region event

        /// <summary>
        /// 描画イベント.
        /// </summary>
        /// <param name="pea">描画</param>
        protected override void OnPaint(PaintEventArgs pea)
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.LOG_INFO, "OnPaint() Start");
            // The area mode is read into a local once, so the layout chosen below is the one in
            // effect when painting started.
            AreaModeType mode = _areaMode;
            if (_outFrame)
            {
                // When the outline is on, the area indexes of the current layout are collected and
                // each one gets an outline. Some layouts come from _screenComponent by a layout
                // code, others are fixed index lists, and unknown modes outline area 0 only.
                int[] areaNo;
                switch (mode)
                {
                    case AreaModeType.OneMode:
                        areaNo = new int[] { _selectPositon };
                        break;
                    case AreaModeType.TwoAMode:
                        areaNo = _screenComponent.GetAreaNo(201);
                        break;
                    case AreaModeType.TwoBMode:
                        areaNo = _screenComponent.GetAreaNo(202);
                        break;
                    case AreaModeType.FourMode:
                        areaNo = _screenComponent.GetAreaNo(4);
                        break;
                    case AreaModeType.FourAMode:
                        areaNo = _screenComponent.GetAreaNo(401);
                        break;
                    case AreaModeType.FourBMode:
                        areaNo = _screenComponent.GetAreaNo(402);
                        break;
                    case AreaModeType.FourCMode:
                        areaNo = _screenComponent.GetAreaNo(403);
                        break;
                    case AreaModeType.FourDMode:
                        areaNo = _screenComponent.GetAreaNo(404);
                        break;
                    case AreaModeType.FourEMode:
                        areaNo = _screenComponent.GetAreaNo(405);
                        break;
                    case AreaModeType.FiveMode:
                    case AreaModeType.FiveAMode:
                        areaNo = _screenComponent.GetAreaNo(5);
                        break;
                    case AreaModeType.SixAMode:
                        areaNo = _screenComponent.GetAreaNo(601);
                        break;
                    case AreaModeType.SixBMode:
                        areaNo = _screenComponent.GetAreaNo(602);
                        break;
                    case AreaModeType.SixMode:
                        areaNo = _screenComponent.GetAreaNo(6);
                        break;
                    case AreaModeType.SixCMode:
                        areaNo = _screenComponent.GetAreaNo(603);
                        break;
                    case AreaModeType.EightAMode:
                        areaNo = new int[] { 0, 1, 2, 3, 4, 5, 6, 7 };
                        break;
                    case AreaModeType.EightBMode:
                        areaNo = new int[] { 0, 3, 7, 11, 12, 13, 14, 15 };
                        break;
                    case AreaModeType.EightCMode:
                        areaNo = new int[] { 0, 1, 2, 3, 4, 8, 12, 15 };
                        break;
                    case AreaModeType.NineMode:
                        areaNo = _screenComponent.GetAreaNo(9);
                        break;
                    case AreaModeType.NineEtcMode:
                        areaNo = _screenComponent.GetAreaNo(999);
                        break;
                    case AreaModeType.TwelveAMode:
                        areaNo = new int[] { 0, 1, 2, 8, 9, 10, 16, 17, 18, 24, 25, 26 };
                        break;
                    case AreaModeType.TwelveBMode:
                        areaNo = new int[] { 0, 1, 2, 3, 8, 9, 10, 11, 16, 17, 18, 19 };
                        break;
                    case AreaModeType.ThirteenAMode:
                        areaNo = new int[] { 0, 2, 3, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15 };
                        break;
                    case AreaModeType.ThirteenBMode:
                        areaNo = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 12, 13, 15 };
                        break;
                    case AreaModeType.SixteenMode:
                        areaNo = _screenComponent.GetAreaNo(16);
                        break;
                    case AreaModeType.TwentyFiveMode:
                        areaNo = _screenComponent.GetAreaNo(25);
                        break;
                    case AreaModeType.ThirtySixMode:
                        areaNo = _screenComponent.GetAreaNo(36);
                        break;
                    case AreaModeType.FortyNineMode:
                        areaNo = _screenComponent.GetAreaNo(49);
                        break;
                    case AreaModeType.SixtyFourMode:
                        areaNo = _screenComponent.GetAreaNo(64);
                        break;
                    case AreaModeType.HimaMode:
                        areaNo = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19 };
                        break;
                    case AreaModeType.ThreeAMode:
                        areaNo = _screenComponent.GetAreaNo(301);
                        break;
                    case AreaModeType.ThreeBMode:
                        areaNo = _screenComponent.GetAreaNo(302);
                        break;
                    case AreaModeType.ThreeCMode:
                        areaNo = _screenComponent.GetAreaNo(303);
                        break;
                    case AreaModeType.SevenMode:
                        areaNo = _screenComponent.GetAreaNo(7);
                        break;
                    case AreaModeType.SevenAMode:
                        areaNo = _screenComponent.GetAreaNo(701);
                        break;
                    case AreaModeType.TenMode:
                        areaNo = _screenComponent.GetAreaNo(10);
                        break;
                    case AreaModeType.ThirteenMode:
                        areaNo = _screenComponent.GetAreaNo(13);
                        break;
                    default:
                        areaNo = new int[1] { 0 };
                        break;
                }

                // カメラ番号からエリア番号を検索する (検索必要)
                for (int i = 0; i < areaNo.Length; i++)
                {
                    // Each area gets a 2-pixel outline at its full bounds; every index in the list
                    // must be valid in _area.
                    DrawFrame(_area[areaNo[i]].locationX,
                        _area[areaNo[i]].locationY,
                        _area[areaNo[i]].width,
                        _area[areaNo[i]].height,
                        2,
                        COLOR_OUTLINE);
                    // Outside a sequence, the four-split fish-eye frames of every outlined area
                    // are removed, and only the selected area's frames may be drawn again further
                    // down.
                    if (!_sequence)
                    {
                        Delete4PtzFrame(areaNo[i]);
                    }
                }
            }

            // With information bars and the selection frame on, the bar whose Tag equals the
            // selected position gets the highlight font color and every other bar the default one.
            if (_imageInformation && _selectFrame)
            {
                // 選択枠表示
                foreach (Control control in Controls)
                {
                    //情報バーを検索
                    if (control.Name.Equals(CTRNAME_PANEL))
                    {
                        foreach (Control ctrl in control.Controls)
                        {
                            if (ctrl.Name.Equals(CTRNAME_INFO))
                            {
                                ImageInformationBar info = (ImageInformationBar)ctrl;
                                //選択文字色変更
                                if (ctrl.Tag.Equals(_selectPositon))
                                {
                                    info.FontColor = Color.FromArgb(unchecked((int)0xFFFFD985));
                                }
                                else
                                {
                                    info.FontColor = Color.FromArgb(unchecked((int)0xFFFFFFFF));
                                }
                                info = null;
                            }
                        }
                    }
                }
            }
            else if (!_selectFrame)
            {
                foreach (Control control in Controls)
                {
                    //情報バーを検索
                    if (control.Name.Equals(CTRNAME_PANEL))
                    {
                        foreach (Control ctrl in control.Controls)
                        {
                            if (ctrl.Name.Equals(CTRNAME_INFO))
                            {
                                // 全文字色変更
                                ((ImageInformationBar)ctrl).FontColor = Color.FromArgb(unchecked((int)0xFFFFFFFF));
                            }
                        }
                    }
                }
            }
            // The selection mark is drawn only when _selectFrameDisp is 1 and the selection frame
            // is on.
            if (_selectFrameDisp == 1 && _selectFrame)
            {   // 選択枠表示
                ImageAreaUC.FishEyeReceiveModeType fisheyeViewMode;
                ImageAreaUC.FishEyeDecodeModeType fisheyereViewType;
                // 魚眼映像は４分割しているかどうかを判定する（切り出すまで判定できません）
                GetFishEyeMode(_selectPositon, out fisheyeViewMode, out fisheyereViewType);

                // In a four-split fish-eye view the selection is shown by the quarter frames.
                // Calling Stop before Start restarts the redraw timer from zero.
                if (((fisheyeViewMode == ImageAreaUC.FishEyeReceiveModeType.FishEye360AndPtz) &&
                    (ImageAreaUC.FishEyeDecodeModeType.FishEyeCrop4 == fisheyereViewType))
                    ||
                    (ImageAreaUC.FishEyeReceiveModeType.FishEyeCrop4 == fisheyeViewMode))
                {
                    // ４分割する場合
                    Draw4PtzFrame(_selectPositon);
                    if (_draw4PtzFrameTimer != null)
                    {
                        _draw4PtzFrameTimer.Stop();
                        _draw4PtzFrameTimer.Start();
                    }
                }
                else if (_monitor == AsLogicMain.AppType.LEGACY_IO || _monitor == AsLogicMain.AppType.LEGACY_NET)
                {
                    if (_areaMode != AreaModeType.OneMode)
                    {
                        // Offsetting by 2 and shrinking by 4 keeps the selection frame inside the
                        // 2-pixel area outline. For example, an area at (0,0) of 320x240 gets a
                        // frame at (2,2) of 316x236.
                        DrawFrame(_area[_selectPositon].locationX + 2,
                            _area[_selectPositon].locationY + 2,
                            _area[_selectPositon].width - 4,
                            _area[_selectPositon].height - 4,
                            2,
                            COLOR_SELECTLINE);
                    }
                }
            }

            // Alarm frames are painted only on the 4K lineup; _alarmFrame[i] is paired with
            // _area[i] by index.
            if (Lineup.LINEUP_4K == ConstantManager.Lineup)
            {   // 4K（受入3.3.4より仕様訂正）

                for (int i = 0; i < _alarmFrame.Length; i++)
                {
                    if (_alarmFrame[i].effect)
                    {   // アラームケアする
                        //_alarmFrame[i].color など　ARGBの順で記録している
                        DrawFrame(_area[i].locationX + 2,
                            _area[i].locationY + 2,
                            _area[i].width - 4,
                            _area[i].height - 4,
                            2,
                            _alarmFrame[i].color);

                        // With display method 0, the alarm color is also sent to the area's video
                        // control as its sensing-frame color.
                        if (_imageDisplayMethod == 0)
                        {
                            // Ｗｅｂｖｉｅｗの場合
                            IVideoActiveX webview = GetIVideoActiveXOfSpecifiedArea(i);
                            if (webview != null)
                            {
                                // 背景色 ＲＧＢの順から ＢＧＲの順に変更
                                uint bgColor_1 = (_alarmFrame[i].color << 16) & 0x00FF0000;     // ブルー
                                uint bgColor_2 = (_alarmFrame[i].color) & 0x0000FF00;           // グリーン
                                uint bgColor_3 = (_alarmFrame[i].color >> 16) & 0x000000FF;     // レッド
                                uint backGroundColor = bgColor_1 + bgColor_2 + bgColor_3;

                                // The existing frame is deleted before a new one is shown, so each
                                // repaint leaves one sensing frame.
                                webview.DeleteAvmdSensingFrame();
                                webview.DisplayAvmdSensingFrame((int)backGroundColor, false);
                            }
                        }
                    }
                    else
                    {   // アラーム警種なし

                        // Ｗｅｂｖｉｅｗの場合
                        if (_imageDisplayMethod == 0)
                        {
                            IVideoActiveX webview = GetIVideoActiveXOfSpecifiedArea(i);
                            if (webview != null)
                            {
                                // Areas with no alarm have their sensing frame removed on each
                                // repaint, so a cleared alarm disappears on the next paint.
                                webview.DeleteAvmdSensingFrame();
                            }
                        }
                    }
                }
            }

            APLog.Print("ImageAreaUC", APLog.LogLevel.LOG_INFO, "OnPaint() End");
        }
        #endregion
    }
}
