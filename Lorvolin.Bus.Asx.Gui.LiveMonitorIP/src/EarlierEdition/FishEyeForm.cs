/*
 * Shows a fixed-size, always-on-top window that draws numbered crop labels over a copy of a
 * picture and lets the user drag them with the left mouse button. Callers fill the label list with
 * AddCropInfo, supply the picture through Image, set the selected number and call UpdateImage to
 * draw. Load reads ImageAreaSizeXML and LastControlPoint, so both must be set before the form is
 * shown. The mouse handlers share the press point, the last-move point and the label list. A press
 * hit-tests and selects a label, each move shifts its center and raises CropAreaMoving, and
 * release raises CropAreaMoved; the picture is redrawn only when UpdateImage runs again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// 魚眼画面編集メイン画面
    /// </summary>
    public partial class FishEyeForm : Form
    {
        //反映用のイベントデリゲート
        /// <summary>
        /// 魚眼画面編集メイン画面の「移動中イベント」イベントハンドラのデリゲートを表す
        /// </summary>
        /// <param name="sender">イベントのソース。</param>
        /// <param name="e">アクセスする対象の x 座標と y 座標を含んでいる FishEyeControlEventArgs。</param>
        public delegate void CropAreaMovingEventHandler(object sender, FishEyeControlEventArgs e);
        /// <summary>
        /// 魚眼画面編集メイン画面の「移動完了イベント」イベントハンドラのデリゲートを表す
        /// </summary>
        /// <param name="sender">イベントのソース。</param>
        /// <param name="e">アクセスする対象の x 座標と y 座標を含んでいる FishEyeControlEventArgs。</param>
        public delegate void CropAreaMovedEventHandler(object sender, FishEyeControlEventArgs e);
        /// <summary>
        /// 魚眼画面編集メイン画面の「枠切替イベント」イベントハンドラのデリゲートを表す
        /// </summary>
        /// <param name="sender">イベントのソース。</param>
        /// <param name="e">アクセスする対象の x 座標と y 座標を含んでいる FishEyeControlEventArgs。</param>
        public delegate void SelectAreaChangedEventHandler(object sender, FishEyeControlEventArgs e);

        /// <summary>
        /// 「移動中イベント」イベントの追加/削除を行う
        /// </summary>
        public event CropAreaMovingEventHandler CropAreaMoving;
        /// <summary>
        /// 「移動完了イベント」イベントの追加/削除を行う
        /// </summary>
        public event CropAreaMovedEventHandler CropAreaMoved;
        /// <summary>
        /// 「枠切替イベント」イベントの追加/削除を行う
        /// </summary>
        public event SelectAreaChangedEventHandler SelectAreaChanged;

        /// <summary>
        /// 切出し番号／センター座標を管理するクラス
        /// </summary>
        private class FishEyeCropInfo
        {
            /// <summary>
            /// The center is in picture coordinates; UpdateImage and MoveSelectArea overwrite it
            /// with the clamped value, so after drawing it lies at least half a label size inside
            /// each edge of the picture.
            /// </summary>
            private int _cropNumber;
            private Point _centerPoint = Point.Empty;
            
            /// <summary>
            /// CropNumberを取得／設定する
            /// </summary>
            public int CropNumber
            {
                get
                {
                    return _cropNumber;
                }
                set
                {
                    _cropNumber = value;
                }
            }

            /// <summary>
            /// CenterPointを取得／設定する
            /// </summary>
            public Point CenterPoint
            {
                get
                {
                    return _centerPoint;
                }
                set
                {
                    _centerPoint = value;
                }
            }

        }

        /// <summary>
        /// 魚眼画面編集のイベント引数を表す。
        /// </summary>
        public class FishEyeControlEventArgs : EventArgs
        {
            /// <summary>
            /// For CropAreaMoving and CropAreaMoved these hold the new clamped label center in
            /// picture coordinates, not the mouse position; SelectAreaChanged always sends 0, 0.
            /// </summary>
            public int X;
            public int Y;
        }

        /// <summary>
        /// These sizes are in pixels and are not const because the constructor doubles all four
        /// when doubleMode is 1, giving 1440, 360, 72 and 16; number text is drawn at NUMBER_SIZE
        /// minus NUMBER_SIZE_ADJUST.
        /// </summary>
        private int PICTURE_SIZE_MAX = 720;
        private int PICTURE_SIZE_MIN = 180;
        private int NUMBER_SIZE = 36;
        private int NUMBER_SIZE_ADJUST = 8;

        /// <summary>
        /// This is the requested side length of the square picture area, already doubled by the
        /// setter unless the panel size is small; ChangeImageSize ignores it outside
        /// PICTURE_SIZE_MIN..PICTURE_SIZE_MAX.
        /// </summary>
        private int _imageAreaSizeXML;
        /// <summary>
        /// The source picture stays unmarked because UpdateImage draws on a clone, so labels from
        /// an earlier draw never pile up.
        /// </summary>
        private Image _imageBackup;
        /// <summary>
        /// This number is drawn in the selected color and is the entry MoveSelectArea shifts; it is
        /// set by callers or by a label hit on mouse press.
        /// </summary>
        private int _selectedCropNumber;
        private int _selectPositon;

        private Color _selectedFontColor;
        private Color _unSelectedFontColor;

        /// <summary>
        /// Labels are kept in insertion order and duplicates are allowed; the order decides ties in
        /// FindCropNumber.
        /// </summary>
        private List<FishEyeCropInfo> _cropNumberList = new List<FishEyeCropInfo>();

        /// <summary>
        /// Point.Empty marks that no drag is active: MouseMove ignores moves while _mouseMovePoint
        /// is empty, and MouseUp skips the move while _mouseDownPoint is empty.
        /// </summary>
        private Point _mouseDownPoint = Point.Empty;
        private Point _mouseMovePoint = Point.Empty;

        /// <summary>
        /// Holds the number of the dragged label, nonzero from a hitting press until release, so
        /// event handlers can read it through MovingCropNumber.
        /// </summary>
        private int _movingCropNumber;
        /// <summary>
        /// Window position to restore on Load; ChangeLocation falls back to the bottom-left corner
        /// when the point is unset or does not fit.
        /// </summary>
        private Point _lastControlPoint = Point.Empty;
        

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="doubleMode"></param>
        public FishEyeForm(int doubleMode)
        {
            InitializeComponent();

            // doubleMode 1 doubles the label and size limits, so labels become 72 pixels with
            // 56-point text; any other value keeps the defaults.
            if (doubleMode == 1)
            {
                PICTURE_SIZE_MAX = PICTURE_SIZE_MAX * 2;
                PICTURE_SIZE_MIN = PICTURE_SIZE_MIN * 2;
                NUMBER_SIZE = NUMBER_SIZE * 2;
                NUMBER_SIZE_ADJUST = NUMBER_SIZE_ADJUST * 2;

            }


        }

        /// <summary>
        /// _imageAreaSizeXMLを設定する
        /// </summary>
        public int ImageAreaSizeXML
        {
            set
            {
                
                // Non-small panels double the value, so 300 is stored as 600; the getter returns
                // the stored, possibly doubled, value.
                if (SettingData.Instance.UseDisplaySize == CommonDefine.PanelSize.PANELSIZE_SMALL)
                {
                    _imageAreaSizeXML = value;
                }
                else
                {
                    _imageAreaSizeXML = value * 2;
                }
            }

            get
            {
                return _imageAreaSizeXML;
            }

            
        }

        /// <summary>
        /// _imageBackupを設定する
        /// </summary>
        public Image Image
        {
            set
            {
                _imageBackup = value;
            }

            get
            {
                return _imageBackup;
            }
        }


        /// <summary>
        /// _selectedCropNumberを設定する
        /// </summary>
        public int SelectedCropNumber
        {
            set
            {
                _selectedCropNumber = value;
            }

            get
            {
                return _selectedCropNumber;
            }
        }

        /// <summary>
        /// picImageControlのSizeを取得する
        /// </summary>
        public Size ImageAreaSize
        {
            get
            {
                return picImage.Size;
            }
        }

        /// <summary>
        /// _selectPositonを取得する
        /// </summary>
        public int SelectPositon
        {
            get
            {
                return _selectPositon;
            }
            set
            {
                _selectPositon = value;
            }
        }

        /// <summary>
        /// _movingCropNumberを取得する
        /// </summary>
        public int MovingCropNumber
        {
            get
            {
                return _movingCropNumber;
            }
        }

        /// <summary>
        /// _lastControlPointを設定する
        /// </summary>
        public Point LastControlPoint
        {
            set
            {
                _lastControlPoint = value;
            }
        }


        #region フォームイベント
        /// <summary>
        /// ロード時イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void FishEyeForm_Load(object sender, EventArgs e)
        {
            APLog.Print("FishEyeForm", APLog.LogLevel.Debug, "★★★FishEyeForm_Load()");
            // The size must be fixed before the location, because ChangeLocation checks the new
            // window size against the screen working area.
            ChangeImageSize();
            ChangeLocation();
        }

        /// <summary>
        /// クローズ時イベントハンドラ
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void FishEyeForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            APLog.Print("FishEyeForm", APLog.LogLevel.Debug, "★★★FishEyeForm_FormClosed()");
            // Records the final window position in MaintenanceData when the form closes.
            MaintenanceData.Instance.FishEyeFormWindowPoint = this.Location;
        }

        #endregion

        #region picImageControl操作
        /// <summary>
        /// MouseDownイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picImage_MouseDown(object sender, MouseEventArgs e)
        {
            int result;
            APLog.Print("FishEyeForm", APLog.LogLevel.Debug, "★★★picImage_MouseDown() X=" + e.X + ", Y=" + e.Y);

            // Only a left press can start a drag; any other button clears both points, so later
            // moves and the release do nothing.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                //左クリック

                //切出し番号取得
                result = FindCropNumber(e.X, e.Y);
                // FindCropNumber returns 0 on a miss, so a label numbered 0 can never be picked.
                if (result != 0)
                {
                    //切り出し枠選択時、選択枠を切り替える

                    //選択状態切替え
                    ChangeSelectArea(result);

                    //座標格納
                    _mouseDownPoint = new Point(e.X, e.Y);
                    // Both points start at the press location; MouseMove measures each step from
                    // _mouseMovePoint, while MouseUp compares against _mouseDownPoint to decide
                    // whether anything moved.
                    _mouseMovePoint = new Point(e.X, e.Y);
                    _movingCropNumber = result;

                }
                else
                {
                    // A miss leaves the current selection unchanged but cancels any drag.
                    _mouseDownPoint = Point.Empty;
                    _mouseMovePoint = Point.Empty;
                }
 
            }
            else
            {
                _mouseDownPoint = Point.Empty;
                _mouseMovePoint = Point.Empty;
            }

            //枠切り替わり時			
            if (SelectAreaChanged != null)
            {
                // Raised on every press, hit or miss and with any button; the arguments carry no
                // position, so the current selection has to be read from SelectedCropNumber.
                FishEyeControlEventArgs evt = new FishEyeControlEventArgs();
                evt.X = 0;
                evt.Y = 0;
                this.SelectAreaChanged(this, evt);
            }
        }

        /// <summary>
        /// MouseMoveイベント
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void picImage_MouseMove(object sender, MouseEventArgs e)
        {
          
            // e.Button includes Left only while the left button is held, so plain hovering is
            // ignored.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                //左クリック
                if (_mouseMovePoint != Point.Empty)
                {
                    // Skipping an unchanged position avoids raising CropAreaMoving for a
                    // zero-length step.
                    if(e.X != _mouseMovePoint.X ||
                        e.Y != _mouseMovePoint.Y)
                    {
                        // MoveSelectArea must run before _mouseMovePoint is updated, because it
                        // uses the old point as the start of the step; with last point (110,105),
                        // mouse at (120,100) and center (100,100), the center becomes (110,95).
                        int resultX = 0;
                        int resultY = 0;

                        //座標移動
                        MoveSelectArea(e.X, e.Y, out resultX, out resultY);

                        //座標格納
                        _mouseMovePoint = new Point(e.X, e.Y);

                        //連動中イベント
                        if (CropAreaMoving != null)
                        {
                            // The arguments carry the clamped new center, not the mouse position.
                            FishEyeControlEventArgs evt = new FishEyeControlEventArgs();
                            evt.X = resultX;
                            evt.Y = resultY;
                            this.CropAreaMoving(this, evt);
                        }
                    }

                }
            }
           
        }

        /// <summary>
        /// MouseUpイベント
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void picImage_MouseUp(object sender, MouseEventArgs e)
        {
            APLog.Print("FishEyeForm", APLog.LogLevel.Debug, "★★★picImage_MouseUp() X=" + e.X + ", Y=" + e.Y);

            //MouseDown時にCropNumberが取得できていたら
            if (_mouseDownPoint != Point.Empty)
            {
                // A release at the press point counts as a click and raises no CropAreaMoved;
                // otherwise the step since the last MouseMove is applied, often zero, and the
                // resulting center is reported.
                if (e.X != _mouseDownPoint.X ||
                    e.Y != _mouseDownPoint.Y)
                {
                    int resultX = 0;
                    int resultY = 0;

                    //座標移動
                    MoveSelectArea(e.X, e.Y, out resultX, out resultY);

                    //連動完了イベント
                    if (CropAreaMoved != null)
                    {
                        FishEyeControlEventArgs evt = new FishEyeControlEventArgs();
                        evt.X = resultX;
                        evt.Y = resultY;
                        this.CropAreaMoved(this, evt);
                    }
                }
                
            }
            // These are cleared on every release, so a later move without a new hitting press
            // cannot drag anything.
            _mouseDownPoint = Point.Empty;
            _mouseMovePoint = Point.Empty;
            _movingCropNumber = 0;
           
        }
        #endregion

        #region パブリックメソッド

        /// <summary>
        /// 引き数にてオブジェクトを初期化する。
        /// </summary>
        /// <param name="cutNumber"></param>
        /// <param name="centerPoint"></param>
        public void AddCropInfo(int cutNumber, Point centerPoint)
        {
            // Adds without checking for an existing entry with the same number; the label appears
            // only after the next UpdateImage.
            FishEyeCropInfo fishEyeCropInfo = new FishEyeCropInfo();
            fishEyeCropInfo.CropNumber = cutNumber;
            fishEyeCropInfo.CenterPoint = centerPoint;
            _cropNumberList.Add(fishEyeCropInfo);
        }

        /// <summary>
        /// _cropNumberListを空にする
        /// </summary>
        public void ClearCropInfo()
        {
            _cropNumberList.Clear();
        }

        /// <summary>
        /// _cropNumberListの特定要素をクリアする
        /// </summary>
        /// <param name="cropNumber"></param>
        public void ClearCropInfo(int cropNumber)
        {
            // Removes only the first entry with that number; the break is required because
            // continuing a foreach after List.Remove throws InvalidOperationException.
            foreach (FishEyeCropInfo fishEyeCropInfo in _cropNumberList)
            {
                if (cropNumber == fishEyeCropInfo.CropNumber)
                {
                    _cropNumberList.Remove(fishEyeCropInfo);
                    break;
                }
            }
        }

        /// <summary>
        /// _cropNumberListと_imageBackupを展開して、強制描画する
        /// </summary>
        public void UpdateImage()
        {

            // Disposes the previously drawn copy before replacing it, since each call makes a new
            // clone.
            if (picImage.Image != null)
            {
                picImage.Image.Dispose();
                picImage.Image = null;
            }

            if (_imageBackup != null)
            {
                //picture editorを初期化
                picImage.Image = (System.Drawing.Image)_imageBackup.Clone();
                // Drawing goes onto the clone, which keeps _imageBackup free of labels for the
                // next call.
                Graphics grap = Graphics.FromImage(picImage.Image);
                

                // The colors depend on the label count, so they are chosen before the loop.
                SetColor();

                //位置を調整して切出し番号をそれぞれ描く
                foreach (FishEyeCropInfo fishEyeCropInfo in _cropNumberList)
                {
                    Color fontColor;

                    int centerPointX = fishEyeCropInfo.CenterPoint.X;
                    int centerPointY = fishEyeCropInfo.CenterPoint.Y;

                    //色を決定する
                    if (_selectedCropNumber == fishEyeCropInfo.CropNumber)
                    {
                        fontColor = _selectedFontColor;
                    }
                    else
                    {
                        fontColor = _unSelectedFontColor;
                    }

                    //あたり判定
                    CheckCenterPoint(ref centerPointX, ref centerPointY);


                    // Writing the clamped center back keeps the hit tests in FindCropNumber
                    // matched to where the label was drawn.
                    fishEyeCropInfo.CenterPoint = new Point(centerPointX, centerPointY);

                    //cropを描く
                    int startLocateX = centerPointX - NUMBER_SIZE / 2;
                    int startLocateY = centerPointY - NUMBER_SIZE / 2;
                    // The label box is a NUMBER_SIZE square centered on the point; with size 36
                    // and center (100,100) it spans 82..118 on both axes.
                    Rectangle rect = new Rectangle(startLocateX, startLocateY, NUMBER_SIZE, NUMBER_SIZE);
                    grap.FillRectangle(Brushes.Transparent, rect);

                    //numberを描く
                    Font font = new Font("MS UI Gothic", NUMBER_SIZE - NUMBER_SIZE_ADJUST);
                    // The text is centered in the box; the font size is in points, 28 by default
                    // or 56 in double mode.
                    TextFormatFlags drawFormatFlags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;

                    TextRenderer.DrawText(grap, fishEyeCropInfo.CropNumber.ToString(), font, rect, fontColor, drawFormatFlags);
                    APLog.Print("FishEyeForm", APLog.LogLevel.Debug, "Update() cropNo=" + fishEyeCropInfo.CropNumber + ", X=" + centerPointX + ", Y=" + centerPointY);

                }

                grap.Dispose();
            }

            // Refresh repaints at once; it also runs when there is no backup image, which leaves
            // the picture empty because the old copy was disposed.
            this.Refresh();
        }

        /// <summary>
        /// 魚眼編集画面表示前に行う初期化処理を実施する
        /// </summary>
        public void Initialize()
        {
            // Disposes the source picture, so Image must be given a new picture before UpdateImage
            // is called again; the drawn copy shown in picImage stays until then.
            _imageBackup.Dispose();
            _mouseDownPoint = Point.Empty;
            _mouseMovePoint = Point.Empty;
            // Labels must be added again with AddCropInfo after this.
            _cropNumberList.Clear();
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// picture editorのサイズをプロパティから読み込み、適用する
        /// </summary>
        private void ChangeImageSize()
        {
            // Sizes outside MIN..MAX are ignored and the designer size stays: 180..720 normally,
            // or 360..1440 in double mode.
            if (_imageAreaSizeXML >= PICTURE_SIZE_MIN &&
                _imageAreaSizeXML <= PICTURE_SIZE_MAX)
            {
                // Adds the current difference between form and picture to the requested side; a
                // form 400 wide around a 360-wide picture with a request of 600 becomes 640 wide.
                this.Size = new Size(this.Size.Width - picImage.Size.Width + _imageAreaSizeXML, this.Size.Height - picImage.Size.Height + _imageAreaSizeXML);
            }
        }

        /// <summary>
        /// 表示位置の調整
        /// </summary>
        private void ChangeLocation()
        {
            // The stored point is tried first; (0,0) counts as unset, and a point that would put
            // the window at or past the right or bottom edge of the working area is rejected.
            this.Location = _lastControlPoint;
            if ((this.Location.X == 0 &&
                this.Location.Y == 0) ||
                this.Location.X < 0 ||
                this.Location.X >= System.Windows.Forms.Screen.GetWorkingArea(this).Width - this.Size.Width ||
                this.Location.Y < 0 ||
                this.Location.Y >= System.Windows.Forms.Screen.GetWorkingArea(this).Height - this.Size.Height)
            {
                // The fallback puts the window at the left edge with its bottom on the bottom of
                // the working area.
                this.Location = new Point(0, System.Windows.Forms.Screen.GetWorkingArea(this).Height - this.Size.Height);
            }
        }

        /// <summary>
        /// マウス移動イベントから該当するカット番号を検索する
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        private int FindCropNumber(int x, int y)
        {
            // Starting at int.MaxValue makes the first hit win; later hits replace it only when
            // strictly closer.
            int minDifference = int.MaxValue;      //一番近い所をダブル反応防止

            int returnCropNumber = 0;

            foreach (FishEyeCropInfo fishEyeCropInfo in _cropNumberList)
            {
                //指定のcropNumberLabelがクリックされたか
                int startLocateX = fishEyeCropInfo.CenterPoint.X - NUMBER_SIZE / 2;
                int startLocateY = fishEyeCropInfo.CenterPoint.Y - NUMBER_SIZE / 2;
                int endLocateX = fishEyeCropInfo.CenterPoint.X + NUMBER_SIZE / 2;
                int endLocateY = fishEyeCropInfo.CenterPoint.Y + NUMBER_SIZE / 2;

                // The strict comparisons exclude the box edges, so with size 36 a label centered
                // at (100,100) responds to x and y from 83 to 117.
                if (startLocateX < x &&
                    x < endLocateX &&
                    startLocateY < y &&
                    y < endLocateY)
                {

                    //ダブル反応防止
                    int wkDifference = Math.Abs(x - fishEyeCropInfo.CenterPoint.X) + Math.Abs(y - fishEyeCropInfo.CenterPoint.Y);
                    // Among overlapping labels the nearest by Manhattan distance wins: a click at
                    // (50,50) over centers (40,50) and (60,55) gives 10 and 15 and picks the
                    // first; ties keep the earlier list entry.
                    if (wkDifference < minDifference)
                    {
                        minDifference = wkDifference;
                        returnCropNumber = fishEyeCropInfo.CropNumber;
                    }
                }

            }

            // 0 means that no label was hit.
            return returnCropNumber;
        }

        /// <summary>
        /// 引数の値から選択枠を内部クラス変数に設定する
        /// </summary>
        /// <param name="cropNumber"></param>
        private void ChangeSelectArea(int cropNumber)
        {
            // Only records the number; the new color appears after the next UpdateImage.
            _selectedCropNumber = cropNumber;
        }

        /// <summary>
        /// 引数のマウスポインター移動量から、選択枠の移動させる
        /// </summary>
        /// <param name="mousePointX"></param>
        /// <param name="mousePointY"></param>
        /// <param name="centerX"></param>
        /// <param name="centerY"></param>
        private void MoveSelectArea(int mousePointX, int mousePointY, out int centerX, out int centerY)
        {
            // Zero is returned when no entry has the selected number, and callers still raise
            // their events with it.
            centerX = 0;
            centerY = 0;

            foreach (FishEyeCropInfo fishEyeCropInfo in _cropNumberList)
            {
                // Every entry with the selected number is moved, so duplicates move together and
                // the center of the last one is returned.
                if (_selectedCropNumber == fishEyeCropInfo.CropNumber)
                {
                    // The step is measured from _mouseMovePoint, the previous mouse position, not
                    // from the press point.
                    centerX = fishEyeCropInfo.CenterPoint.X + (mousePointX - _mouseMovePoint.X);
                    centerY = fishEyeCropInfo.CenterPoint.Y + (mousePointY - _mouseMovePoint.Y);

                    CheckCenterPoint(ref centerX, ref centerY);
                    fishEyeCropInfo.CenterPoint = new Point(centerX, centerY);

                }
            }
        }

        /// <summary>
        /// 中心点の値を判定し、補正する
        /// </summary>
        /// <param name="centerX"></param>
        /// <param name="centerY"></param>
        private void CheckCenterPoint(ref int centerX, ref int centerY)
        {
            //X軸調整
            if (centerX < NUMBER_SIZE / 2)
            {
                // Keeps the whole label inside the picture: with NUMBER_SIZE 36 and a 360-wide
                // picture, X is held in 18..342, and Y is held the same way by the height.
                centerX = NUMBER_SIZE / 2;
            }
            else if (centerX > picImage.Width - NUMBER_SIZE / 2)
            {
                centerX = picImage.Width - NUMBER_SIZE / 2;
            }

            //Y軸調整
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
        /// 切出し番号の表示色を設定する
        /// </summary>
        private void SetColor()
        {
            // With one label both colors are red, so it looks the same whether or not it is
            // selected; otherwise only the selected number is red and the rest are blue.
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
