/*
 * A topmost, fixed-border window shows a fisheye camera image with numbered crop markers drawn on
 * it and lets the user drag a marker with the left mouse button. The caller adds markers with
 * AddCropInfo, sets Image, SelectedCropNumber and the size and position properties, then calls
 * UpdateImage, which draws each number onto a clone of the stored image. Mouse down hit-tests the
 * markers through FindCropNumber and records where the drag starts. Mouse move and mouse up shift
 * the selected marker's center by the mouse delta through MoveSelectArea and CheckCenterPoint, and
 * report the new center through CropAreaMoving and CropAreaMoved. Every size used for hit-testing,
 * clamping and drawing is a constant multiplied by the scale given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// 魚眼カメラのトリミング選択用画面
    /// </summary>
    public partial class FishEyeForm : Form
    {
        #region 定数
        /// <summary>
        /// 画像エリア最大サイズ
        /// </summary>
        private const int CONST_PICTURE_SIZE_MAX = 720;
        /// <summary>
        /// 画像エリア最小サイズ
        /// </summary>
        private const int CONST_PICTURE_SIZE_MIN = 180;
        /// <summary>
        /// 番号描画サイズ
        /// </summary>
        private const int CONST_NUMBER_SIZE = 36;
        /// <summary>
        /// 番号描画調整値
        /// </summary>
        private const int CONST_NUMBER_SIZE_ADJUST = 8;
        
        #endregion

        #region メンバ変数

        /// <summary>
        /// Side length in pixels for the picture area; ChangeImageSize applies it only when it lies
        /// between the scaled minimum and maximum, otherwise the designer size stays.
        /// </summary>
        private int _imageAreaSizeXML;
        /// <summary>
        /// Unmarked source image; UpdateImage draws on a clone of it, so numbers from an earlier
        /// draw never build up on this one.
        /// </summary>
        private Image _imageBackup;
        /// <summary>
        /// Crop number drawn in the selected color and moved by MoveSelectArea; set by a mouse-down
        /// hit or by the caller.
        /// </summary>
        private int _selectedCropNumber;
        /// <summary>
        /// Only stored and returned through SelectPositon; nothing in this class reads it.
        /// </summary>
        private int _selectPositon; //点線用
        /// <summary>
        /// Markers in insertion order; on a hit-test tie the earlier entry wins, and MoveSelectArea
        /// moves every entry that shares the selected number.
        /// </summary>
        private List<FishEyeCropInfo> _cropNumberList = new List<FishEyeCropInfo>();
        /// <summary>
        /// Point.Empty here means no drag is active; MouseUp compares the release point with this
        /// one to tell a drag from a plain click.
        /// </summary>
        private Point _mouseDownPoint = Point.Empty;
        /// <summary>
        /// Last position already applied to the marker; each move shifts the center by the mouse
        /// delta from this point, and then the point is advanced.
        /// </summary>
        private Point _mouseMovePoint = Point.Empty;
        /// <summary>
        /// Desired window position read by ChangeLocation during Load, so it has to be set before
        /// the form is shown.
        /// </summary>
        private Point _lastControlPoint = Point.Empty;
        /// <summary>
        /// Both colors are recalculated by SetColor on every UpdateImage.
        /// </summary>
        private Color _selectedFontColor;
        private Color _unSelectedFontColor;
        /// <summary>
        /// Crop number grabbed at mouse down; reset to 0 on mouse up.
        /// </summary>
        private int _movingCropNumber;
        /// <summary>
        /// Working copies of the constants, rescaled by ChangeImageScale; the initializers equal a
        /// scale of 1.
        /// </summary>
        private int PICTURE_SIZE_MAX = 720;
        private int PICTURE_SIZE_MIN = 180;
        private int NUMBER_SIZE = 36;
        private int NUMBER_SIZE_ADJUST = 8;
        #endregion

        #region イベント

        /// <summary>
        /// クロップ機能がクロップ領域を移動中に発生するイベント
        /// </summary>
        public event CropAreaMovingEventHandler CropAreaMoving;

        /// <summary>
        /// クロップ機能がクロップ領域を移動し終わった際に発生するイベント
        /// </summary>
        public event CropAreaMovedEventHandler CropAreaMoved;

        /// <summary>
        /// クロップ領域が選択された際に発生するイベント
        /// </summary>
        public event SelectAreaChangedEventHandler SelectAreaChanged;

        /// <summary>
        /// クロップ領域移動完了イベントハンドラ
        /// </summary>
        public delegate void CropAreaMovedEventHandler(object sender, FishEyeControlEventArgs e);

        /// <summary>
        /// クロップ領域移動中イベントハンドラ
        /// </summary>
        public delegate void CropAreaMovingEventHandler(object sender, FishEyeControlEventArgs e);

        /// <summary>
        /// クロップ領域選択イベントハンドラ
        /// </summary>
        public delegate void SelectAreaChangedEventHandler(object sender, FishEyeControlEventArgs e);

        #endregion

        #region 内部クラス

        /// <summary>
        /// クロップ機能クラス
        /// </summary>
        private class FishEyeCropInfo
        {
            #region メンバ変数

            private int _cropNumber;
            private Point _centerPoint = Point.Empty;

            #endregion

            #region プロパティ

            /// <summary>
            /// クロップ領域番号
            /// </summary>
            public int CropNumber
            {
                get { return _cropNumber; }
                set { _cropNumber = value; }
            }
            /// <summary>
            /// クロップ領域中心
            /// </summary>
            public Point CenterPoint
            {
                get { return _centerPoint; }
                set { _centerPoint = value; }
            }

            #endregion
        }

        /// <summary>
        /// 魚眼カメラ操作イベント引数
        /// </summary>
        public class FishEyeControlEventArgs : EventArgs
        {
            /// <summary>
            /// X座標
            /// </summary>
            public int X;
            /// <summary>
            /// Y座標
            /// </summary>
            public int Y;
        }

        #endregion

        #region 外部公開メソッド

        #region コンストラクタ・ファイナライザ

        /// <summary>
        /// 魚眼カメラのトリミング選択用画面 コンストラクタ
        /// </summary>
        /// <param name="scale">uscDisplayPanel自身のスケール</param>
        public FishEyeForm(double scale)
        {
            InitializeComponent();
            // Scaling runs here, before any event, so the hit box and clamping use scaled values
            // from the start; for example, scale 1.5 gives a 54-pixel number box.
            ChangeImageScale(scale);
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// ユーザXMLの画像エリアサイズ
        /// </summary>
        public int ImageAreaSizeXML
        {
            get { return _imageAreaSizeXML; }
            set { _imageAreaSizeXML = value; }
        }

        /// <summary>
        /// 全然イメージデータ(リサイズ後)
        /// </summary>
        public Image Image
        {
            get { return _imageBackup; }
            set { _imageBackup = value; }
        }

        /// <summary>
        /// クロップ領域中心選択番号プロパティ
        /// </summary>
        public int SelectedCropNumber
        {
            get { return _selectedCropNumber; }
            set { _selectedCropNumber = value; }
        }

        /// <summary>
        /// 画像エリアサイズプロパティ
        /// </summary>
        public Size ImageAreaSize
        {
            // This is the area that CheckCenterPoint clamps marker centers to.
            get { return this.picImage.Size; }
        }
        #endregion

        /// <summary>
        /// クロップ元領域の点線位置プロパティ
        /// </summary>
        public int SelectPositon
        {
            get { return _selectPositon; }
            set { _selectPositon = value; }
        }

        /// <summary>
        /// 移動クロップ領域番号プロパティ
        /// </summary>
        public int MovingCropNumber
        {
            // Nonzero only between a mouse down that hit a marker and the following mouse up.
            get { return _movingCropNumber; }
        }

        /// <summary>
        /// FishEyeFormの最終表示位置プロパティ
        /// </summary>
        public Point LastControlPoint
        {
            set { _lastControlPoint = value; }
        }
        /// <summary>
        /// フォーム初期化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FishEyeForm_Load(object sender, System.EventArgs e)
        {
            // スレッド開始タイミングログ
            APLog.Print(this.Name, APLog.LogLevel.Trace, "★★★FishEyeForm_Load()");

            // Size comes first so that ChangeLocation tests the off-screen condition against the
            // final window size.
            ChangeImageSize();
            ChangeLocation();
        }

        /// <summary>
        /// 魚眼カメラを操作する、画像マウスダウンイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picImage_MouseDown(object sender, MouseEventArgs e)
        {
            // スレッド開始タイミングログ
            APLog.Print(this.Name, APLog.LogLevel.Trace, "★★★picImage_MouseDown() X=" + e.X + ", Y=" + e.Y);

            // Only the left button can start a drag; any other button clears the drag state, so
            // MouseMove and MouseUp then ignore the gesture.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // Returns 0 when no number box contains the point, so 0 is treated as no marker.
                int cropNumber = FindCropNumber(e.X, e.Y);

                if (cropNumber != 0)
                {
                    // Only the field changes here; the new selection color appears after the next
                    // UpdateImage.
                    ChangeSelectArea(cropNumber);
                    _mouseDownPoint = new Point(e.X, e.Y);
                    _mouseMovePoint = new Point(e.X, e.Y);
                    _movingCropNumber = cropNumber;
                }
                else
                {
                    _mouseDownPoint = Point.Empty;
                    _mouseMovePoint = Point.Empty;
                }
            }
            else
            {
                _mouseDownPoint = Point.Empty;
                _mouseMovePoint = Point.Empty;
            }

            // 「クロップ領域が変更」イベントの通知
            if (this.SelectAreaChanged != null)
            {
                // Raised on every mouse down, hit or miss and whatever the button, with X and Y
                // always 0; it signals a selection change, not a position.
                FishEyeControlEventArgs args = new FishEyeControlEventArgs();
                args.X = 0;
                args.Y = 0;
                this.SelectAreaChanged(this, args);
            }
        }

        /// <summary>
        /// 魚眼カメラを操作する、画像マウスムーブイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picImage_MouseMove(object sender, MouseEventArgs e)
        {
            // MouseMove also fires without a click, so both the button and an active drag are
            // checked.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                if (_mouseMovePoint != Point.Empty)
                {
                    // Skips events at the last applied position, so listeners are not told of
                    // zero-length moves.
                    if (e.X != _mouseMovePoint.X || e.Y != _mouseMovePoint.Y)
                    {
                        int centerX = 0, centerY = 0;
                        // クロップ領域を移動
                        MoveSelectArea(e.X, e.Y, out centerX, out centerY);
                        // Advanced only after the move so the next delta is measured from here;
                        // advancing it before MoveSelectArea would make every delta zero.
                        _mouseMovePoint = new Point(e.X, e.Y);

                        // 「クロップ領域が移動中」イベントの通知
                        if (this.CropAreaMoving != null)
                        {
                            FishEyeControlEventArgs args = new FishEyeControlEventArgs();
                            // The center after clamping, in picture-box pixels.
                            args.X = centerX;
                            args.Y = centerY;
                            this.CropAreaMoving(this, args);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 魚眼カメラを操作する、画像マウスアップイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picImage_MouseUp(object sender, MouseEventArgs e)
        {
            // スレッド開始タイミングログ
            APLog.Print(this.Name, APLog.LogLevel.Trace, "★★★picImage_MouseUp() X=" + e.X + ", Y=" + e.Y);

            // _mouseDownPoint is set only by a mouse down that hit a marker.
            if (_mouseDownPoint != Point.Empty)
            {
                // Compared with the start point rather than the last move point: a click without
                // moving raises no CropAreaMoved, and neither does a drag that ends on its
                // starting pixel, even after CropAreaMoving fired.
                if (e.X != _mouseDownPoint.X || e.Y != _mouseDownPoint.Y)
                {
                    // The final move uses the delta from the last MouseMove position, so it adds
                    // only the step not yet applied.
                    int centerX = 0, centerY = 0;
                    // クロップ領域を移動
                    MoveSelectArea(e.X, e.Y, out centerX, out centerY);

                    // 「クロップ領域が移動し終わった」イベントの通知
                    if (this.CropAreaMoved != null)
                    {
                        FishEyeControlEventArgs args = new FishEyeControlEventArgs();
                        args.X = centerX;
                        args.Y = centerY;
                        this.CropAreaMoved(this, args);
                    }
                }
            }
            // State is cleared on every mouse up, including after a miss or a non-left button.
            _mouseDownPoint = Point.Empty;
            _mouseMovePoint = Point.Empty;
            _movingCropNumber = 0;
        }

        /// <summary>
        /// FishEyeForm終了時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FishEyeForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // スレッド開始タイミングログ
            APLog.Print(this.Name, APLog.LogLevel.Trace, "★★★FishEyeForm_FormClosed()");

            // Saves the closing position in the shared MaintenanceData instance.
            MaintenanceData.Instance.FishEyeFormWindowPoint = this.Location;
        }
        #endregion

        #region 外部公開メソッド

        /// <summary>
        /// 魚眼クロップ情報を追加する
        /// </summary>
        /// <param name="cutNumber">クロップ番号</param>
        /// <param name="centerPoint">クロップ位置</param>
        public void AddCropInfo(int cutNumber ,Point centerPoint)
        {
            // Adds without checking for an existing number, so duplicates are kept; the center is
            // not clamped until the next UpdateImage or move.
            FishEyeCropInfo info = new FishEyeCropInfo();

            info.CropNumber = cutNumber;
            info.CenterPoint = centerPoint;
            _cropNumberList.Add(info);
        }

        /// <summary>
        /// 魚眼クロップ情報をクリアする
        /// </summary>
        public void ClearCropInfo()
        {
            _cropNumberList.Clear();
        }

        /// <summary>
        /// 指定の魚眼クロップ情報をクリアする
        /// </summary>
        /// <param name="cropNumber">指定の魚眼クロップ情報</param>
        public void ClearCropInfo(int cropNumber)
        {
            // Only the first entry with the number is removed; the break is needed because
            // changing the list makes the running foreach throw on its next step.
            foreach (FishEyeCropInfo info in _cropNumberList)
            {
                if (cropNumber == info.CropNumber)
                {
                    _cropNumberList.Remove(info);
                    break;
                }

            }
        }

        /// <summary>
        /// 画面の内容を更新する。
        /// </summary>
        public void UpdateImage()
        {
            // Disposes the image drawn by the previous call before replacing it, since each call
            // creates a new clone.
            if (this.picImage.Image != null)
            {
                this.picImage.Image.Dispose();
                this.picImage.Image = null;
            }

            if (_imageBackup != null)
            {
                // Drawing goes onto a clone so _imageBackup stays free of numbers.
                this.picImage.Image = _imageBackup.Clone() as Image;

                Graphics g = Graphics.FromImage(picImage.Image);
                // The colors depend on how many markers there are.
                SetColor();

                foreach (FishEyeCropInfo info in _cropNumberList)
                {
                    Color drawFontColor;
                    int centerPointX = info.CenterPoint.X;
                    int centerPointY = info.CenterPoint.Y;

                    if (_selectedCropNumber == info.CropNumber)
                        drawFontColor = _selectedFontColor;
                    else
                        drawFontColor = _unSelectedFontColor;

                    // Clamps the center so the whole number box lies inside the picture, and
                    // writes it back so later hit-tests and drags start from the drawn position.
                    CheckCenterPoint(ref centerPointX, ref centerPointY);

                    info.CenterPoint = new Point(centerPointX, centerPointY);

                    // 番号を表示する四角領域を取得
                    int rectX = centerPointX - NUMBER_SIZE / 2;
                    // With NUMBER_SIZE 36 and center (100, 100), the box runs from 82 to 118 on
                    // each axis.
                    int rectY = centerPointY - NUMBER_SIZE / 2;
                    Rectangle rect = new Rectangle(rectX, rectY, NUMBER_SIZE, NUMBER_SIZE);

                    g.FillRectangle(Brushes.Transparent, rect);
                    // 指定した四角領域内にクロップ番号を表示
                    Font drawFont = new Font("MS UI Gothic", (float)(NUMBER_SIZE - NUMBER_SIZE_ADJUST));
                    TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
                    // Text is centered in the box with a font of NUMBER_SIZE minus
                    // NUMBER_SIZE_ADJUST points, 28 at scale 1.
                    TextRenderer.DrawText(g, info.CropNumber.ToString(), drawFont, rect, drawFontColor, flags);

                    APLog.Print(this.Name, APLog.LogLevel.Trace, "Update() cropNo=" + info.CropNumber + ", X=" + centerPointX + ", Y=" + centerPointY);
                }
                g.Dispose();
            }
            // Refresh runs even without a stored image, so the picture shows empty after the clear
            // above.
            this.Refresh();
        }

        /// <summary>
        /// 魚眼カメラをクロップしなくなる為の初期化処理
        /// </summary>
        public void Initialize()
        {
            // The stored image is disposed while the field still references it, so a new Image has
            // to be assigned before UpdateImage draws again.
            _imageBackup.Dispose();
            _mouseDownPoint = Point.Empty;
            _mouseMovePoint = Point.Empty;
            _cropNumberList.Clear();
        }

        /// <summary>
        /// 倍率により数値を変換する
        /// </summary>
        /// <param name="scale"></param>
        public void ChangeImageScale(double scale)
        {
            // Casts truncate: scale 1.5 gives 1080, 270, 54 and 12; scale 0.5 gives 360, 90, 18
            // and 4.
            PICTURE_SIZE_MAX = (int)(CONST_PICTURE_SIZE_MAX * scale);
            PICTURE_SIZE_MIN = (int)(CONST_PICTURE_SIZE_MIN * scale);
            NUMBER_SIZE = (int)(CONST_NUMBER_SIZE * scale);
            NUMBER_SIZE_ADJUST = (int)(CONST_NUMBER_SIZE_ADJUST * scale);
        }

        /// <summary>
        /// スケーリングした上で画像サイズを変更する
        /// </summary>
        public void ChangeImageSize()
        {
            // Out-of-range values, including the default 0 when ImageAreaSizeXML was never set,
            // leave the size unchanged.
            if (_imageAreaSizeXML >= PICTURE_SIZE_MIN && _imageAreaSizeXML <= PICTURE_SIZE_MAX)
            {
                // Keeps the difference between the form and picture sizes and adds the setting: a
                // form 736 wide around a 720 picture, with a setting of 360, becomes 376 wide.
                this.Size = new Size(this.Size.Width - picImage.Size.Width + _imageAreaSizeXML,
                                     this.Size.Height - picImage.Size.Height + _imageAreaSizeXML);
            }
        }
        #endregion

        #region 内部処理メソッド
        /// <summary>
        /// Form本体のロケーションを変更する
        /// </summary>
        private void ChangeLocation()
        {
            // 座標取得
            this.Location = _lastControlPoint;
           
            // 取得した座標が画面外の場合は強制的に移動させる
            if (this.Location.X == 0 && this.Location.Y == 0  // default
                || (this.Location.X < 0 || this.Location.X >= (Screen.GetWorkingArea(this).Width - this.Size.Width))
                || (this.Location.Y < 0 || this.Location.Y >= (Screen.GetWorkingArea(this).Height - this.Size.Height)))
            {
                // 画面の最左下に移動
                this.Location = new Point(0, Screen.GetWorkingArea(this).Height - this.Size.Height);
            }
        }

        /// <summary>
        /// マウスポインタ近くのクロップ領域番号を検索する
        /// </summary>
        /// <param name="x">X座標</param>
        /// <param name="y">Y座標</param>
        /// <returns>見つかったクロップ領域番号</returns>
        int FindCropNumber(int x, int y)
        {
            // Starts at int.MaxValue so the first marker whose box contains the point is always
            // taken.
            int length = int.MaxValue;
            int findNumber = 0;

            foreach (FishEyeCropInfo info in _cropNumberList)
            {
                int numberRectLeft = info.CenterPoint.X - NUMBER_SIZE / 2;
                int numberRectTop = info.CenterPoint.Y - NUMBER_SIZE / 2;
                int numberRectRight = info.CenterPoint.X + NUMBER_SIZE / 2;
                int numberRectBottom = info.CenterPoint.Y + NUMBER_SIZE / 2;

                // Strict comparisons: with NUMBER_SIZE 36 and center (100, 100), x has to be 83 to
                // 117; the edges 82 and 118 miss.
                if (numberRectLeft < x && x < numberRectRight && numberRectTop < y && y < numberRectBottom)
                {
                    // Overlapping boxes are resolved by Manhattan distance to each center: a click
                    // at (110, 95) is 15 from (100, 100), and equal distances keep the earlier
                    // entry.
                    int l = Math.Abs(x - info.CenterPoint.X) + Math.Abs(y - info.CenterPoint.Y);
                    if (l < length)
                    {
                        length = l;
                        findNumber = info.CropNumber;
                    }
                }
            }
            return findNumber;
        }

        /// <summary>
        /// 選択しているクロップ領域変更処理
        /// </summary>
        /// <param name="cropNumber">クロップ領域</param>
        void ChangeSelectArea(int cropNumber)
        {
            _selectedCropNumber = cropNumber;
        }

        /// <summary>
        /// 選択しているクロップ領域移動処理
        /// </summary>
        /// <param name="mousePointX">マウスポインターのX座標</param>
        /// <param name="mousePointY">マウスポインターのY座標</param>
        /// <param name="centerX">選択しているクロップ領域中心X座標</param>
        /// <param name="centerY">選択しているクロップ領域中心Y座標</param>
        void MoveSelectArea(int mousePointX, int mousePointY, out int centerX, out int centerY)
        {
            // Stay 0 when no marker has the selected number, and listeners then receive (0, 0).
            centerX = 0;
            centerY = 0;

            foreach (FishEyeCropInfo info in _cropNumberList)
            {
                if (_selectedCropNumber == info.CropNumber)
                {
                    // Relative move: the center shifts by the mouse delta, so grabbing a marker
                    // off-center does not make it jump to the pointer.
                    centerX = info.CenterPoint.X + (mousePointX - _mouseMovePoint.X);
                    centerY = info.CenterPoint.Y + (mousePointY - _mouseMovePoint.Y);

                    // Clamped before storing, so a drag past the edge holds the marker at the
                    // border.
                    CheckCenterPoint(ref centerX, ref centerY);

                    info.CenterPoint = new Point(centerX, centerY);
                }
            }
        }

        /// <summary>
        /// 選択しているクロップ領域中心チェック処理
        /// </summary>
        /// <param name="centerX">選択しているクロップ領域中心X座標</param>
        /// <param name="centerY">選択しているクロップ領域中心Y座標</param>
        private void CheckCenterPoint(ref int centerX, ref int centerY)
        {
            // Limits each axis to half the number box from each edge: with NUMBER_SIZE 36 and a
            // 360-pixel picture, x stays within 18 to 342, so -5 becomes 18 and 400 becomes 342.
            if (centerX < NUMBER_SIZE / 2)
            {
                centerX = NUMBER_SIZE / 2;
            }
            else if (centerX > picImage.Width - NUMBER_SIZE / 2)
            {
                centerX = picImage.Width - NUMBER_SIZE / 2;
            }

            if (centerY < NUMBER_SIZE / 2)
            {
                centerY = NUMBER_SIZE / 2;
            }
            else if (centerY > picImage.Height - NUMBER_SIZE / 2)
            {
                centerY = picImage.Height - NUMBER_SIZE / 2;
            }
        }

        /// <summary>
        /// クロップ枠の色を設定する
        /// </summary>
        private void SetColor()
        {
            // With one marker it is red whether or not it is selected; with several, the selected
            // one is red and the rest are blue.
            if (_cropNumberList.Count == 1)
            {
                _selectedFontColor = Color.Red;
                _unSelectedFontColor = Color.Red;
            }
            else
            {
                _selectedFontColor = Color.Red;
                _unSelectedFontColor = Color.Blue;
            }
        }
        #endregion
    }
}
