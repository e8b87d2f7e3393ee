/*
 * A PictureBox that shows one map icon and, while IconAdjusting is on, lets the user drag it with
 * the left mouse button. Its position is stored as x and y values in ten-thousandths of BaseSize.
 * Setting BaseSize places the control from those values, and releasing the mouse clamps the
 * control inside its parent and recomputes the values from the new Left and Top. Mouse down
 * records where inside the icon it was grabbed, and mouse move shifts the control by the pointer's
 * travel from that point.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    /// <summary>
    /// マルチ対応 #4180
    /// MAP画像のコントロールのクラス
    /// </summary>
    class MapIconPicture : PictureBox
    {
        #region【定数】
        //カメラ・アイコンの座標は、0に丸められているので座標に10000を掛けてずらしている（#16002）
        private const int CORRECTION_COORDINATE = 10000;
        #endregion

        #region【フィールド】
        //コントロールごとに保有するデータ
        private int _mapID;
        private string _mapName;
        /// <summary>
        /// Horizontal position in ten-thousandths of BaseSize.Width, so 2500 means a quarter of the
        /// width; despite the Percent suffix these are not hundredths.
        /// </summary>
        private int _xPositionPercent;
        private int _yPositionPercent;

        private string _mapIconFileName;

        //コントロールの大きさと表示位置
        private System.Drawing.Size _BaseSize;
        /// <summary>
        /// When false, mouse down starts no drag and mouse up leaves both the Location and the
        /// position values untouched.
        /// </summary>
        private bool _IconAdjusting;

        //drag&dropのイベントクラス
        // マウスが有効なアイコンの上でドラッグしているか
        private bool _Draggable;

        // ビットマップ全体の上でドラッグが開始した箇所から、
        // 画像の左上隅までのオフセット
        private int mouseX;
        private int mouseY;
        #endregion

        #region【コンストラクタ】
        /// <summary>
        /// コンストラクタ。
        /// 引数のデータを各プロパティに設定。
        /// </summary>
        /// <param name="mapID">MapID</param>
        /// <param name="mapName">表示名称</param>
        /// <param name="xPositionPercent">X座標値を最大値に対する割合</param>
        /// <param name="yPositionPercent">Y座標値を最大値に対する割合</param>
        /// <param name="mapIconFileName">登録したファイルのファイルパス</param>
        public MapIconPicture(int mapID, string mapName,
            int xPositionPercent, int yPositionPercent, string mapIconFileName)
        {
            this._mapID = mapID;
            this._mapName = mapName;
            this._xPositionPercent = xPositionPercent;
            this._yPositionPercent = yPositionPercent;

            this._mapIconFileName = mapIconFileName;
        }
        #endregion

        #region【イベント系】
        /// <summary>
        /// オーバーライドされたマウスダウン。
        /// </summary>
        /// <param name="e">イベント文</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Normal, "MapIconPicture.OnMouseDown()");

            // 左ボタンの時、ドラッグ開始
            if (e.Button == System.Windows.Forms.MouseButtons.Left && _IconAdjusting)
            {
                // e.X and e.Y are relative to this control, so these hold the grab point inside
                // the icon, which OnMouseMove keeps under the pointer.
                mouseX = e.X;
                mouseY = e.Y;
                this._Draggable = true;
            }
            base.OnMouseDown(e);
        }

        /// <summary>
        /// オーバーライドされたマウスアップ。
        /// </summary>
        /// <param name="e">イベント文</param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Normal, "MapIconPicture.OnMouseUp()");

            if (_IconAdjusting)
            {
                // 親コントロールからはみ出したときは親コントロール内に収める
                if (this.Location.X < 0)
                {
                    this.Location = new System.Drawing.Point(0, this.Location.Y);
                }
                else if (this.Location.X > this.Parent.Size.Width - this.Size.Width)
                {
                    // The right-hand limit keeps the whole icon visible: with a parent 800 wide
                    // and an icon 32 wide, Left is clamped to 768. X and Y are corrected
                    // independently, so a corner overshoot is fixed on both axes.
                    this.Location = new System.Drawing.Point(this.Parent.Size.Width - this.Size.Width, this.Location.Y);
                }
                if (this.Location.Y < 0)
                {
                    this.Location = new System.Drawing.Point(this.Location.X, 0);
                }
                else if (this.Location.Y > this.Parent.Size.Height - this.Size.Height)
                {
                    this.Location = new System.Drawing.Point(this.Location.X, this.Parent.Size.Height - this.Size.Height);
                }

                // Converts back to ten-thousandths by integer division, which truncates: Left 200
                // over a BaseSize width of 800 gives 2500. BaseSize must already hold a non-zero
                // size, since it is the divisor. Clamping runs first, so the stored value always
                // lies inside the parent.
                _xPositionPercent = (this.Left * CORRECTION_COORDINATE / _BaseSize.Width);
                _yPositionPercent = (this.Top * CORRECTION_COORDINATE / _BaseSize.Height);
                this._Draggable = false;
            }

            base.OnMouseUp(e);
        }

        /// <summary>
        /// オーバーライドされたマウス移動。
        /// </summary>
        /// <param name="e">イベント文</param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Normal, "MapIconPicture.OnMouseMove()");

            // With no drag in progress the method returns before calling base, so MouseMove
            // handlers on this control run only while dragging.
            if (!this._Draggable) return;

            // e.X is measured from the control's current left edge, so adding e.X - mouseX moves
            // the control by exactly how far the pointer drifted from the grab point.
            this.Left += e.X - mouseX;
            this.Top += e.Y - mouseY;

            base.OnMouseMove(e);
        }
        #endregion

        #region【プロパティ】
        /// <summary>
        /// プロパティ
        /// </summary>
        public System.Drawing.Size BaseSize
        {
            set
            {
                this._BaseSize = value;
                try
                {
                    // Scales the stored values back to pixels: a BaseSize width of 800 with x at
                    // 2500 gives Left 200. Only Location is set here; the control's own Size is
                    // not changed.
                    this.Location = new System.Drawing.Point(_BaseSize.Width * _xPositionPercent / CORRECTION_COORDINATE,
                                                                _BaseSize.Height * _yPositionPercent / CORRECTION_COORDINATE);
                }
                catch
                {
                    // Any exception while placing the icon is logged and swallowed, which leaves
                    // the previous Location in place but keeps the new BaseSize.
                    APLog.Print("TRACE", APLog.LogLevel.Normal, "CommonClass.MapIconPicture() BaseSize　エラー");
                }
            }
        }

        /// <summary>
        /// プロパティ
        /// </summary>
        public int MapID { get { return this._mapID; } }

        /// <summary>
        /// プロパティ
        /// </summary>
        public string MapName { get { return this._mapName; } }

        /// <summary>
        /// プロパティ
        /// </summary>
        public string MapIconFileName { get { return this._mapIconFileName; } }

        /// <summary>
        /// プロパティ
        /// </summary>
        public bool IconAdjusting
        {
            get { return this._IconAdjusting; }
            // OnMouseDown and OnMouseUp read this on every event, so a change takes effect at the
            // next click.
            set { this._IconAdjusting = value; }
        }

        /// <summary>
        /// プロパティ
        /// </summary>
        public int xPositionPercent { get { return this._xPositionPercent; } }

        /// <summary>
        /// プロパティ
        /// </summary>
        public int yPositionPercent { get { return this._yPositionPercent; } }
        #endregion

    }
}
