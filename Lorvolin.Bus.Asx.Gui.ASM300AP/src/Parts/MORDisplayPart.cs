/*
 * Edits camera mask polygons drawn over a letterboxed still image and saves them through the ASDB
 * remote object. SetImageInfo must run first: it resets the shared state, deep-copies the masks,
 * fits the image into imageArea, scales stored points into overlay pixels plus black-band offsets,
 * drops (-1,-1) padding and draws. A mouse-down moves one mask out of _pcMORInfoList into
 * _selectTarget. Captured move handlers then drag one vertex or the whole polygon and redraw a
 * GDI+ bitmap each time. Saving re-adds the selected mask, pads polygons to MAX_POLYGON_VERTEX,
 * removes the band offsets and writes the list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.FW.Equipments;
using Point = System.Drawing.Point;
using SettingDataModel = Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts
{
    /// <summary> PC-MORパネル </summary>
    /// <summary> PC-MOR control. </summary>
    public partial class MORDisplayPart : System.Windows.Controls.UserControl, IDisposable
    {

        #region 定数

        /// <summary> 線の幅 </summary>
        /// <summary> Line width </summary>
        private int LINE_SIZE = 3;

        /// <summary> 線の色 </summary>
        /// <summary> Line color </summary>
        private Color LINE_COLOR = Color.FromArgb(Convert.ToInt32("0xFFFFFFFF", 16));

        /// <summary> Max vertex number of polygon. </summary>
        private const int MAX_POLYGON_VERTEX = 16;

        #endregion

        #region definition
        /// <summary>
        /// Assigned from the constructor's equipmentPanelWidth argument; the next field takes
        /// operationPanelHeight the same way.
        /// </summary>
        int EQUIPMENT_PANEL_WIDTH;
        int OPERATION_PANEL_HEIGHT;
        int MIN_PANEL_WIDTH;
        int MIN_PANEL_HEIGHT;

        /// <summary>
        /// Holds the caller's list by reference, as passed to SetImageInfo; all editing happens on
        /// the deep copy in _pcMORInfoList, so this list keeps the values it arrived with.
        /// </summary>
        private List<SettingDataModel.PCMORSettingModel> ORIGINAL_PC_MOR_LIST;

        #endregion

        #region import

        #endregion


        #region private field
        /// <summary> 色 </summary>
        /// <summary> Color of un-mask brush. </summary>
        private Brush _unMaskBrush;

        /// <summary> 色 </summary>
        /// <summary> Color of mask brush. </summary>
        private Brush _maskBrush;

        /// <summary> 表示している画像の幅 </summary>
        /// <summary> Display width. </summary>
        private int _imageWidth;

        /// <summary> 表示している画像の高さ </summary>
        /// <summary> Display height. </summary>
        private int _imageHeight;

        /// <summary> 表示画像の黒帯分の幅 </summary>
        /// <summary> Half of black block area width. </summary>
        private int _halfBlackWidth;

        /// <summary> 表示画像の黒帯分の高さ </summary>
        /// <summary> Half of black block area height. </summary>
        private int _halfBlackHeight;

        /// <summary> 編集前のマスクリスト </summary>
        /// <summary> List of mask information before editing. </summary>
        private static List<SettingDataModel.PCMORSettingModel> _pcMORInfoList = new List<SettingDataModel.PCMORSettingModel>();

        /// <summary> 再描画用のマスク情報 </summary>
        /// <summary> Mask information for positioning other masks. </summary>
        private List<Point> _tempList;

        /// <summary> 編集状態フラグ true編集中 </summary>
        /// <summary> Editing Flag(true : editing). </summary>
        private bool _isEdit;

        /// <summary> マスク編集対象のマスク情報 </summary>
        /// <summary> Target mask information for editing. </summary>
        private static SettingDataModel.PCMORSettingModel _selectTarget = null;

        /// <summary> 編集中のマスク情報index </summary>
        /// <summary> Index pf target mask information for editing. </summary>
        private int _editIndex = -1;

        /// <summary> 編集中(移動中)のマスクの選択開始位置 </summary>
        /// <summary> Starting position of the selection of the mask being edited(moving). </summary>
        private Point _selectPoint;

        /// <summary> 編集したかどうか </summary>
        /// <summary> Editing Flag(true : editing). </summary>
        private bool _screenProcessing;

        /// <summary> 編集中(移動中)のマスクの移動後のマスク情報 </summary>
        /// <summary> Mask information after moving the edit target (moving). </summary>
        private List<Point> _movedTarget;

        /// <summary>
        /// Also overwritten by SetImageInfo with its cameraId argument each time a camera is
        /// loaded.
        /// </summary>
        public int CameraId
        {
            get { return _cameraId; }
            set { _cameraId = value; }
        }
        /// <summary> カメラID </summary>
        /// <summary> Camera Id. </summary>
        private int _cameraId;
		
        /// <summary> 最後は呼び出ししたカメラ選択パネルのイメージソース </summary>
        /// <summary> Switch the camera selection panel during last call. </summary>
        private BitmapSource _originalImage;

        /// <summary> 初期表示設定で選択した画像のBitmap </summary>
        /// <summary> Bitmap of the image selected in the initial display setting. </summary>
        private Bitmap _originalBitmap;

        /// <summary> PCMOR設定 </summary>
        /// <summary> PC-MOR setting. </summary>
        private PCMORSetting _pcMORSetting = new PCMORSetting();
        #endregion

        #region public property
        /// <summary>
        /// Callback run by ReturnMainForm when the panel leaves editing, after a save and after a
        /// confirmed cancel; it stays null when the parameterless constructor is used.
        /// </summary>
        public delegate void ButtonSet_Click_Delegate();
        ButtonSet_Click_Delegate ButtonSet_Click;
        #endregion

        #region private method

        #region Win API

        /// <summary> Win32Apiの定義 </summary>
        /// <summary> Win32Apiの定義 </summary>
        internal static class NativeMethods
        {
            /// <summary> GDIオブジェクト開放処理 </summary> 
            /// <summary> GDI object's release process</summary>       
            /// <param name="hObject">GDIオブジェクト</param>
            /// <param name="hObject">GDI's Object</param>
            [System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
            internal static extern bool DeleteObject([System.Runtime.InteropServices.InAttribute()] System.IntPtr hObject);

        }
        #endregion

        #region Constructor

        /// <summary> コンストラクタ </summary> 
        /// <summary> constructor</summary>         
        public MORDisplayPart()
        {
            // This constructor assigns neither brush nor ButtonSet_Click, so ReturnMainForm
            // invokes no callback for an instance built this way.
            InitializeComponent();
        }

        /// <summary> コンストラクタ </summary> 
        /// <summary> constructor</summary>  
        /// <param name="buttonSet_Click">決定ボタン押下処理</param>        
        /// <param name="buttonSet_Click">Decision button press process</param>        
        /// <param name="minWidth">最小の横幅</param>
        /// <param name="minWidth">最小の横幅</param>
        /// <param name="minHeight">最小の縦幅</param>
        /// <param name="minHeight">最小の縦幅</param>
        /// <param name="equipmentPanelWidth">画像の左の横幅</param>
        /// <param name="equipmentPanelWidth">画像の左の横幅</param>
        /// <param name="operationPanelHeight">画像の右の横幅</param>
        /// <param name="operationPanelHeight">画像の右の横幅</param>
        /// <param name="picAreaMinWidth">描画のエリアの最小横幅</param>
        /// <param name="picAreaMinWidth">Drawing area's min width</param>
        /// <param name="picAreaMinHeight">描画のエリアの最小の高さ</param>
        /// <param name="picAreaMinHeight">Drawing area's min height</param>
        /// <param name="controlLocationY">起動の位置（Y）</param>
        /// <param name="controlLocationY">Control location Y</param>
        public MORDisplayPart(ButtonSet_Click_Delegate buttonSet_Click, int minWidth, int minHeight, int equipmentPanelWidth, int operationPanelHeight, int picAreaMinWidth, int picAreaMinHeight, int controlLocationY, bool monitorFlag)
        {
            InitializeComponent();
            // Stored for ReturnMainForm, which is the only place it is invoked.
            ButtonSet_Click = buttonSet_Click;

            // <<設定＞＞初期表示設定＞＞PCMOR>>＞編集＞非マスク線/枠/中央色の取得
            try
            {
                // The colour setting is read as hex. A failed parse falls to the catch and uses
                // the default. The range test passes for any value that parses.
                if (Convert.ToUInt32(PcMorInfoManager.Instance.GetValueToString("SettingNonMaskFlameInsideCentorColor"), 16) >= Convert.ToUInt32("0x00000000", 16)
                    && Convert.ToUInt32(PcMorInfoManager.Instance.GetValueToString("SettingNonMaskFlameInsideCentorColor"), 16) <= Convert.ToUInt32("0xFFFFFFFF", 16))
                {
                    // Convert.ToInt32 with base 16 reads the eight hex digits as a 32-bit pattern,
                    // so values with the top bit set become negative ints instead of overflowing,
                    // and Color.FromArgb receives the full ARGB value.
                    int flameInsideColor = Convert.ToInt32(PcMorInfoManager.Instance.GetValueToString("SettingNonMaskFlameInsideCentorColor"), 16);
                    _unMaskBrush = new SolidBrush(Color.FromArgb(flameInsideColor));
                }
                else
                {
                    _unMaskBrush = new SolidBrush(Color.FromArgb(Convert.ToInt32("0x00000000", 16)));
                }
            }
            catch
            {
                _unMaskBrush = new SolidBrush(Color.FromArgb(Convert.ToInt32("0x00000000", 16)));
            }

            // <<設定＞＞初期表示設定＞＞PCMOR>>＞編集＞固定マスク線/枠/中央色の取得
            try
            {
                // Same parsing as for the non-mask colour above, but a parse failure falls back to
                // a different default ARGB value for the mask brush.
                if (Convert.ToUInt32(PcMorInfoManager.Instance.GetValueToString("SettingFixedMaskFlameInsideCentorColor"), 16) >= Convert.ToUInt32("0x00000000", 16)
                    && Convert.ToUInt32(PcMorInfoManager.Instance.GetValueToString("SettingFixedMaskFlameInsideCentorColor"), 16) <= Convert.ToUInt32("0xFFFFFFFF", 16))
                {
                    int fixMaskFlameInsideColor = Convert.ToInt32(PcMorInfoManager.Instance.GetValueToString("SettingFixedMaskFlameInsideCentorColor"), 16);
                    _maskBrush = new SolidBrush(Color.FromArgb(fixMaskFlameInsideColor));
                }
                else
                {
                    _maskBrush = new SolidBrush(Color.FromArgb(Convert.ToInt32("0x4C808080", 16)));
                }
            }
            catch
            {
                _maskBrush = new SolidBrush(Color.FromArgb(Convert.ToInt32("0x4C808080", 16)));
            }

            EQUIPMENT_PANEL_WIDTH = equipmentPanelWidth;
            OPERATION_PANEL_HEIGHT = operationPanelHeight;
        }

        #endregion

        #region event
        /// <summary>
        /// 画像エリア決定ボタン押下時イベントハンドラメソッド。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblSet_Click(object sender, EventArgs e)
        {
            APLog.Print("MainAp", APLog.LogLevel.DEBUG, "PcMorRectEditControl.btnSet_Click()");
            // Shows the Windows Forms wait cursor while the masks are converted and written; the
            // previous cursor is put back after ReturnMainForm.
            System.Windows.Forms.Cursor orgCursor = System.Windows.Forms.Cursor.Current;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // While a mask is selected it lives only in _selectTarget, because DrawEditPolygon
            // removed it from the list, so it must be appended back here or it would be left out
            // of the save.
            if (_selectTarget != null)
            {
                _pcMORInfoList.Add(_selectTarget);
                _selectTarget = null;
            }

            // Pads every polygon to MAX_POLYGON_VERTEX points with (-1,-1) entries: a 5-vertex
            // polygon gains 11, one with 16 or more gains none. The offset loops skip these
            // entries because both coordinates are -1, and SetLastTimeMask drops them again on the
            // next load.
            foreach (SettingDataModel.PCMORSettingModel pcmorInfo in _pcMORInfoList)
            {
                for (int i = pcmorInfo.Polygon.Count; i < MAX_POLYGON_VERTEX; i++)
                {
                    Point nullPoint = new Point(-1, -1);
                    Point addPoint = new Point(nullPoint.X, nullPoint.Y);
                    pcmorInfo.Polygon.Add(addPoint);
                }
            }

            // Called with true, so it only subtracts the band offsets from real vertices, turning
            // overlay pixels into displayed-image pixels; no prompt is shown and it returns false.
            PcMorRectEditForm_Close(true);


            // Deletes the stored data for the camera ID of the first mask, then sends the whole
            // list; when the list is empty no database call is made.
            if ((_pcMORInfoList.Count != 0) && (_pcMORInfoList != null))
            {
                ASDBRemoteObjectManager.Instance.ASDB.DeletePCMORSettingData(_pcMORInfoList[0].CameraID);
                ASDBRemoteObjectManager.Instance.ASDB.SetPCMORSettingData(_pcMORInfoList);
            }

            // Clears the overlay and hands control back through the callback before the cursor is
            // restored.
            ReturnMainForm();
            System.Windows.Forms.Cursor.Current = orgCursor;
        }

        /// <summary>
        /// 画像エリアキャンセルボタン押下時イベントハンドラメソッド。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblCancel_Click(object sender, EventArgs e)
        {

            // PcMorRectEditForm_Close returns true only when there are changes and the user
            // declines the prompt; the panel then stays open with its points restored. Otherwise
            // the panel returns without saving anything.
            if (!PcMorRectEditForm_Close(false))
            {
                ReturnMainForm();
            }
        }

        /// <summary>
        /// マスク編集エリアマウスダウンイベントハンドラメソッド。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picPcMorImage_MouseDown(object sender, MouseEventArgs e)
        {

            // Position relative to picPcMorImage; it is compared directly with polygon
            // coordinates, which are overlay bitmap pixels that already include the black-band
            // offsets.
            System.Windows.Point mousePoint = e.GetPosition(picPcMorImage);

            // Coordinates are truncated to int for the hit tests below.
            Point target = new Point((int)mousePoint.X, (int)mousePoint.Y);

            // Acts only on a left-button press strictly inside the displayed image rectangle.
            // Example: band width 0, band height 60 and a 640x360 image accept y strictly between
            // 60 and 420. SetCameraImageInfo zeroes all sizes when there is no image, so no click
            // is accepted then.
            if (mousePoint.X > _halfBlackWidth && mousePoint.X < _halfBlackWidth + _imageWidth && mousePoint.Y > _halfBlackHeight &&
                 mousePoint.Y < _halfBlackHeight + _imageHeight && e.LeftButton == MouseButtonState.Pressed && (_imageWidth != 0 || _imageHeight != 0))
            {
                // First click: the first mask in list order containing the point becomes the
                // selection, and DrawEditPolygon takes it out of the list and draws it dashed with
                // vertex dots. A click outside every mask selects nothing and editing does not
                // start.
                if (!_isEdit)
                {
                    _selectTarget = null;
                    _selectTarget = GetMORData(target, _pcMORInfoList);
                    if (_selectTarget != null)
                    {
                        DrawEditPolygon(_selectTarget, ref _pcMORInfoList);
                        _isEdit = true;
                    }

                }
                else
                {
                    // Vertex hits are checked before edge hits, so a click on a corner reshapes
                    // the mask instead of moving it.
                    _editIndex = GetCornorPointIndex(target, _selectTarget.Polygon);
                    bool checkLineMouseOver = CheckLineMouseOver(target, _selectTarget.Polygon);
                    if (_editIndex != -1)
                    {
                        // Capture keeps move events arriving when the pointer leaves the control;
                        // the move handler is attached per drag and detached again in
                        // picPcMorImage_MouseCaptureChanged.
                        picPcMorImage.CaptureMouse();
                        picPcMorImage.MouseMove += new MouseEventHandler(picPcMorImage_Edit_MouseMove);
                    }
                    else if (checkLineMouseOver)
                    {
                        picPcMorImage.CaptureMouse();
                        // Raw mouse position at drag start; picPcMorImage_Move_MouseMove measures
                        // every offset from this point against the polygon as it was at
                        // mouse-down.
                        _selectPoint = target;
                        picPcMorImage.MouseMove += new MouseEventHandler(picPcMorImage_Move_MouseMove);
                    }
                    else
                    {
                        // Click away from the selected mask's vertices and edges: if it lands in
                        // another mask, the current one is appended back to the list and the new
                        // one is taken out and drawn as the selection. A click on empty space
                        // keeps the current selection.
                        SettingDataModel.PCMORSettingModel nowTarget = null;
                        nowTarget = GetMORData(target, _pcMORInfoList);
                        if (nowTarget != null && _selectTarget != nowTarget)
                        {
                            // Switching the selection alone already counts as a change, so a later
                            // cancel asks for confirmation.
                            _screenProcessing = true;
                            _pcMORInfoList.Add(_selectTarget);
                            _selectTarget = nowTarget;
                            DrawEditPolygon(_selectTarget, ref _pcMORInfoList);
                            _isEdit = true;
                        }
                    }


                }
            }


        }

        /// <summary>
        /// マスク編集エリアマウスムーブイベントハンドラメソッド。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picPcMorImage_Edit_MouseMove(object sender, MouseEventArgs e)
        {
            System.Windows.Point mousePoint = e.GetPosition(picPcMorImage);
            Point target = new Point((int)mousePoint.X, (int)mousePoint.Y);
            // Clamps the pointer to the displayed image rectangle so a dragged vertex cannot leave
            // the image area.
            Point convertPoint = ConvertPointForImageSize(target);
            // Bitmap sized from the current Source, which is the overlay from the last redraw;
            // every move event builds a new one.
            Bitmap bmp = new Bitmap((int)picPcMorImage.Source.Width, (int)picPcMorImage.Source.Height);
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp);
            // The vertex is written straight into the selected polygon. The change takes effect at
            // once, unlike a whole-mask move, which is only committed when capture ends.
            _selectTarget.Polygon[_editIndex] = convertPoint;
            _screenProcessing = true;
            // Both branches of each conditional give the same colour or the brush chosen by
            // MaskType. The selected mask is drawn dashed with vertex dots first, and the other
            // masks are then painted solid on top of it.
            SetPolygon(g, (int)_selectTarget.MaskType == 0 ? LINE_COLOR : LINE_COLOR, LINE_SIZE,
                            (int)_selectTarget.MaskType == 0 ? _unMaskBrush : _maskBrush, DashStyle.Dash, _selectTarget.Polygon);
            SetEllipse(g, _selectTarget.Polygon);

            foreach (SettingDataModel.PCMORSettingModel pcmorInfo in _pcMORInfoList)
            {
                Color borderColor = LINE_COLOR;
                Brush background = _unMaskBrush;
                if ((int)pcmorInfo.MaskType == 0)
                {
                    borderColor = LINE_COLOR;
                    background = _unMaskBrush;
                }
                else
                {
                    borderColor = LINE_COLOR;
                    background = _maskBrush;
                }
                SetPolygon(g, borderColor, LINE_SIZE, background, DashStyle.Solid, pcmorInfo.Polygon);
            }

            g.Dispose();

            // GetHbitmap creates a GDI handle that garbage collection does not free. The
            // BitmapSource is built from the handle and then the handle is released with
            // DeleteObject; the same sequence recurs in every redraw below.
            IntPtr ip = bmp.GetHbitmap();
            bmp.Dispose();
            BitmapSource bs = null;
            bs = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(ip, IntPtr.Zero, Int32Rect.Empty,
                BitmapSizeOptions.FromEmptyOptions());
            NativeMethods.DeleteObject(ip);
            picPcMorImage.Source = bs;

        }

        /// <summary>
        /// マスク編集エリアマウスムーブイベントハンドラメソッド。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picPcMorImage_Move_MouseMove(object sender, MouseEventArgs e)
        {

            System.Windows.Point mousePoint = e.GetPosition(picPcMorImage);
            Point target = new Point((int)mousePoint.X, (int)mousePoint.Y);
            Point convertPoint = ConvertPointForImageSize(target);
            Bitmap bmp = new Bitmap((int)picPcMorImage.Source.Width, (int)picPcMorImage.Source.Height);
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp);
            // Offset from the drag start to the clamped pointer. It is always applied to the
            // unchanged _selectTarget.Polygon, so offsets do not accumulate between move events.
            int sabunX = convertPoint.X - _selectPoint.X;
            int sabunY = convertPoint.Y - _selectPoint.Y;
            // Bounding box of the polygon before the move, used to keep the whole mask inside the
            // image.
            int maxSabunX = GetMaxOrMinPoint(_selectTarget.Polygon, true, true);
            int maxSabunY = GetMaxOrMinPoint(_selectTarget.Polygon, true, false);
            int minSabunX = GetMaxOrMinPoint(_selectTarget.Polygon, false, true);
            int minSabunY = GetMaxOrMinPoint(_selectTarget.Polygon, false, false);

            // Cuts the offset so the box stays between the bands. Example: band width 20, control
            // and source width 640, maxX 600 and an offset of 50 give 650 > 620, so the offset
            // becomes 640 - 20 - 600 = 20 and the right-most vertex lands on 620. The left and top
            // tests run afterwards and override these when both apply.
            if ((maxSabunX + sabunX) > picPcMorImage.Width - _halfBlackWidth)
            {
                sabunX = (int)picPcMorImage.Source.Width - _halfBlackWidth - maxSabunX;
            }
            if ((maxSabunY + sabunY) > picPcMorImage.Height - _halfBlackHeight)
            {
                sabunY = (int)picPcMorImage.Source.Height - _halfBlackHeight - maxSabunY;
            }
            if ((minSabunX + sabunX) < _halfBlackWidth)
            {
                sabunX = _halfBlackWidth - minSabunX;
            }
            if ((minSabunY + sabunY) < _halfBlackHeight)
            {
                sabunY = _halfBlackHeight - minSabunY;
            }

            List<Point> setList = new List<Point>();
            foreach (Point polyPoint in _selectTarget.Polygon)
            {
                // Each moved vertex is also clamped to the image rectangle on its own.
                Point movePoint = ConvertPointForImageSize(new Point(polyPoint.X + sabunX, polyPoint.Y + sabunY));
                setList.Add(movePoint);
            }
            // Kept for picPcMorImage_MouseCaptureChanged, which makes it the polygon once the drag
            // ends.
            _movedTarget = setList;
            _screenProcessing = true;

            SetPolygon(g, (int)_selectTarget.MaskType == 0 ? LINE_COLOR : LINE_COLOR, LINE_SIZE,
                            (int)_selectTarget.MaskType == 0 ? _unMaskBrush : _maskBrush, DashStyle.Dash, setList);
            SetEllipse(g, setList);

            foreach (SettingDataModel.PCMORSettingModel pcmorInfo in _pcMORInfoList)
            {
                Color borderColor = LINE_COLOR;
                Brush background = _unMaskBrush;
                if ((int)pcmorInfo.MaskType == 0)
                {
                    borderColor = LINE_COLOR;
                    background = _unMaskBrush;
                }
                else
                {
                    borderColor = LINE_COLOR;
                    background = _maskBrush;
                }
                SetPolygon(g, borderColor, LINE_SIZE, background, DashStyle.Solid, pcmorInfo.Polygon);
            }

            g.Dispose();

            IntPtr ip = bmp.GetHbitmap();
            bmp.Dispose();
            BitmapSource bs = null;
            bs = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(ip, IntPtr.Zero, Int32Rect.Empty,
                BitmapSizeOptions.FromEmptyOptions());
            NativeMethods.DeleteObject(ip);
            picPcMorImage.Source = bs;
        }

        /// <summary>
        /// マスク編集エリアマウスアップイベントハンドラメソッド。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picPcMorImage_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // Releasing capture ends either kind of drag.
            if (e.LeftButton == MouseButtonState.Released)
            {
                picPcMorImage.ReleaseMouseCapture();
            }
        }

        /// <summary>
        /// マウスキャプチャ変更イベントハンドラメソッド。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picPcMorImage_MouseCaptureChanged(object sender, MouseEventArgs e)
        {
            // Removing with a new delegate works because delegates for the same method on the same
            // instance compare equal; removing one that is not attached does nothing, so both are
            // removed whichever drag was active.
            picPcMorImage.MouseMove -= new MouseEventHandler(picPcMorImage_Edit_MouseMove);
            picPcMorImage.MouseMove -= new MouseEventHandler(picPcMorImage_Move_MouseMove);

            System.Windows.Point mousePoint = e.GetPosition(picPcMorImage);
            Point target = new Point((int)mousePoint.X, (int)mousePoint.Y);
            Point convertPoint = ConvertPointForImageSize(target);
            // Only a whole-mask drag sets _movedTarget; a vertex drag has already changed the
            // polygon in place, so nothing is committed for it.
            if (_selectTarget != null && _movedTarget != null)
            {
                _selectTarget.Polygon = _movedTarget;
                _movedTarget = null;
            }
        }
        #endregion

        #region public method
        /// <summary>
        /// マスク設定パネルのセットを行うメソッド。
        /// </summary>
        /// <param name="image">設定パネル画像</param>
        public void SetImageInfo(BitmapImage image, List<SettingDataModel.PCMORSettingModel> pcMorList, string recorderName, string cameraName, int cameraId)
        {
            // Resets all per-session state, including the static list and the static selection,
            // before a new camera is loaded.
            _imageWidth = 0;
            _imageHeight = 0;
            _halfBlackWidth = 0;
            _halfBlackHeight = 0;
            _pcMORInfoList = new List<SettingDataModel.PCMORSettingModel>();
            _tempList = null;
            _selectTarget = null;
            _editIndex = -1;
            _isEdit = false;
            _selectPoint = new Point(0, 0);
            _screenProcessing = false;
            _movedTarget = null;
            _cameraId = cameraId;

            // The copy must come before SetCameraImageInfo, which rescales the copied points in
            // place; SetLastTimeMask then strips the padding and draws only if an image was set.
            CreateCopyData(pcMorList);
            bool ret = SetCameraImageInfo(image, true);
            SetLastTimeMask(ret);


            lblRecorderName.Text = recorderName;
            lblCameraName.Text = cameraName;
        }


        /// <summary>
        /// ON/OFF切換え等でコントロールがリサイズされた場合のサイズ変更。
        /// </summary>
        /// <param name="stWidth"></param>
        /// <param name="stHeight"></param>
        public void SetLayout(int windowWidth, int windowHeight)
        {
            // Appends the selection so DrawEditPolygon can find it and remove it again; the net
            // effect is an unchanged list and a redraw at imageArea's current size with the same
            // selection.
            if (_selectTarget != null)
            {
                _pcMORInfoList.Add(_selectTarget);
            }
            DrawEditPolygon(_selectTarget, ref _pcMORInfoList);
        }

        /// <summary>
        /// マスク編集画面を閉じるときのチェック動作
        /// </summary>
		/// <param name="dialogResult"></param>
        /// <returns>true 戻りすぎない false 戻りすぎる</returns>
        /// <returns>true return false return</returns>
        public bool PcMorRectEditForm_Close(bool dialogResult)
        {
            // Converts every real vertex from overlay pixels to displayed-image pixels by removing
            // the band offsets; (-1,-1) padding is skipped. Example: band height 60 turns
            // (200,210) into (200,150).
            bool msgcheck = false;
            foreach (SettingDataModel.PCMORSettingModel recuperation in _pcMORInfoList)
            {
                for (int i = 0; i < recuperation.Polygon.Count; i++)
                {
                    if (recuperation.Polygon[i].X != -1)
                    {
                        if (recuperation.Polygon[i].Y != -1)
                        {
                            recuperation.Polygon[i] = new Point(recuperation.Polygon[i].X - _halfBlackWidth, recuperation.Polygon[i].Y - _halfBlackHeight);
                        }
                    }
                }
            }

            // Only a cancel with changes shows the prompt. If the user does not press OK, the
            // offsets are added back so editing continues in overlay pixels, and true tells the
            // caller to stay. Pressing OK leaves the points shifted and returns false.
            if (!dialogResult && _screenProcessing)
            {
                // 「編集したデータは保存しないで画面を閉じますか？」
                if (System.Windows.Forms.MessageBox.Show(SettingMessageResource.COM_MSG_PCMOR_SETTING_CLOSE,
                       SettingMessageResource.COM_MSG_CAPTION_CONFIRM,
                       System.Windows.Forms.MessageBoxButtons.OKCancel,
                       System.Windows.Forms.MessageBoxIcon.Question,
                       System.Windows.Forms.MessageBoxDefaultButton.Button1, 0)
                       != System.Windows.Forms.DialogResult.OK)
                {
                    foreach (SettingDataModel.PCMORSettingModel recuperation in _pcMORInfoList)
                    {
                        for (int i = 0; i < recuperation.Polygon.Count; i++)
                        {
                            if (recuperation.Polygon[i].X != -1)
                            {
                                if (recuperation.Polygon[i].Y != -1)
                                {
                                    recuperation.Polygon[i] = new Point(recuperation.Polygon[i].X + _halfBlackWidth, recuperation.Polygon[i].Y + _halfBlackHeight);
                                }
                            }
                        }
                    }
                    msgcheck = true;
                }
            }
            return msgcheck;
        }

        #endregion

        #region private method
        /// <summary>
        /// パネルを「表示状態」にするメソッド。
        /// </summary>
        public void ReturnMainForm()
        {
            // Clears only the overlay; the camera image in CameraPicMaskImage stays set.
            if (picPcMorImage.Source != null)
            {
                picPcMorImage.Source = null;
            }
            if (ButtonSet_Click != null)
            {
                ButtonSet_Click();
            }
        }

        /// <summary>
        /// 編集対象データの退避を行うメソッド。
        /// </summary>
        /// <param name="pcMorList">表示用パネル設定情報</param>
        private void CreateCopyData(List<SettingDataModel.PCMORSettingModel> pcMorList)
        {
            // The loop below builds an independent copy of every mask; Point is a struct, so each
            // vertex is copied by value and later edits do not reach pcMorList. A null argument
            // yields an empty list.
            ORIGINAL_PC_MOR_LIST = pcMorList; // 戻りすぎるチェック用MOR情報

            _pcMORInfoList = new List<SettingDataModel.PCMORSettingModel>();
            if (pcMorList != null)
            {
                foreach (SettingDataModel.PCMORSettingModel setting in pcMorList)
                {
                    SettingDataModel.PCMORSettingModel setData = new SettingDataModel.PCMORSettingModel();
                    setData.MaskType = setting.MaskType;
                    setData.ImageWidth = setting.ImageWidth;
                    setData.ImageHeight = setting.ImageHeight;
                    setData.CameraID = setting.CameraID;
                    foreach (Point point in setting.Polygon)
                    {
                        setData.Polygon.Add(new Point(point.X, point.Y));
                    }
                    _pcMORInfoList.Add(setData);
                }
            }
        }

        /// <summary>
        /// 背景となる画像の設定を行うメソッド。
        /// </summary>
        /// <param name="image">表示用パネル画像</param>
        /// <param name="messageFlag">メッセージを表示するかのフラグ</param>
        /// <returns>画像があるかどうか</returns>
        private bool SetCameraImageInfo(BitmapImage image, bool messageFlag)
        {
            bool hasImage = false;
            // Removes band offsets left from an earlier layout; after SetImageInfo zeroes the
            // offsets this subtracts nothing.
            foreach (SettingDataModel.PCMORSettingModel setting in _pcMORInfoList)
            {
                for (int i = 0; i < setting.Polygon.Count; i++)
                {
                    if (setting.Polygon[i].X != -1)
                    {
                        if (setting.Polygon[i].Y != -1)
                        {
                            setting.Polygon[i] = new Point(setting.Polygon[i].X - _halfBlackWidth, setting.Polygon[i].Y - _halfBlackHeight);
                        }
                    }
                }
            }

            if (image != null)
            {
                _originalImage = image;
                CameraPicMaskImage.Source = _originalImage;
                // Fits the image into imageArea keeping its aspect ratio, and the leftover space
                // is split equally into bands on both sides. Example: area 640x480 and a displayed
                // size of 640x360 give band width 0 and band height 60.
                GetDisplaySize((int)CameraPicMaskImage.Source.Width, (int)CameraPicMaskImage.Source.Height, out _imageWidth, out _imageHeight);
                _halfBlackWidth = (int)(imageArea.Width - _imageWidth) / 2;
                _halfBlackHeight = (int)(imageArea.Height - _imageHeight) / 2;
                foreach (SettingDataModel.PCMORSettingModel setting in _pcMORInfoList)
                {
                    // Scale factors from the size each mask was stored for to the displayed size.
                    // Example: stored 1280x720 shown at 640x360 gives 0.5 both ways, so (400,300)
                    // becomes (200,150), plus bands (0,60), giving (200,210).
                    double originalPicWidth = (double)_imageWidth / setting.ImageWidth;
                    double originalPicHeight = (double)_imageHeight / setting.ImageHeight;
                    for (int i = 0; i < setting.Polygon.Count; i++)
                    {
                        if (setting.Polygon[i].X != -1)
                        {
                            if (setting.Polygon[i].Y != -1)
                            {
                                setting.Polygon[i] = new Point((int)Math.Round((setting.Polygon[i].X * originalPicWidth)) + _halfBlackWidth,
                                                               (int)Math.Round((setting.Polygon[i].Y * originalPicHeight)) + _halfBlackHeight);
                            }
                        }
                    }
                    // Records the displayed size on each mask; saved points are in displayed-image
                    // pixels, so on the next load they are rescaled from this size.
                    setting.ImageWidth = _imageWidth;
                    setting.ImageHeight = _imageHeight;
                }
                hasImage = true;
            }
            else
            {
                {
                    // Without an image a warning is shown only when messageFlag is set; the
                    // overlay, the image and all sizes are then cleared, which keeps the
                    // mouse-down test from accepting clicks.
                    if (messageFlag)
                    {
                        System.Windows.Forms.MessageBox.Show
                            (
                                SettingMessageResource.COM_MSG_TEXT_GETTING_IMAGE_ERROR,
                                SettingMessageResource.COM_MSG_CAPTION_GETTING_IMAGE_ERROR,
                                System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Warning,
                                System.Windows.Forms.MessageBoxDefaultButton.Button1, 0
                            );
                    }
                }
                picPcMorImage.Source = null;
                CameraPicMaskImage.Source = null;
                _imageWidth = 0;
                _imageHeight = 0;
                _halfBlackWidth = 0;
                _halfBlackHeight = 0;

            }
            return hasImage;
        }

        /// <summary>
        /// 画面に表示できる画像サイズを取得するメソッド。
        /// </summary>
        /// <param name="imageWidth">背景画像横幅</param>
        /// <param name="imageHeight">背景画像高さ</param>
        /// <param name="displayWidth">表示される横幅</param>
        /// <param name="displayHeight">表示される高さ</param>
        private void GetDisplaySize(int imageWidth, int imageHeight, out int displayWidth, out int displayHeight)
        {
            // Uniform fit: the smaller ratio is applied to both sides. Example: area 640x480 and
            // image 1280x720 give ratios 0.5 and about 0.667, so 0.5 wins and the result is
            // 640x360. The results are truncated to int.
            double ratioX = (double)imageArea.Width / imageWidth;
            double ratioY = (double)imageArea.Height / imageHeight;
            if (ratioX < ratioY)
            {
                displayWidth = (int)(imageWidth * ratioX);
                displayHeight = (int)(imageHeight * ratioX);
            }
            else
            {
                displayWidth = (int)(imageWidth * ratioY);
                displayHeight = (int)(imageHeight * ratioY);
            }
        }

        /// <summary>
        /// 前回のマスクの位置に描画設定を行うメソッド。
        /// </summary>
        /// <param name="ret">カメラ画像の貼り付けの可否</param>
        private void SetLastTimeMask(bool ret)
        {
            //前回マスクが最大頂点の場合
            //座標が-1の場合、削除

            if ((_pcMORInfoList.Count != 0) && (_pcMORInfoList != null))
            {
                // Keeps only vertices with both coordinates at least zero, which removes the
                // (-1,-1) padding added on save; by now the real vertices already carry the band
                // offsets.
                foreach (SettingDataModel.PCMORSettingModel pcmorInfo in _pcMORInfoList)
                {
                    List<Point> delLastPolydonList = new List<Point>();
                    foreach (Point p in pcmorInfo.Polygon)
                    {
                        if (p.X >= 0 && p.Y >= 0)
                        {
                            delLastPolydonList.Add(p);
                        }
                    }
                    pcmorInfo.Polygon = delLastPolydonList;
                }
            }

            //ポリゴン描画処理
            if (ret == true)
            {
                // Every mask starts unselected, drawn solid.
                picPcMorImage.Source = GetGraphic(_tempList, _pcMORInfoList, DashStyle.Solid);
            }
        }

        /// <summary>
        /// マスク情報から描画情報を取得するメソッド。
        /// </summary>
        /// <param name="pList">描画対象の頂点</param>
        /// <param name="morList">描画対象の全頂点</param>
        /// <param name="style">ラインの描画スタイル</param>
        /// <returns>ビットマップイメージ</returns>
        private BitmapSource GetGraphic(List<Point> pList, List<SettingDataModel.PCMORSettingModel> morList, DashStyle style = DashStyle.Solid)
        {
            // The overlay bitmap is sized to imageArea, the same pixel space the polygon
            // coordinates and band offsets use.
            Bitmap bmp = new Bitmap((int)imageArea.Width, (int)imageArea.Height);
            System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp);

            //全マスク情報再描画ループ
            foreach (SettingDataModel.PCMORSettingModel pcmorInfo in morList)
            {
                // MaskType 0 is filled with the non-mask brush and any other value with the mask
                // brush; the border colour is LINE_COLOR either way.
                Color borderColor = LINE_COLOR;
                Brush background = _unMaskBrush;
                if ((int)pcmorInfo.MaskType == 0)
                {
                    borderColor = LINE_COLOR;
                    background = _unMaskBrush;
                }
                else
                {
                    borderColor = LINE_COLOR;
                    background = _maskBrush;
                }
                SetPolygon(g, borderColor, LINE_SIZE, background, DashStyle.Solid, pcmorInfo.Polygon);
            }

            g.Dispose();
            IntPtr ip = bmp.GetHbitmap();
            bmp.Dispose();
            BitmapSource bs = null;

            bs = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(ip, IntPtr.Zero, Int32Rect.Empty,
                BitmapSizeOptions.FromEmptyOptions());

            NativeMethods.DeleteObject(ip);
            return bs;
        }

        /// <summary>
        /// マスク情報から描画情報を取得するメソッド。
        /// </summary>
        /// <param name="selectTarget">描画対象の全頂点</param>
        /// <param name="morList">描画対象の全頂点</param>
        private void DrawEditPolygon(SettingDataModel.PCMORSettingModel selectTarget, ref List<SettingDataModel.PCMORSettingModel> morList)
        {
            try
            {
                //編集対象以外を再描画


                int selectIndex = morList.IndexOf(selectTarget);
                // The selected mask stays out of the list for the whole edit; callers append it
                // back before saving, switching or redrawing. A null target or one not in the list
                // leaves the list unchanged.
                if (selectIndex >= 0)
                {
                    morList.RemoveAt(selectIndex);
                }



                Bitmap bmp = new Bitmap((int)imageArea.Width, (int)imageArea.Height);
                System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp);
                Color borderColor = LINE_COLOR;
                Brush background = _unMaskBrush;
                foreach (SettingDataModel.PCMORSettingModel pcmorInfo in morList)
                {
                    Color border = LINE_COLOR;
                    Brush back = _unMaskBrush;
                    if ((int)pcmorInfo.MaskType == 0)
                    {
                        border = LINE_COLOR;
                        back = _unMaskBrush;
                    }
                    else
                    {
                        border = LINE_COLOR;
                        back = _maskBrush;
                    }
                    SetPolygon(g, border, LINE_SIZE, back, DashStyle.Solid, pcmorInfo.Polygon);
                }


                // The selected mask is drawn last, dashed and with vertex dots, so it shows above
                // all the others.
                if (selectTarget != null)
                {
                    //編集対象を再描画
                    if ((int)selectTarget.MaskType == 0)
                    {
                        borderColor = LINE_COLOR;
                        background = _unMaskBrush;
                    }
                    else
                    {
                        borderColor = LINE_COLOR;
                        background = _maskBrush;
                    }
                    SetPolygon(g, borderColor, LINE_SIZE, background, DashStyle.Dash, selectTarget.Polygon);
                    SetEllipse(g, selectTarget.Polygon);
                }

                g.Dispose();
                IntPtr ip = bmp.GetHbitmap();
                bmp.Dispose();
                BitmapSource bs = null;
                bs = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(ip, IntPtr.Zero, Int32Rect.Empty,
                    BitmapSizeOptions.FromEmptyOptions());
                NativeMethods.DeleteObject(ip);
                picPcMorImage.Source = bs;
            }
            catch (Exception ex)
            {
                // Any drawing failure is logged and the previous overlay stays on screen.
                APLog.Print("MainAp", APLog.LogLevel.DEBUG, "PcMorRectEditControl.DrawEditPolygon() ex=" + ex);
            }
        }

        /// <summary>
        /// 各頂点部分に小さなラインを入れるメソッド。
        /// </summary>
        /// <param name="g">グラフィック情報</param>
        /// <param name="pList">描画対象の全頂点</param>
        private void SetEllipse(System.Drawing.Graphics g, List<Point> pList)
        {
            try
            {
                Pen p = new Pen(System.Drawing.Color.White);
                p.Alignment = PenAlignment.Inset;
                foreach (Point point in pList)
                {
                    // Each vertex gets a white dot of diameter 2 * LINE_SIZE (6 pixels) centred on
                    // it, filled and then outlined; it covers about the same area that
                    // GetCornorPointIndex accepts as a vertex hit.
                    g.FillEllipse(System.Drawing.Brushes.White, point.X - LINE_SIZE, point.Y - LINE_SIZE, LINE_SIZE * 2, LINE_SIZE * 2);
                    g.DrawEllipse(p, point.X - LINE_SIZE, point.Y - LINE_SIZE, LINE_SIZE * 2, LINE_SIZE * 2);
                }
                p.Dispose();
            }
            catch (Exception ex)
            {
                APLog.Print("MainAp", APLog.LogLevel.DEBUG, "PcMorRectEditControl.SetEllipse() ex=" + ex);
            }
        }

        /// <summary>
        /// 最大値か最小値のポイントを取得するメソッド。
        /// </summary>
        /// <param name="pList">描画対象の全頂点</param>
        /// <param name="isMax">取得内容(最大値か最小値)</param>
        /// <param name="isX">取得対象(X座標かY座標)</param>
        /// <returns>最大値の座標</returns>
        private int GetMaxOrMinPoint(List<Point> pList, bool isMax, bool isX)
        {
            // Seeds from the first point, then scans for the extreme value on the chosen axis. An
            // empty list leaves rep null, and the cast at the end then throws
            // InvalidOperationException.
            int? rep = null;
            foreach (Point polyPoint in pList)
            {
                if (rep == null)
                {
                    if (isX)
                    {
                        rep = polyPoint.X;
                    }
                    else
                    {
                        rep = polyPoint.Y;
                    }
                }

                if (isMax)
                {
                    if (isX)
                    {
                        if (polyPoint.X > rep)
                        {
                            rep = polyPoint.X;
                        }
                    }
                    else
                    {
                        if (polyPoint.Y > rep)
                        {
                            rep = polyPoint.Y;
                        }
                    }
                }
                else
                {
                    if (isX)
                    {
                        if (polyPoint.X < rep)
                        {
                            rep = polyPoint.X;
                        }
                    }
                    else
                    {
                        if (polyPoint.Y < rep)
                        {
                            rep = polyPoint.Y;
                        }
                    }
                }
            }
            return (int)rep;
        }

        /// <summary>
        /// ポイントの頂点のチェックを行うメソッド。
        /// </summary>
        /// <param name="target">ターゲット点</param>
        /// <param name="pList">描画対象の全頂点</param>
        /// <returns>該当点の場合、index</returns>
        private int GetCornorPointIndex(Point target, List<Point> pList)
        {
            foreach (Point point in pList)
            {
                // Inclusive square of LINE_SIZE either side of each vertex. Example: vertex
                // (100,50) catches clicks from (97,47) to (103,53). IndexOf returns the first
                // equal point, so with duplicate vertices the earliest index wins.
                if (point.X - LINE_SIZE <= target.X && point.X + LINE_SIZE >= target.X
                    && point.Y - LINE_SIZE <= target.Y && point.Y + LINE_SIZE >= target.Y)
                {
                    return pList.IndexOf(point);
                }
            }
            return -1;
        }

        /// <summary>
        /// マウス位置のマスク情報を取得するメソッド。
        /// </summary>
        /// <param name="mousePos">マウスポインタ位置</param>
        /// <param name="morList">描画対象の全頂点</param>
        /// <returns>機能表示するマスク情報</returns>
        private SettingDataModel.PCMORSettingModel GetMORData(Point mousePos, List<SettingDataModel.PCMORSettingModel> morList)
        {
            // Returns the first mask in list order that contains the point, so where masks overlap
            // the earlier one wins; null when none contains it.
            foreach (SettingDataModel.PCMORSettingModel mor in morList)
            {
                if (CheckInside(mousePos, mor.Polygon))
                {
                    return mor;
                }
            }
            return null;
        }

        /// <summary>
        /// グラフィック情報にラインを描画するメソッド。
        /// </summary>
        /// <param name="g">グラフィック情報</param>
        /// <param name="border">ラインの色</param>
        /// <param name="line">ラインの幅</param>
        /// <param name="style">ラインの描画スタイル</param>
        /// <param name="pList">描画対象の全頂点</param>
        private void SetLines(System.Drawing.Graphics g, Color border, float line, DashStyle style, List<Point> pList)
        {
            try
            {
                // Draws an open polyline: the last point is not joined back to the first.
                Pen p = new Pen(border, line);
                p.DashStyle = style;
                g.DrawLines(p, pList.ToArray());
                p.Dispose();
            }
            catch (Exception ex)
            {
                APLog.Print("MainAp", APLog.LogLevel.DEBUG, "PcMorRectEditControl.SetLines() ex=" + ex);
            }
        }

        /// <summary>
        /// グラフィック情報にポリゴンを描画するメソッド。
        /// </summary>
        /// <param name="g">グラフィック情報</param>
        /// <param name="border">ラインの色</param>
        /// <param name="line">ラインの幅</param>
        /// <param name="background">マスク内の入れる色</param>
        /// <param name="style">ラインの描画スタイル</param>
        /// <param name="pList">描画対象の全頂点</param>
        private void SetPolygon(System.Drawing.Graphics g, Color border, float line, Brush background, DashStyle style, List<Point> pList)
        {
            try
            {
                Pen p = new Pen(border, line);
                p.DashStyle = style;
                p.Alignment = PenAlignment.Center;
                p.LineJoin = LineJoin.Round;
                List<Point> revisePointList = new List<Point>();//再描画対象のポイント
                foreach (Point apoint in pList)
                {
                    Point sub = new Point(apoint.X, apoint.Y);
                    // Vertices exactly on the right or bottom limit (control size plus band) are
                    // pulled in by one pixel for the outline only; the fill still uses the
                    // original points.
                    if (apoint.X == picPcMorImage.Width + _halfBlackWidth)
                    {
                        sub.X = apoint.X - 1;
                    }

                    if (apoint.Y == picPcMorImage.Height + _halfBlackHeight)
                    {
                        sub.Y = apoint.Y - 1;
                    }
                    revisePointList.Add(sub);
                }

                // Winding fill matches CheckInside, which also treats any nonzero winding number
                // as inside, so the filled area and the clickable area agree.
                g.FillPolygon(background, pList.ToArray(), FillMode.Winding);
                g.DrawPolygon(p, revisePointList.ToArray());
                p.Dispose();
            }
            catch (Exception ex)
            {
                // Exceptions are logged and ignored, so callers go on to draw the remaining
                // polygons.
                APLog.Print("MainAp", APLog.LogLevel.DEBUG, "PcMorRectEditControl.SetPolygon() ex=" + ex);
            }
        }

        /// <summary>
        /// 内部かどうかをチェックするメソッド。
        /// </summary>
        /// <param name="target">ターゲット点</param>
        /// <param name="pList">描画対象の全頂点</param>
        /// <returns>内部かどうか</returns>
        private bool CheckInside(Point target, List<Point> pList)
        {
            int windingNumber = 0;

            // Winding-number test; an empty list throws at pList[0]. Each edge whose ends lie on
            // opposite sides of the target's y adds +1 or -1, by direction, when it passes at or
            // to the right of the target.
            Point p0 = pList[0];
            bool p0x = target.X <= p0.X;
            bool p0y = target.Y <= p0.Y;

            for (int i = 1; i < pList.Count + 1; i++)
            {
                Point p1 = pList[i % pList.Count];
                bool p1x = target.X <= p1.X;
                bool p1y = target.Y <= p1.Y;
                if (p0y != p1y)
                {
                    // Both ends on the same side in x: the edge counts only when both lie at or to
                    // the right of the target.
                    if (p0x == p1x)
                    {
                        if (p0x)
                        {
                            windingNumber += p0y ? -1 : 1;
                        }
                    }
                    else
                    {
                        // Ends straddle the target in x: the crossing x on the target's row is
                        // computed in integer arithmetic, truncated toward zero. Example: edge
                        // (0,0)-(10,10) at target y 5 gives 0 + 10 * 5 / 10 = 5.
                        if (target.X <= (p0.X + ((p1.X - p0.X) * (target.Y - p0.Y)) / (p1.Y - p0.Y)))
                        {
                            windingNumber += p0y ? -1 : 1;
                        }
                    }
                }
                p0 = p1;
                p0x = p1x;
                p0y = p1y;
            }

            // Example: square (0,0),(10,0),(10,10),(0,10) and target (5,5). Only the edge
            // (10,0)-(10,10) counts, adding +1, while the edge at x 0 lies left of the target, so
            // the result is inside.
            if (windingNumber != 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// クリックした座標がラインの線の上にあるかのチェックを行うメソッド。
        /// </summary>
        /// <param name="target">ターゲット点</param>
        /// <param name="pList">描画対象の全頂点</param>
        /// <returns>ラインのマウスオーバーチェック結果</returns>
        private bool CheckLineMouseOver(Point target, List<Point> pList)
        {
            // Walks every edge, including the closing edge from the last vertex back to the first.
            for (int i = 1; i <= pList.Count; i++)
            {
                Point linePointA = pList[i - 1];
                Point linePointB;
                if (pList.Count > i)
                {
                    linePointB = pList[i];
                }
                else
                {
                    linePointB = pList[0];
                }

                int lineMinX = Math.Min(linePointA.X, linePointB.X);
                int lineMinY = Math.Min(linePointA.Y, linePointB.Y);
                int lineMaxX = Math.Max(linePointA.X, linePointB.X);
                int lineMaxY = Math.Max(linePointA.Y, linePointB.Y);

                int diffX = linePointB.X - linePointA.X;
                int diffY = linePointB.Y - linePointA.Y;

                //直線チェック
                if (diffX == 0)
                {
                    // Vertical edge: the target must be strictly between the ends in y and within
                    // LINE_SIZE in x; the horizontal case below mirrors this with the axes
                    // swapped.
                    if (lineMinY < target.Y && lineMaxY > target.Y && lineMinX - LINE_SIZE <= target.X &&
                        lineMinX + LINE_SIZE >= target.X)
                    {
                        return true;
                    }
                }
                else if (diffY == 0)
                {
                    if (lineMinX < target.X && lineMaxX > target.X && lineMinY - LINE_SIZE <= target.Y &&
                        lineMinY + LINE_SIZE >= target.Y)
                    {
                        return true;
                    }
                }
                else
                {
                    // Slanted edge: the target must first fall inside the edge's bounding box,
                    // with no tolerance, then lie within LINE_SIZE of the line, measured along the
                    // axis that changes less. Example: edge (0,0)-(10,5) and target (4,3): the box
                    // holds, 10 >= 5, the line's y at x 4 is 2, and |3 - 2| = 1, so it is a hit.
                    if (lineMinY <= target.Y && lineMaxY >= target.Y && lineMinX <= target.X && lineMaxX >= target.X)
                    {
                        double gradient = ((double)linePointB.Y - (double)linePointA.Y) / ((double)linePointB.X - (double)linePointA.X);
                        double section = linePointA.Y - gradient * linePointA.X;

                        if (lineMaxX - lineMinX >= lineMaxY - lineMinY)
                        {
                            double ektpos = gradient * target.X + section;
                            if (Math.Abs(target.Y - ektpos) <= LINE_SIZE)
                            {
                                return true;
                            }
                        }
                        else
                        {
                            double ektpos = (target.Y - section) / gradient;
                            if (Math.Abs(target.X - ektpos) <= LINE_SIZE)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 変化後の座標変換するメソッド。
        /// </summary>
        /// <param name="p">座標</param>
        /// <returns>変換後の座標</returns>
        private Point ConvertPointForImageSize(Point p)
        {
            // Clamps to the displayed image rectangle, edges included. Example: band width 20 and
            // image width 600 turn x 5 into 20 and x 700 into 620, while x 300 stays.
            Point ret = p;
            if (p.X <= _halfBlackWidth)
            {
                ret.X = _halfBlackWidth;
            }
            else if (p.X >= _halfBlackWidth + _imageWidth)
            {
                ret.X = _halfBlackWidth + _imageWidth;
            }
            if (p.Y <= _halfBlackHeight)
            {
                ret.Y = _halfBlackHeight;
            }
            else if (p.Y >= _halfBlackHeight + _imageHeight)
            {
                ret.Y = _halfBlackHeight + _imageHeight;
            }

            return ret;
        }
        #endregion

#region method

        #region 破棄

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">disposing</param>
        protected virtual void Dispose(bool disposing)
        {
            // Releases the PCMORSetting instance and the cached bitmap; both fields are set to
            // null, so a second call does nothing.
            if (disposing)
            {
                if (_pcMORSetting != null)
                {
                    _pcMORSetting.Dispose();
                    _pcMORSetting = null;
                }

                if (_originalBitmap != null)
                {
                    _originalBitmap.Dispose();
                    _originalBitmap = null;
                }
            }
        }

        /// <summary>
        /// 破棄
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);

            // Finalization is suppressed once managed resources have been released.
            System.GC.SuppressFinalize(this);
        }

        #endregion

#endregion

        #endregion
    }
}
