/*
 * Draws a camera icon on a map picture and, while IconAdjusting is on, lets the user drag it. Its
 * position is stored as reference-map coordinates scaled by 10000. Setting BaseSize places the
 * icon from those stored values, and a mouse up while adjusting writes them back, so Size must be
 * final before BaseSize is set. Setting CameraStatus picks the image: per-state icon files when no
 * custom image stream is set, otherwise the stream image with an error mark or red frame drawn on
 * it. Alarm starts a Windows Forms timer whose tick handler alternates two looks until BlinkTime
 * milliseconds have been counted, then leaves the alarm look shown.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    /// <summary>
    /// Derives from the Windows Forms PictureBox, so Image, Location and the mouse overrides are
    /// the standard control members; while adjusting, a mouse up reads Parent.Size to clamp the
    /// icon.
    /// </summary>
    class CameraIconPicture : PictureBox
    {
        #region【定数定義】
        /// <summary>
        /// Alarm blinking lasts 10000 ms in total, with the image toggling every 1000 ms.
        /// </summary>
        private const int BLINKTIME = 10000;
        private const int BLINKINTERVAL = 1000;
        /// <summary>
        /// Saved positions are relative to a 662 x 495 reference map, so the conversions below use
        /// these sizes together with the current BaseSize.
        /// </summary>
        private const int SETAPP_MAPWIDTH = 662;
        private const int SETAPP_MAPHEIGHT = 495;

        //カメラ・アイコンの座標は、0に丸められているので座標に10000を掛けてずらしている（#16002）
        private const int CORRECTION_COORDINATE = 10000;
        #endregion

        #region【変数】
        /// <summary>
        /// Milliseconds counted in the current blink run; reset to 0 each time Alarm is set and
        /// compared with _blinkTime on every tick.
        /// </summary>
        private int _blinkTimeCount = 0;
        /// <summary>
        /// Picks the next tick's look: true shows the alarm icon or framed image, false the normal
        /// icon or plain image. It is not reset when a blink starts, so a run cut short by a status
        /// change can leave the next run starting in the other phase.
        /// </summary>
        private bool _blinkFlag = false;
        private System.Windows.Forms.Timer _blinkTimer;
        private int _equipmentId;
        private string _equipmentName;
        private int _equipmentType;
        private int _cameraId;
        private int _cameraCh;
        private string _cameraName;
        /// <summary>
        /// Only stored and exposed through the cameraIcon property.
        /// </summary>
        private int _cameraIcon;
        private int _xPositionPercent;
        private int _yPositionPercent;

        /// <summary>
        /// Used whenever no custom image stream is set, and as the fallback when decoding or
        /// drawing on the stream image fails.
        /// </summary>
        private string _cameraIconFileName;
        private string _cameraErrorIconFileName;
        private string _cameraAlaramIconFileName;

        private CameraStatusType _cameraStatus;

        /// <summary>
        /// Read on every tick, so changes made through BlinkTime and BlinkInterval also apply to a
        /// blink already running.
        /// </summary>
        private int _blinkTime = BLINKTIME;
        private int _blinkInterval = BLINKINTERVAL;

        //CameraIconPictureの状態
        private Size _BaseSize;
        /// <summary>
        /// Only while true does a mouse down start a drag and a mouse up clamp and save the
        /// position.
        /// </summary>
        private bool _IconAdjusting;

        //drag&dropのイベントクラス
        // マウスが有効なアイコンの上でドラッグしているか
        private bool _Draggable;

        // ビットマップ全体の上でドラッグが開始した箇所から、
        // 画像の左上隅までのオフセット
        private int mouseX;
        /// <summary>
        /// Grab point inside the control; because the control follows the pointer, e.X - mouseX is
        /// the pointer's movement since the last move event.
        /// </summary>
        private int mouseY;

        //アイコンファイルパスを拡張
        private string _cameraIconFilePath = "";
        //カメラアイコンを拡張
        private MemoryStream _cameraIconImage = null;
        #endregion

        #region【コンストラクタ】
        /// <summary>
        /// コンストラクタ呼出
        /// </summary>
        /// <param name="cameraID">カメラID</param>
        /// <param name="cameraCH">カメラチャンネル</param>
        /// <param name="cameraName">カメラ名</param>
        /// <param name="cameraIcon">カメラアイコン種別</param>
        /// <param name="xPositionPercent">X座標</param>
        /// <param name="yPositionPercent">Y座標</param>
        /// <param name="cameraIconFileName">カメラアイコンファイル名</param>
        /// <param name="cameraErrorIconFileName">カメラ通信エラー中アイコンファイル名</param>
        /// <param name="cameraAlaramIconFileName">カメラアラーム中アイコンファイル名</param>
        public CameraIconPicture(int equipmentID, int equipmentType, string equipmentName, int cameraID, int cameraCH, string cameraName, int cameraIcon,
            int xPositionPercent, int yPositionPercent, string cameraIconFileName, string cameraErrorIconFileName,
            string cameraAlaramIconFileName)
        {

            //各値を退避
            this._equipmentId = equipmentID;
            this._equipmentType = equipmentType;
            this._equipmentName = equipmentName;
            this._cameraId = cameraID;
            this._cameraCh = cameraCH;
            this._cameraName = cameraName;
            this._cameraIcon = cameraIcon;
            this._xPositionPercent = xPositionPercent;
            this._yPositionPercent = yPositionPercent;

            //マルチ対応 待機状態
            this._cameraIconFileName = cameraIconFileName;
            this._cameraErrorIconFileName = cameraErrorIconFileName;
            this._cameraAlaramIconFileName = cameraAlaramIconFileName;

            // Assigned to the field directly, bypassing the setter, so no image is loaded until
            // CameraStatus is set from outside.
            this._cameraStatus = CameraStatusType.General;
            // A transparent background lets the parent's background show around the icon's
            // transparent pixels.
            this.BackColor = Color.Transparent;

            //点滅用タイマー
            this._blinkTimer = new System.Windows.Forms.Timer();
            // The timer is created disabled and only the Alarm status enables it; a Windows Forms
            // timer raises Tick on the UI thread, so the handler can set Image directly.
            this._blinkTimer.Tick += new System.EventHandler(this.blinkTimer_Tick);
        }
        #endregion

        #region【イベント系の実装】
        /// <summary>
        /// オーバーライドされたマウスダウン
        /// </summary>
        /// <param name="e">イベント文</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Normal, "CameraIconPicture.OnMouseDown()");

            // 左ボタンの時、ドラッグ開始
            if (e.Button == System.Windows.Forms.MouseButtons.Left && _IconAdjusting)
            {
                mouseX = e.X;
                mouseY = e.Y;
                // _Draggable is set only while IconAdjusting is on, so ordinary clicks never move
                // the icon.
                this._Draggable = true;
            }
            base.OnMouseDown(e);
        }
        /// <summary>
        /// オーバーライドされたマウスアップ
        /// </summary>
        /// <param name="e">イベント文</param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Normal, "CameraIconPicture.OnMouseUp()");

            // Clamping and saving run on a mouse up of any button while adjusting, even without a
            // drag, so a plain click also rewrites the stored position through the truncating
            // formula below.
            if (_IconAdjusting)
            {
                // 親コントロールからはみ出したときは親コントロール内に収める
                if (this.Location.X < 0)
                {
                    // Each axis is checked on its own: below zero snaps to 0, and beyond the far
                    // edge snaps so the icon's far side touches it. For example, in a 662-wide
                    // parent a 40-wide icon at Left 640 becomes 622.
                    this.Location = new System.Drawing.Point(0, this.Location.Y);
                }
                else if (this.Location.X > this.Parent.Size.Width - this.Size.Width)
                {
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

                //MainAp側の計算に合わせて変更
                int tmpX = ((this.Left + (this.Size.Width / 2)) * CORRECTION_COORDINATE / _BaseSize.Width);
                // Integer division truncates here, so repeated save and load cycles can move the
                // icon by a pixel.
                _xPositionPercent = (tmpX * SETAPP_MAPWIDTH - this.Size.Width / 2 * CORRECTION_COORDINATE) / SETAPP_MAPWIDTH;
                // Y uses the same steps as X. For example, with BaseSize 662 x 495 and a 40-wide
                // icon at Left 100, tmpX is 1200000 / 662 = 1812 and the stored X is (1199544 -
                // 200000) / 662 = 1509.
                int tmpY = ((this.Top + (this.Size.Height / 2)) * CORRECTION_COORDINATE / _BaseSize.Height);
                _yPositionPercent = (tmpY * SETAPP_MAPHEIGHT - this.Size.Height / 2 * CORRECTION_COORDINATE) / SETAPP_MAPHEIGHT;

                this._Draggable = false;
            }

            base.OnMouseUp(e);
        }
        /// <summary>
        /// オーバーライドされたマウス移動
        /// </summary>
        /// <param name="e">イベント文</param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // This trace line is written on every mouse move over the icon, whether dragging or
            // not.
            APLog.Print("TRACE", APLog.LogLevel.Normal, "CameraIconPicture.OnMouseMove()");

            // Returning early also skips base.OnMouseMove, so MouseMove handlers on this control
            // fire only during a drag.
            if (!this._Draggable) return;

            // Adding the offset keeps the grab point under the pointer; nothing clamps the icon
            // until the mouse is released, so it can leave the parent mid-drag.
            this.Left += e.X - mouseX;
            this.Top += e.Y - mouseY;

            base.OnMouseMove(e);
        }
        #endregion

        #region【プロパティ】
        public System.Drawing.Size BaseSize
        {
            set
            {
                // _BaseSize is stored before the try, so it keeps the new value even when placing
                // fails; the catch then only logs and leaves Location unchanged.
                this._BaseSize = value;
                // A zero BaseSize width or height would throw DivideByZeroException when the
                // position is saved on mouse up; this setter itself only multiplies.
                try
                {
                    // Converts the stored position into the fraction for the icon centre, then
                    // places the top-left corner at that fraction of BaseSize minus half the icon
                    // size. Size must therefore be final before BaseSize is set.
                    int tmpX = (SETAPP_MAPWIDTH * _xPositionPercent + (this.Size.Width / 2) * CORRECTION_COORDINATE) / SETAPP_MAPWIDTH;
                    int tmpY = (SETAPP_MAPHEIGHT * _yPositionPercent + (this.Size.Height / 2) * CORRECTION_COORDINATE) / SETAPP_MAPHEIGHT;
                    // Continuing the mouse-up example, loading 1509 gives tmpX (998958 + 200000) /
                    // 662 = 1811 and Left 662 * 1811 / 10000 - 20 = 99, one pixel left of where
                    // the icon was dropped.
                    this.Location = new System.Drawing.Point(_BaseSize.Width * tmpX / CORRECTION_COORDINATE - this.Size.Width / 2,
                    _BaseSize.Height * tmpY / CORRECTION_COORDINATE - this.Size.Height / 2);
                }
                catch
                {
                    APLog.Print("TRACE", APLog.LogLevel.Normal, "CommonClass.CameraIconPicture() BaseSize　エラー");
                }
                
            }
        }
        public int EquipmentId { get { return this._equipmentId; } }
        public string EquipmentName { get { return this._equipmentName; } }
        public int EquipmentType { get { return this._equipmentType; } }
        public int CameraId { get { return this._cameraId; } }
        public int CameraCh { get { return this._cameraCh; } }
        public string CameraName { get { return this._cameraName; } }

        /// <summary>
        /// カメラの状態プロパティ
        /// </summary>
        public CameraStatusType CameraStatus
        {
            get { return this._cameraStatus; }
            set
            {
                this._cameraStatus = value;
                // Any blinking in progress stops on every status change; only Alarm starts it
                // again.
                this._blinkTimer.Enabled = false;

                //マルチ対応 待機状態
                //アイコン変更
                if (this._cameraIconImage == null)
                {
                    // Without a custom image, each state loads its own icon file from disk on
                    // every status change.
                    switch (this._cameraStatus)
                    {
                        case CameraStatusType.General:
                            this._blinkTimer.Enabled = false;
                            this.Image = Image.FromFile(this._cameraIconFileName);
                            break;
                        case CameraStatusType.Error:
                            this._blinkTimer.Enabled = false;
                            this.Image = Image.FromFile(this._cameraErrorIconFileName);
                            break;
                        case CameraStatusType.Alaram:
                            this._blinkTimeCount = 0;
                            // A 1 ms first interval makes the first toggle happen almost at once;
                            // the tick handler then switches to BlinkInterval.
                            this._blinkTimer.Interval = 1;
                            this._blinkTimer.Enabled = true;
                            this._cameraStatus = CameraStatusType.Alaram;
                            this.Image = Image.FromFile(this._cameraAlaramIconFileName);
                            break;
                    }
                }
                else
                {
                    try
                    {
                        // The image is decoded again from the stream each time, so marks drawn on
                        // an earlier copy do not pile up.
                        this.Image = Image.FromStream(new MemoryStream(this._cameraIconImage.ToArray()));
                        ((Bitmap)this.Image).MakeTransparent();

                        // General needs no drawing, because the plain stream image assigned above
                        // is already the normal look.
                        switch (this._cameraStatus)
                        {
                            case CameraStatusType.General:
                                this._blinkTimer.Enabled = false;
                                break;
                            case CameraStatusType.Error:
                                this._blinkTimer.Enabled = false;

                                Graphics g = Graphics.FromImage(this.Image);
                                // The error mark is loaded as not.gif from the folder of the
                                // normal icon file. It is drawn in the top-left corner at half the
                                // smaller side of the image.
                                Image errorMarkImage = Image.FromFile(this._cameraIconFileName.Substring(0, this._cameraIconFileName.LastIndexOf("\\") + 1) + "not.gif");
                                //描画エリア
                                int markImageSize = this.Image.Width / 2;
                                // A 40 x 30 image first gives 20, then 15 because the width
                                // exceeds the height; a square 40 x 40 image keeps 20.
                                if (this.Image.Width > this.Image.Height)
                                    markImageSize = this.Image.Height / 2;
                                g.DrawImage(errorMarkImage, 0, 0, markImageSize, markImageSize);
                                // Refresh forces an immediate repaint so that the mark drawn into
                                // the bitmap is shown at once.
                                this.Refresh();
                                break;
                            case CameraStatusType.Alaram:
                                // With a custom image the red frame is drawn here at once, so the
                                // alarm look appears before the first tick.
                                this._blinkTimeCount = 0;
                                this._blinkTimer.Interval = 1;
                                this._blinkTimer.Enabled = true;
                                this._cameraStatus = CameraStatusType.Alaram;

                                //Gを取得
                                Graphics g2 = Graphics.FromImage(this.Image);
                                //赤の太めの線で囲う
                                System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Brushes.Red);
                                // The 3-pixel pen is centred on a rectangle ending at Width-1 and
                                // Height-1, so the frame hugs the bitmap's outer edge, for example
                                // columns 0 to 39 of a 40-wide image.
                                pen.Width = 3;
                                //線の描画
                                g2.DrawRectangle(pen, new System.Drawing.Rectangle(0, 0, this.Image.Width - 1, this.Image.Height - 1));
                                pen.Dispose();


                                this.Refresh();
                                break;
                        }
                    }
                    catch
                    {
                        // If decoding or drawing on the custom image fails, the per-state icon
                        // files are used instead.
                        switch (this._cameraStatus)
                        {
                            case CameraStatusType.General:
                                this._blinkTimer.Enabled = false;
                                this.Image = Image.FromFile(this._cameraIconFileName);
                                break;
                            case CameraStatusType.Error:
                                this._blinkTimer.Enabled = false;
                                this.Image = Image.FromFile(this._cameraErrorIconFileName);
                                break;
                            case CameraStatusType.Alaram:
                                this._blinkTimeCount = 0;
                                this._blinkTimer.Interval = 1;
                                this._blinkTimer.Enabled = true;
                                this._cameraStatus = CameraStatusType.Alaram;
                                this.Image = Image.FromFile(this._cameraAlaramIconFileName);
                                break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Total blink length in milliseconds, compared with the summed tick intervals; 0 or less
        /// ends the run on the first tick.
        /// </summary>
        public int BlinkTime
        {
            get { return this._blinkTime; }
            set { this._blinkTime = value; }
        }
        /// <summary>
        /// Tick period in milliseconds from the second tick on; it is also the amount added to the
        /// elapsed count for every tick, the first near-immediate tick included.
        /// </summary>
        public int BlinkInterval
        {
            get { return this._blinkInterval; }
            set { this._blinkInterval = value; }
        }
        //CameraIconPictureの状態プロパティ
        public bool IconAdjusting
        {
            get { return this._IconAdjusting; }
            set { this._IconAdjusting = value; }
        }

        //アイコンファイルパスを拡張
        public int cameraIcon { get { return this._cameraIcon; } }
        /// <summary>
        /// Both hold the value computed on the last mouse up while adjusting, or the constructor's
        /// value before any such mouse up.
        /// </summary>
        public int xPositionPercent { get { return this._xPositionPercent; } }
        public int yPositionPercent { get { return this._yPositionPercent; } }
        public string cameraIconFilePath
        {
            get { return this._cameraIconFilePath; }
            set { this._cameraIconFilePath = value; }
        }

        //カメラアイコンを拡張
        public MemoryStream cameraIconImage
        {
            get { return this._cameraIconImage; }
            // A non-null stream moves every image path to the custom image; assigning it does not
            // redraw, so the change shows on the next CameraStatus set or blink tick.
            set { this._cameraIconImage = value; }
        }
        #endregion

        #region【内部メソッド】
        /// <summary>
        /// ブリンクタイマーイベント
        /// </summary>
        /// <param name="sender">送信元情報</param>
        /// <param name="e">状態情報</param>
        private void blinkTimer_Tick(object sender, System.EventArgs e)
        {
            // The cast relies on this handler being attached only to the Windows Forms timer
            // created in the constructor.
            System.Windows.Forms.Timer timerSender = (System.Windows.Forms.Timer)sender;
            // From the second tick on, the timer runs at BlinkInterval instead of the initial 1
            // ms.
            timerSender.Interval = this._blinkInterval;
            //マルチ対応 待機状態
            if (this._cameraIconImage == null)
            {
                // With the flag false, as on the first run, the first tick switches from the alarm
                // icon that the setter showed to the normal icon, and each later tick flips
                // between them.
                if (this._blinkFlag)
                {
                    this.Image = Image.FromFile(this._cameraAlaramIconFileName);
                    this._blinkFlag = false;
                }
                else
                {
                    this.Image = Image.FromFile(this._cameraIconFileName);
                    this._blinkFlag = true;
                }
            }
            else
            {//アイコンファイルパスを拡張
                try
                {
                    this.Image = Image.FromStream(new MemoryStream(this._cameraIconImage.ToArray()));
                    ((Bitmap)this.Image).MakeTransparent();
                    // With a custom image, one phase shows the red frame and the other shows the
                    // plain image.
                    if (this._blinkFlag)
                    {
                        //Gを取得
                        Graphics g2 = Graphics.FromImage(this.Image);
                        //赤の太めの線で囲う
                        System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Brushes.Red);
                        pen.Width = 3;
                        //線の描画
                        g2.DrawRectangle(pen, new System.Drawing.Rectangle(0, 0, this.Image.Width - 1, this.Image.Height - 1));
                        pen.Dispose();

                        this.Refresh();

                        this._blinkFlag = false;
                    }
                    else
                    {
                        // The plain phase needs no drawing, because the freshly decoded image
                        // assigned above has no frame.
                        this._blinkFlag = true;
                    }
                }
                catch
                {
                    // Falls back to the same alternation between the two icon files as when no
                    // custom image is set.
                    if (this._blinkFlag)
                    {
                        this.Image = Image.FromFile(this._cameraAlaramIconFileName);
                        this._blinkFlag = false;
                    }
                    else
                    {
                        this.Image = Image.FromFile(this._cameraIconFileName);
                        this._blinkFlag = true;
                    }
                }
            }
            //点滅経過時間の加算
            this._blinkTimeCount += timerSender.Interval;

            //点滅時間を過ぎたらタイマーを止めてアラーム中アイコンに戻す
            if (this._blinkTime <= this._blinkTimeCount)
            {
                // With the defaults, 1000 is added per tick, the first included, so the count
                // reaches 10000 on the tenth tick, about 9 seconds after the first near-immediate
                // tick and after ten flips.
                timerSender.Enabled = false;

                //マルチ対応 待機状態
                if (this._cameraIconImage == null)
                {
                    // The run ends on the alarm look: the alarm icon file, or the custom image
                    // with its red frame.
                    this.Image = Image.FromFile(this._cameraAlaramIconFileName);
                }
                else
                {
                    try
                    {
                        this.Image = Image.FromStream(new MemoryStream(this._cameraIconImage.ToArray()));
                        ((Bitmap)this.Image).MakeTransparent();
                        //Gを取得
                        Graphics g2 = Graphics.FromImage(this.Image);
                        //赤の太めの線で囲う
                        System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Brushes.Red);
                        pen.Width = 3;
                        //線の描画
                        g2.DrawRectangle(pen, new System.Drawing.Rectangle(0, 0, this.Image.Width - 1, this.Image.Height - 1));
                        pen.Dispose();

                        this.Refresh();
                    }
                    catch
                    {
                        this.Image = Image.FromFile(this._cameraAlaramIconFileName);
                    }
                }
            }
        }
        #endregion

        #region【CameraStatusType  カメラの状態を示す定数定義】
        /// <summary>
        /// The numeric values may be stored or compared elsewhere, so they should be kept as they
        /// are.
        /// </summary>
        public enum CameraStatusType
        {
            General = 0,
            Error = 1,
            Alaram = 2
        }
        #endregion

    }
}
