/*
 * Handles the events and painting of a user control that shows camera video in up to 36 areas, and
 * stops or restarts the video of single areas. Clicks, double clicks, mouse and drag actions on
 * the child panels, info bars and video controls are routed here. They become a selected area
 * index, a layout change, a drag-zoom rectangle or pan/tilt click coordinates, and are raised
 * again as this control's own events. Area_Click sets _panTiltClick, and Area_PanTiltClick reads
 * it, so a pan/tilt click acts only on the area that is already selected. OnPaint draws area
 * outlines, the selection frame and alarm frames from the shared _area, _alarmFrame and
 * _selectPositon state, and recolours the info bars. StopArea and DeleteAreaAndRestart look up the
 * video controls for an equipment and send Live, Play or ForcedStop commands through the command
 * manager.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlTypes;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    public partial class ImageAreaUC2 : UserControl
    {
        /// <summary>
        /// Mutex handed to the ForcedStop command in StopArea. While it is null, StopArea uses the
        /// ForcedStop overload that takes no shared-memory name, area number or mutex.
        /// </summary>
        public System.Threading.Mutex ShareMemMutex
        {
            get { return this._shareMemMutex; }
            set
            {
                APLog.Print(ASMusercontrol.GetClassName2(), ASMusercontrol.Level3, "ShareMemMutexName set");
                this._shareMemMutex = value;
            }
        }
        #region Constants

        /// <summary>
        /// 枠線のColor
        /// </summary>
        private uint COLOR_OUTLINE = 0xFF5F5F5F;

        #endregion

        #region Variables

        /// <summary>
        /// Gates both the info bar text highlight and the selection frame in OnPaint.
        /// </summary>
        private bool _selectFrame = true;
        /// <summary>
        /// Gates the outline that OnPaint draws around every area of the current layout.
        /// </summary>
        private bool _outFrame = true;
        /// <summary>
        /// Passed unchanged to the Play command's StopPlay in StopArea.
        /// </summary>
        private int _imageCount = 1;
        /// <summary>
        /// When true, a double click in any multi-area layout switches to OneMode. When false, a
        /// double click only raises AreaDoubleClick.
        /// </summary>
        private bool _clickScreenChanges = true;
        private int _cameraTextSize = 64;
        /// <summary>
        /// One entry per area index. OnPaint indexes it with the layout tables, whose largest index
        /// is 35 (ThirtySixMode), so 36 entries cover every layout.
        /// </summary>
        private AreaInfo[] _area = new AreaInfo[36]; 
        private bool _audioArea = true;
        /// <summary>
        /// OnPaint's loop is bounded by both array lengths, so it reads only the first 36 alarm
        /// entries, pairing alarm slot i with area i.
        /// </summary>
        private AlarmFrameInfo[] _alarmFrame = new AlarmFrameInfo[64];      // ALARM NO MAX=64
        private int _cameraTitleFontSize1 = 32;
        /// <summary>
        /// Default Y for the second title line, kept unless both CamTitle2PosX and CamTitle2PosY
        /// are configured.
        /// </summary>
        private int _cameraTitleY2 = 36;
        private int _cameraTitleFontSize2 = 32;
        #endregion
        #region Method

        /// <summary>
        /// Constructor
        /// </summary>
        public ImageAreaUC2()
        {
            // Assigning _areaMode through the AreaMode property runs that property's setter with
            // the initial mode, after the designer controls exist.
            InitializeComponent();
            this.AreaMode = this._areaMode;
            this.tmrInfoBarRenew.Interval = INFOBAR_RENEWCOUNT;
            // The playback resume time starts at the current clock time. DeleteAreaAndRestart and
            // StopArea overwrite it later.
            this._playBackTime = new AsDateTime(DateTime.Now);

            // A title line's Y key is read only when its X key exists, and the line counts as
            // active only when both exist. A Y key on its own is ignored and the defaults stay in
            // place.
            if (this.CheckXMLIntDataExist("CamTitle1PosX"))
            {
                this._cameraTitleX1 = ConstantManager.Instance.GetAsInt("CamTitle1PosX");

                if (this.CheckXMLIntDataExist("CamTitle1PosY"))
                {
                    this._cameraTitleY1 = ConstantManager.Instance.GetAsInt("CamTitle1PosY");
                    this._cameraTitleLine1Active = true;
                }
            }

            if (this.CheckXMLIntDataExist("CamTitle2PosX"))
            {
                this._cameraTitleX2 = ConstantManager.Instance.GetAsInt("CamTitle2PosX");

                if (this.CheckXMLIntDataExist("CamTitle2PosY"))
                {
                    this._cameraTitleY2 = ConstantManager.Instance.GetAsInt("CamTitle2PosY");
                    this._cameraTitleLine2Active = true;
                }
            }

            // Any title line with a configured position marks the titles as arbitrarily placed.
            if (this._cameraTitleLine1Active || this._cameraTitleLine2Active)
            {
                this._cameraTitleArbitrarySetup = true;
            }

            // Font sizes do not depend on the position keys. Each one overrides its default of 32
            // and sets its own active flag.
            if (this.CheckXMLIntDataExist("CamTitle1FontSize"))
            {
                this._cameraTitleFontSize1 = ConstantManager.Instance.GetAsInt("CamTitle1FontSize");
                this._cameraTitleFontSize1Active = true;
            }

            if (this.CheckXMLIntDataExist("CamTitle2FontSize"))
            {
                this._cameraTitleFontSize2 = ConstantManager.Instance.GetAsInt("CamTitle2FontSize");
                this._cameraTitleFontSize2Active = true;
            }
        }

        /// <summary>
        /// Image Area Resize Event handle
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ImageAreaUC2_Resize(object sender, EventArgs e)
        {
            APLog.Print(ASMusercontrol.GetClassName2(), ASMusercontrol.Level3, "ImageAreaUC2_Resize()");
            // Area geometry is recalculated before the child areas are resized. Refresh then
            // repaints, so OnPaint draws the frames at the new positions.
            this.CalculateAreaSizeAndPosition();
            this.ReSizeArea();
            this.Refresh();
        }

        /// <summary>
        /// Image Area Load Event handle
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ImageAreaUC2_Load(object sender, EventArgs e)
        {
            APLog.Print(ASMusercontrol.GetClassName2(), ASMusercontrol.Level3, "ImageAreaUC2_Load()");
        }

        /// <summary>
        /// Image Area Click Event handling
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Area_Click(object sender, EventArgs e)
        {
            APLog.Print(ASMusercontrol.GetClassName2(), ASMusercontrol.Level3, "Area_Click()");

            // Both start as the current selection. NowPosition is then replaced by the area index
            // stored in the sender's Tag.
            int BeforPosition = this._selectPositon;
            int NowPosition = this._selectPositon;

            // The kind of sender is told apart by the end of its type name. Its Tag must hold a
            // boxed int area index, or the unboxing cast throws. Any sender that is neither a
            // panel nor an info bar is treated as an AxHost video control.
            if (sender.GetType().ToString().EndsWith(CTRNAME_PANEL, StringComparison.Ordinal))
            {
                NowPosition = (int)((Panel)sender).Tag;
            }
            else if (sender.GetType().ToString().EndsWith(CTRNAME_INFO, StringComparison.Ordinal))
            {
                NowPosition = (int)((ImageInformationBar)sender).Tag;
            }
            else
            {
                NowPosition = (int)((AxHost)sender).Tag;
            }

            // SelectAreaChanging fires while _selectPositon still holds the old index, so handlers
            // can read the outgoing selection. Refresh then repaints the highlight for the new
            // one.
            if (BeforPosition != NowPosition)
            {
                // 選択映像エリアが異なっていたら

                if (this.SelectAreaChanging != null)
                {
                    this.SelectAreaChanging(this, null);
                }
                this._selectPositon = NowPosition;
                this.Refresh();
            }

            // SetAudioArea runs on every click, whether or not the selection moved.
            this.SetAudioArea();

            if (this.AreaClick != null)
            {
                // Live/Playイベント呼び出し
                this.AreaClick(sender, e);
            }

            // The field is read again after the AreaClick handlers have run. If the selection
            // moved, SelectAreaChanged fires and _panTiltClick is cleared, so Area_PanTiltClick
            // ignores clicks. A click on the area that was already selected sets the flag, which
            // lets Area_PanTiltClick act.
            if (BeforPosition != this._selectPositon)
            {
                // 選択映像エリアが異なっていたら

                if (this.SelectAreaChanged != null)
                {
                    this.SelectAreaChanged(this, null);
                }
                _panTiltClick = false;
            }
            else
            {
                _panTiltClick = true;
            }
        }

        /// <summary>
        /// Image Area Double Click Event handling
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Area_DoubleClick(object sender, EventArgs e)
        {
            // Mono起動スピード対策として、Double Click イベント処理を遅らせる。
            this.BeginInvoke(new AreaDoubleClickDelegate(Area_DoubleClickDelay), new object[] { sender, e });
        }

        /// <summary>
        /// Mono起動スピード対策として、Double Click イベント処理。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Area_DoubleClickDelay(object sender, EventArgs e)
        {
            // AreaDoubleClick handlers run before the layout change below.
            APLog.Print(ASMusercontrol.GetClassName2(), ASMusercontrol.Level3, "Area_DoubleClickDelay()");

            if (this.AreaDoubleClick != null)
            {
                this.AreaDoubleClick(sender, e);
            }

            //クリックと同様に単画面表示に切り換える。
            switch (this._areaMode)
            {
                // Every multi-area layout collapses to OneMode, which shows the selected area.
                // OneMode and any other value go to default and nothing changes. ChangesAreaMode
                // applies the new layout before RestartAllArea restarts video in it.
                case AreaModeType.FourAMode:
                case AreaModeType.FourBMode:
                case AreaModeType.FourCMode:
                case AreaModeType.FourDMode:
                case AreaModeType.FiveAMode:
                case AreaModeType.SixAMode:
                case AreaModeType.SixBMode:
                case AreaModeType.EightAMode:
                case AreaModeType.EightBMode:
                case AreaModeType.EightCMode:
                case AreaModeType.NineMode:
                case AreaModeType.TwelveAMode:
                case AreaModeType.ThirteenAMode:
                case AreaModeType.ThirteenBMode:
                case AreaModeType.SixteenMode:
                case AreaModeType.ThirtySixMode:
                case AreaModeType.HimaMode:
                    if (this._clickScreenChanges)
                    {
                        this._areaMode = AreaModeType.OneMode;
                        this.ChangesAreaMode();
                        this.RestartAllArea();
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Image Area Click Event handling
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Area_MouseUp(object sender, MouseEventArgs e)
        {
            APLog.Print(ASMusercontrol.GetClassName2(), ASMusercontrol.Level3, "Area_MouseUp()");
            // Forwards the child's event through this control's own OnMouseUp so subscribers to
            // the UserControl receive it. The coordinates in e stay relative to the child control,
            // not to this control.
            this.OnMouseUp(e);
        }

        /// <summary>
        /// Image Area Click Event handling
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Area_MouseDown(object sender, MouseEventArgs e)
        {
            APLog.Print(ASMusercontrol.GetClassName2(), ASMusercontrol.Level3, "Area_MouseDown()");
            // Same forwarding as Area_MouseUp; the coordinates are still child-relative.
            this.OnMouseDown(e);
        }

        /// <summary>
        /// Image Area Click Event handling
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Area_MouseWheel(object sender, MouseEventArgs e)
        {
            APLog.Print(ASMusercontrol.GetClassName2(), ASMusercontrol.Level3, "Area_MouseWheel()");
            // Same forwarding for the wheel; e.Delta is passed through unchanged.
            this.OnMouseWheel(e);
        }

        /// <summary>
        /// Image Area Drag and Zoom Event handling
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Area_DragAndZoom(object sender, MouseEventArgs e)
        {
            APLog.Print(ASMusercontrol.GetClassName2(), ASMusercontrol.Level3, "Area_DragAndZoom()");
            try
            {
                // The sender must implement IVideoActiveX. A failed cast lands in the catch below
                // and is only logged.
                IVideoActiveX ctrl = (IVideoActiveX)sender;
                int sx = 0, sy = 0, ex = 0, ey = 0;
                // The dragged rectangle is read in view pixels and then cleared from the control,
                // even when it later proves to be empty or out of range.
                ctrl.GetPosition(ref sx, ref sy, ref ex, ref ey);
                ctrl.ClearPosition();

                int decWidth = 0;
                int decHeight = 0;
                // The decode aspect ratio picks the reference grid the rectangle is mapped onto.
                // Exactly 1 gives 640x640, below 1.55 gives 640x480 (1280/960 = 1.33), and
                // anything else gives 640x360 (1920/1080 = 1.78). A zero decode height gives an
                // infinite or NaN ratio, which falls through to 640x360.
                double ratio = (double)ctrl.ImageDecodeWidth / ctrl.ImageDecodeHeight;

                if (ratio == 1)
                {
                    decWidth = 640; decHeight = 640;
                }
                else if (ratio < 1.55)
                {
                    decWidth = 640; decHeight = 480;
                }
                else
                {
                    decWidth = 640; decHeight = 360;
                }

                // A rectangle with zero width or zero height, such as a plain click, is ignored.
                // Otherwise each corner is scaled from view to grid with integer division. For
                // example, sx = 160 in a 320-pixel-wide view gives 160 * 640 / 320 = 320.
                if (sx != ex && sy != ey)
                {
                    //元々Status.NoConnectionでDrgAndZoomできないはずだったが、NetworkDriveからの
                    //起動だと可能だったので、追加
                    sx = sx * decWidth / ctrl.ViewWidth;
                    sy = sy * decHeight / ctrl.ViewHeight;
                    ex = ex * decWidth / ctrl.ViewWidth;
                    ey = ey * decHeight / ctrl.ViewHeight;

                    // 画像サイズ640u器640の場合、変換座標が0～640ではなく、0～639の値になることがある
                    // 判定値を0～640に設定し、640の場合は0～639の値に補正を行う
                    if ((0 > sx || sx > decWidth) || (0 > sy || sy > decHeight) ||
                       (0 > ex || ex > decWidth) || (0 > ey || ey > decHeight))
                    {
                        // Any corner outside 0..grid size throws, and the catch only logs it, so
                        // no zoom is requested.
                        throw new Exception("変換座標(640X480or640x360)が範囲外：sx=" + sx.ToString() + ",sy=" + sy.ToString() + ",ex=" + ex.ToString() + ",ey=" + ey.ToString());
                    }
                    else
                    {
                        if (ex == decWidth) ex -= 1;
                        if (ey == decHeight) ey -= 1;
                        DragAndZoomInfo aInfo = new DragAndZoomInfo();
                        aInfo.sx = sx;
                        aInfo.sy = sy;
                        aInfo.ex = ex;
                        aInfo.ey = ey;
                        // Only a non-empty, in-range rectangle in grid coordinates reaches
                        // AreaDragAndZoom.
                        this.AreaDragAndZoom(aInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                APLog.Print(ASMusercontrol.GetClassName2(), ASMusercontrol.Level3, "Area_DragAndZoom()でエラー " + ex.Message);
            }
        }

        /// <summary>
        /// Image Area Pan, Tilt Click Event handling
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Area_PanTiltClick(object sender, MouseEventArgs e)
        {
            APLog.Print(ASMusercontrol.GetClassName2(), ASMusercontrol.Level3, "Area_PanTiltClick()");

            try
            {
                IVideoActiveX ctrl = (IVideoActiveX)sender;
                int sx = 0, sy = 0, ex = 0, ey = 0;
                // Unlike Area_DragAndZoom, this handler does not clear the stored rectangle. It
                // only compares the corners to tell a click from a drag.
                ctrl.GetPosition(ref sx, ref sy, ref ex, ref ey);

                int decWidth = 0;
                int decHeight = 0;
                // The same aspect-ratio rule as in Area_DragAndZoom picks the 640-wide reference
                // grid.
                double ratio = (double)ctrl.ImageDecodeWidth / ctrl.ImageDecodeHeight;

                if (ratio == 1)
                {
                    decWidth = 640; decHeight = 640;
                }
                else if (ratio < 1.55)
                {
                    decWidth = 640; decHeight = 480;
                }
                else
                {
                    decWidth = 640; decHeight = 360;
                }

                //1クリック and ドラッグ表示の移動直後 and ドラッグ表示
                if (sx == ex && sy == ey && this._panTiltClick && this.AreaPanTiltClick != null)
                {
                    // Reached only for a plain click (an empty rectangle), only when Area_Click
                    // last left _panTiltClick set, and only when AreaPanTiltClick has a
                    // subscriber.
                    ctrl = (IVideoActiveX)sender;
                    // clickX and clickY are the click position as a percentage of the view,
                    // shifted by one pixel. For example, e.X = 159 in a 320-pixel-wide view gives
                    // (159 + 1) * 100 / 320 = 50.
                    int clickX = ((e.X + 1) * 100 / ctrl.ViewWidth);
                    int clickY = ((e.Y + 1) * 100 / ctrl.ViewHeight);

                    if ((0 > clickX && clickX < 100) && (0 > clickY && clickY < 100))
                    { // クリック位置の変換座標が0～100以外の場合はお知らせ

                        throw new Exception("変換座標が0～100以外");
                    }
                    else
                    {
                        // 画像サイズ640u器640の場合、変換座標が0～640ではなく、0～639の値になることがあるのでオリジナル座標を640、640に補正する

                        double zLASD = (double)decWidth / ctrl.ViewWidth;
                        // orgX and orgY map the click into the reference grid, truncated toward
                        // zero. For example, e.X = 159 in a 320-pixel-wide view over a 640-wide
                        // grid gives (int)(159 * 2.0) = 318.
                        int orgX = (int)(e.X * zLASD);
                        double zLASD1 = (double)decHeight / ctrl.ViewHeight;
                        int orgY = (int)(e.Y * zLASD1);
                        Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print(ASMusercontrol.GetClassName2(), ASMusercontrol.Level3, "★★★ X_org=" + orgX.ToString() + ", Y_org=" + orgY.ToString());

                        // A point outside 0..grid size throws and is only logged. A point exactly
                        // on the far edge is moved to width-1 or height-1.
                        if ((0 > orgX || orgX > decWidth) || (0 > orgY || orgY > decHeight))
                        {

                            throw new Exception("変換座標(640X480or640x360)が範囲外：X_org = " + orgX + ",Y_org = " + orgY);
                        }
                        else
                        {
                            if (orgX == decWidth) orgX -= 1;
                            if (orgY == decHeight) orgY -= 1;

                            // The event carries the raw mouse position, the percentage position
                            // and the grid position together, plus the original button, click
                            // count and wheel delta.
                            this.AreaPanTiltClick(sender, new ImageClickEventArgs(e.Button, e.Clicks, e.X, e.Y, clickX, clickY, orgX, orgY, e.Delta));

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print(ASMusercontrol.GetClassName2(), ASMusercontrol.Level3, "Area_PanTiltClick()でエラー " + ex.Message);
            }
        }

        /// <summary>
        /// Image Area 映像停止時真っ黒画像 Skip Event handling
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Area_BlackImage(object sender, EventArgs e)
        {
            // The sender's equipment id selects the video control groups. Each group gets its own
            // Play command query, and a group whose query does not succeed is skipped without
            // notice.
            IVideoActiveX ctrl = (IVideoActiveX)sender;
            List<VideoCtrs> vCtrList = this.GetVideoCtrList(ctrl.EquipmentId);
            QueryCommandParameter param = new QueryCommandParameter();

            // 同じグループごとにカメラ映像を停止
            foreach (VideoCtrs vCtr in vCtrList)
            {
                // One parameter object is reused for every group; only EquipmentId is rewritten
                // before each query.
                param.EquipmentId = vCtr.EquipmentId;
                CommandInfo ci = CommandManager.Instance.QueryCommand(COMMANDNAME_PLAY, param);

                if (ci.CommandStatus == CommandStatus.Success)
                {
                    ((IPlay)ci.Command).SkipBlackImage(vCtr.iVideoActiveX.ToArray());
                }

                ci = null;
            }

            vCtrList.Clear();
            vCtrList = null;
            ctrl = null;
            param = null;
        }

        /// <summary>
        /// Image Area Pain Event handling
        /// </summary>
        /// <param name="pea"></param>
        protected override void OnPaint(PaintEventArgs pea)
        {
            APLog.Print(ASMusercontrol.GetClassName2(), ASMusercontrol.Level3, "OnPaint() Start");

            // Each layout lists the area indexes it shows, and an outline is drawn around every
            // listed area. Most layouts use indexes 0 to 15, ThirtySixMode uses 0 to 35 and
            // HimaMode 0 to 19.
            if (this._outFrame)
            {
                int[] DisplayArea;

                switch (this._areaMode)
                {
                    case AreaModeType.OneMode:
                        // OneMode outlines only the selected area.
                        DisplayArea = new int[] { this._selectPositon };
                        break;
                    case AreaModeType.FourAMode:
                        DisplayArea = new int[] { 0, 1, 4, 5 };
                        break;

                    case AreaModeType.FourBMode:
                        DisplayArea = new int[] { 2, 3, 6, 7 };
                        break;

                    case AreaModeType.FourCMode:
                        DisplayArea = new int[] { 8, 9, 12, 13 };
                        break;

                    case AreaModeType.FourDMode:
                        DisplayArea = new int[] { 10, 11, 14, 15 };
                        break;

                    case AreaModeType.FiveAMode:
                        DisplayArea = new int[] { 0, 1, 2, 3, 4 };
                        break;

                    case AreaModeType.SixAMode:
                        DisplayArea = new int[] { 0, 1, 2, 4, 5, 6 };
                        break;

                    case AreaModeType.SixBMode:
                        DisplayArea = new int[] { 0, 2, 6, 8, 9, 10 };
                        break;

                    case AreaModeType.EightAMode:
                        DisplayArea = new int[] { 0, 1, 2, 3, 4, 5, 6, 7 };
                        break;

                    case AreaModeType.EightBMode:
                        DisplayArea = new int[] { 0, 3, 7, 11, 12, 13, 14, 15 };
                        break;

                    case AreaModeType.EightCMode:
                        DisplayArea = new int[] { 0, 1, 2, 3, 4, 8, 12, 15 };
                        break;

                    case AreaModeType.NineMode:
                        DisplayArea = new int[] { 0, 1, 2, 4, 5, 6, 8, 9, 10 };
                        break;

                    case AreaModeType.TwelveAMode:
                        DisplayArea = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 };
                        break;

                    case AreaModeType.ThirteenAMode:
                        DisplayArea = new int[] { 0, 2, 3, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15 };
                        break;

                    case AreaModeType.ThirteenBMode:
                        DisplayArea = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 12, 13, 15 };
                        break;

                    case AreaModeType.SixteenMode:
                        DisplayArea = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15 };
                        break;
                    case AreaModeType.ThirtySixMode:
                        DisplayArea = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31, 32, 33, 34, 35 };
                        break;

                    case AreaModeType.HimaMode:
                        DisplayArea = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19 };
                        break;

                    default:
                        // An unknown mode gets a one-element array holding 0, so area 0 is
                        // outlined.
                        DisplayArea = new int[1];
                        break;
                }

                foreach (int areaNo in DisplayArea)
                {
                    // Every outline uses COLOR_OUTLINE with a width argument of 2.
                    this.DrawFrame(this._area[areaNo].locationX, this._area[areaNo].locationY, this._area[areaNo].width, this._area[areaNo].height, 2, this.COLOR_OUTLINE);
                }
                if (DisplayArea != null)
                {
                    DisplayArea.Initialize();
                }
                DisplayArea = null;
            }

            // When info bars are shown and selection highlighting is on, every info bar inside a
            // panel is recoloured. The bar whose Tag equals _selectPositon gets the highlight
            // colour and the rest get the plain one. Tag.Equals compares boxed values, so the Tag
            // must hold an int to match.
            if (this._imageInformation)
            {
                if (this._selectFrame)
                {
                    foreach (Control ctrPanel in this.Controls)
                    {
                        if (ctrPanel.Name.Equals(CTRNAME_PANEL))
                        {
                            foreach (Control ctr in ctrPanel.Controls)
                            {
                                if (ctr.Name.Equals(CTRNAME_INFO))
                                {
                                    ImageInformationBar infoBar = (ImageInformationBar)ctr;
                                    if (ctr.Tag.Equals(this._selectPositon))
                                    {
                                        infoBar.FontColor = Color.FromArgb(-9851);     // ForeColor=黄緑(ARGB=FFF2F965)
                                    }
                                    else
                                    {
                                        infoBar.FontColor = Color.FromArgb(-1);     // ForeColor=白(ARGB=FFFFFFFF)
                                    }
                                    infoBar = null;
                                }
                            }
                        }
                    }
                }
            }

            #region 選択表示

            // 選択枠線を表示する
            int selectFrameDisp = 0;
            // SelectFrameDisp is read from configuration on every paint. If the key is absent,
            // lineup 290 turns the selection frame off and every other lineup turns it on. If the
            // key is present, only the value 1 turns it on.
            if (CheckXMLIntDataExist("SelectFrameDisp"))
            {
                selectFrameDisp = ConstantManager.Instance.GetAsInt("SelectFrameDisp");
            }
            else
            {
                if ((int)ConstantManager.Lineup == 290)
                {
                    selectFrameDisp = 0;        // SelectFrameDispキー無は
                }
                else
                {
                    selectFrameDisp = 1;        // 不要
                }
            }

            if (selectFrameDisp == 1)
            {
                // The selection frame is drawn in COLOR_SELECTLINE around _selectPositon only in
                // multi-area layouts and only when _selectFrame is set. It is drawn after the
                // outlines.
                if (this._areaMode != AreaModeType.OneMode)
                {
                    // Oneモードは除外
                    if (this._selectFrame)
                    {
                        this.DrawFrame(this._area[this._selectPositon].locationX, this._area[this._selectPositon].locationY, this._area[this._selectPositon].width, this._area[this._selectPositon].height, 2, COLOR_SELECTLINE);
                    }
                }
            }

            #endregion

            // Alarm slot i belongs to area i. An active alarm draws a frame in the alarm's own
            // colour. The AVMD sensing frame inside the video control is touched only when
            // _imageDisplayMethod is 0, and only if the area has a video control.
            for (int i = 0; i < this._alarmFrame.Length && i < this._area.Length; i++)
            {
                if (this._alarmFrame[i].effect)
                {
                    this.DrawFrame(this._area[i].locationX, this._area[i].locationY, this._area[i].width, this._area[i].height, 2, this._alarmFrame[i].color);      // AVMD枠線描画
                    // 解析映像方式がAVMD検出の場合、AVMD枠を表示
                    if (this._imageDisplayMethod == 0)
                    {
                        IVideoActiveX ctrl = this.GetIVideoActiveXOfSpecifiedArea(i);
                        if (ctrl != null)
                        {
                            // Bits 0..7 of the alarm colour move to bits 16..23 and bits 16..23
                            // move to bits 0..7. Bits 8..15 stay and the top byte is dropped. For
                            // example, 0xFFFF0000 gives red = 0, grn = 0, blu = 0xFF, so color =
                            // 0x000000FF.
                            uint red = this._alarmFrame[i].color << 16 & 0xFF0000;
                            uint grn = this._alarmFrame[i].color & 0xFF00;
                            uint blu = this._alarmFrame[i].color >> 16 & 0xFF;
                            uint color = red + grn + blu;

                            // The old sensing frame is deleted before the new one is displayed, so
                            // each paint shows it once in the current alarm colour.
                            ctrl.DeleteAvmdSensingFrame();
                            ctrl.DisplayAvmdSensingFrame((int)color, false);
                        }
                    }
                }
                else
                {
                    // 解析映像方式がAVMD検出の場合、AVMD枠を消去
                    if (this._imageDisplayMethod == 0)
                    {
                        // With no active alarm in that slot, the sensing frame is removed from
                        // that area's video control.
                        IVideoActiveX ctrl = this.GetIVideoActiveXOfSpecifiedArea(i);
                        if (ctrl != null)
                        {
                            ctrl.DeleteAvmdSensingFrame();
                        }
                    }
                }
            }
            APLog.Print(ASMusercontrol.GetClassName2(), ASMusercontrol.Level3, "OnPaint() End");
        }

        /// <summary>
        /// Info Bar Renew Event handling
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmrInfoBarRenew_Tick(object sender, EventArgs e)
        {
            APLog.Print(ASMusercontrol.GetClassName2(), ASMusercontrol.Level3, "tmrInfoBarRenew_Tick() Start");
            // The timer is stopped while the info bars update so ticks cannot pile up during a
            // slow update. It restarts only if information display is still on, so turning that
            // off stops the timer at the next tick.
            this.tmrInfoBarRenew.Enabled = false;
            this.UpdatesInfoBar();
            this.tmrInfoBarRenew.Enabled = this._imageInformation;
            APLog.Print(ASMusercontrol.GetClassName2(), ASMusercontrol.Level3, "tmrInfoBarRenew_Tick() End");
        }

        /// <summary>
        /// エリアを消去してプレイステートでリスタート
        /// </summary>
        /// <param name="equipmentId">recorder id</param>
        /// <param name="cameraId">camera id</param>
        public void DeleteAreaAndRestart(int equipmentId, int cameraId)
        {
            APLog.Print(ASMusercontrol.GetClassName2(), ASMusercontrol.Level3, "DeleteAreaAndRestart() Start");

            // A negative area number means the equipment and camera are not shown in any area, and
            // only a log line is written.
            int areaNo = this.GetAreaNo(equipmentId, cameraId);

            if (areaNo >= 0)
            {
                // 再生の場合ポーズ状態にして再生時刻を取得する
                if (this._playState != PlayStateType.Live)
                {
                    // エリアを再度作成して、指定レコーダー＆カメラを追加して、ライブ・再生を行う。
                    this.Pause();
                    // In any non-live state the areas are paused first and the slowest area's time
                    // is kept as the resume point. If no time is found, playback restarts through
                    // StartPlay below. In Live, the previous _playBackTime is left unchanged.
                    this._playBackTime = this.AcquiresSlowestAreaTime();
                    if (this._playBackTime == null)
                    {
                        APLog.Print(ASMusercontrol.GetClassName2(), ASMusercontrol.Level3, "DeleteAreaAndRestart() 再生時刻取得できず");
                    }
                }

                // CheckSameEquipmentInAreaNo chooses the status passed to DeleteImageArea:
                // RecorderChanged when it is true, None otherwise. The area is then recreated
                // before any restart.
                if (this.CheckSameEquipmentInAreaNo(areaNo))
                {
                    // 指定レコーダ・カメラ="同じ内部ユニークIDを持つレコーダ"の"指定カメラIDを含むエリア"消去
                    APLog.Print(ASMusercontrol.GetClassName2(), ASMusercontrol.Level3, "DeleteAreaAndRestart() UID保持でライブor再生停止");
                    this.DeleteImageArea(areaNo, NetworkErrorStatus.RecorderChanged);
                }
                else
                {
                    // 指定レコーダ・カメラ="同じ内部ユニークIDを持つレコーダ"の"指定カメラIDを含むエリア"消去
                    APLog.Print(ASMusercontrol.GetClassName2(), ASMusercontrol.Level3, "DeleteAreaAndRestart() UID破棄でライブor再生停止");
                    this.DeleteImageArea(areaNo, NetworkErrorStatus.None);
                }
                this.CreateArea(areaNo);

                // Live restarts only the recreated area. Play and PlaySD call GoToPlay or
                // StartPlay, which take no area argument. PlaySD passes SdSearchStatus.UnTime
                // where Play passes None, and any other state is only logged.
                switch (this._playState)
                {
                    case PlayStateType.Live:
                        APLog.Print(ASMusercontrol.GetClassName2(), ASMusercontrol.Level3, "DeleteAreaAndRestart() ライブ開始");
                        this.StartLiveSelectArea(areaNo);
                        break;

                    case PlayStateType.Play:
                        APLog.Print(ASMusercontrol.GetClassName2(), ASMusercontrol.Level3, "DeleteAreaAndRestart() 再生開始");
                        if (this._playBackTime != null)
                        {
                            this.GoToPlay(this._playBackTime, SdSearchStatus.None);
                        }
                        else
                        {
                            this.StartPlay();
                        }
                        break;

                    case PlayStateType.PlaySD:
                        APLog.Print(ASMusercontrol.GetClassName2(), ASMusercontrol.Level3, "DeleteAreaAndRestart() SD再生開始");
                        if (this._playBackTime != null)
                        {
                            this.GoToPlay(this._playBackTime, SdSearchStatus.UnTime);		//④再生時刻へ！＆SD再生時刻統一ボタン状態により遡り変更
                        }
                        else
                        {
                            this.StartPlay();
                        }
                        break;

                    default:
                        APLog.Print(ASMusercontrol.GetClassName2(), ASMusercontrol.Level3, "DeleteAreaAndRestart() ★状態エラー _playState=" + this._playState.ToString());
                        break;
                }
            }
            else
            {
                APLog.Print(ASMusercontrol.GetClassName2(), ASMusercontrol.Level3, "DeleteAreaAndRestart() ★指定レコーダー＆カメラはエリアに存在しません");
            }
            APLog.Print(ASMusercontrol.GetClassName2(), ASMusercontrol.Level3, "DeleteAreaAndRestart() End");
        }

        public void StopAllArea()
        {
            APLog.Print(ASMusercontrol.GetClassName2(), ASMusercontrol.Level3, "StopAllArea() Start");
            // Stops video in every area through StopAllImage, with no network error status.
            this.StopAllImage(NetworkErrorStatus.None);
            APLog.Print(ASMusercontrol.GetClassName2(), ASMusercontrol.Level3, "StopAllArea() End");
        }


        /// <summary>
        /// 指定されたレコーダ＆カメラのエリアのライブ停止処理・再生停止処理を行う
        /// </summary>
        /// <param name="equipmentId">レコーダ内部ユニークID</param>
        /// <param name="cameraId">カメラ内部ユニークID</param>
        /// <param name="networkErrorStatus">NG記録状態</param>
        public void StopArea(int equipmentId, int cameraId, NetworkErrorStatus networkErrorStatus)
        {
            APLog.Print(ASMusercontrol.GetClassName2(), ASMusercontrol.Level3, "StopArea() Start equipmentId=" + equipmentId.ToString() + ", cameraId=" + cameraId.ToString());

            // The current replay time, when there is one, becomes the resume time before any area
            // is stopped. A null result keeps the earlier value.
            AsDateTime replayTime = this.AcquiresReplayTime();

            if (replayTime != null)
            {
                this._playBackTime = replayTime;
            }

            List<VideoCtrs> vCtrList = this.GetVideoCtrList(equipmentId);
            //ChannelCommonLiveえにょえんど2の場合はここでカメラ毎に停止判定する。otherに影響を与えてはならない
            if (cameraId != 0 && vCtrList.Count > 0 && vCtrList[0].iVideoActiveX.Count > 1
                && networkErrorStatus == NetworkErrorStatus.UserErrorIPAddress)
            {
                // When a specific camera is given and the first group holds more than one video
                // control, UserErrorIPAddress is replaced with IPAddressChanged. This count is
                // taken before the camera filter below.
                networkErrorStatus = NetworkErrorStatus.IPAddressChanged;
            }
            #region カメラID指定がある場合

            // A cameraId of 0 keeps every control. Any other value strips each group down to the
            // controls with that camera id. The list is walked backwards so that removals do not
            // shift indexes still to be visited.
            if (cameraId != 0)
            {
                // ChannelCommonライブ対応
                foreach (VideoCtrs vCtr in vCtrList)
                {
                    for (int i = vCtr.iVideoActiveX.Count - 1; i >= 0; i--)
                    {
                        if (vCtr.iVideoActiveX[i].CameraId != cameraId)
                        {
                            vCtr.iVideoActiveX.Remove(vCtr.iVideoActiveX[i]);
                        }
                    }
                }
            }

            #endregion

            // 同じグループごとにカメラ映像を停止
            foreach (VideoCtrs vCtr in vCtrList)
            {
                QueryCommandParameter param = new QueryCommandParameter();
                param.EquipmentId = vCtr.EquipmentId;

                // An empty group returns from the whole method. GetVideoCtrList(equipmentId)
                // gives at most one group, so no other group is left unstopped.
                if (vCtr.iVideoActiveX.Count == 0)
                {
                    APLog.Print(ASMusercontrol.GetClassName2(), ASMusercontrol.Level3, "StopArea()　Count == 0　NW障害エラーイベントで不正なカメラIDが設定されている可能性がある　※※要デバック※※");
                    Console.WriteLine("ImageAreaUC2.StopArea()　Count == 0　NW障害エラーイベントで不正なカメラIDが設定されている可能性がある　※※要デバック※※");
                    return;
                }

                // LeaveImageEnable is cleared on the first control only, before any stop command
                // is sent.
                vCtr.iVideoActiveX[0].LeaveImageEnable = 0;

                // The first remaining control's status decides the command for the whole group.
                // OnLive stops live, OnReplay stops playback, and NoConnection forces a stop only
                // when no network error status is given. Any other status sends nothing.
                if (vCtr.iVideoActiveX[0].Status.Equals(VideoActiveXStatus.OnLive))
                {
                    CommandInfo ci = CommandManager.Instance.QueryCommand(COMMANDNAME_LIVE, param);
                    if (ci.CommandStatus == CommandStatus.Success)
                    {
                        ((ILive)ci.Command).StopLive(vCtr.iVideoActiveX.ToArray(), networkErrorStatus);
                    }
                    ci = null;
                }
                else if (vCtr.iVideoActiveX[0].Status.Equals(VideoActiveXStatus.OnReplay))
                {
                    CommandInfo ci = CommandManager.Instance.QueryCommand(COMMANDNAME_PLAY, param);
                    if (ci.CommandStatus == CommandStatus.Success)
                    {
                        ((IPlay)ci.Command).StopPlay(vCtr.iVideoActiveX.ToArray(), networkErrorStatus, this._imageCount);
                    }
                    ci = null;
                }
                else if (vCtr.iVideoActiveX[0].Status.Equals(VideoActiveXStatus.NoConnection) &&
                         networkErrorStatus == NetworkErrorStatus.None)
                {
                    CommandInfo ci = CommandManager.Instance.QueryCommand("ForcedStop", param);
                    if (ci.CommandStatus == CommandStatus.Success)
                    {
                        IForcedStop ifs = (IForcedStop)ci.Command;
                        // The shared-memory overload is used only when a mutex has been set
                        // through ShareMemMutex. It also passes the group's area number and the
                        // caller's status, which in this branch is always None.
                        if (this._shareMemMutex == null)
                        {
                            ifs.ForcedStop(vCtr.iVideoActiveX.ToArray(), NetworkErrorStatus.None);
                        }
                        else
                        {
                            ifs.ForcedStop(vCtr.iVideoActiveX.ToArray(), this._shareMemName, vCtr.AreaNo, this._shareMemMutex, networkErrorStatus);
                        }
                        ifs = null;
                    }
                    ci = null;
                }
            }

            vCtrList.Clear();
            vCtrList = null;

            APLog.Print(ASMusercontrol.GetClassName2(), ASMusercontrol.Level3, "StopArea() End equipmentId=" + equipmentId.ToString() + ", cameraId=" + cameraId.ToString());
        }
        #endregion
    }
}
