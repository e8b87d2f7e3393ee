/*
 * Draws one camera as a movable icon on a map area, holds the camera's and its equipment's
 * identifiers, and shows the camera's status. Setting CameraStatus picks the picture: it loads one
 * of three icon files when cameraIconImage is null, or otherwise decodes the stream and draws a
 * mark or a red frame on it. The Alaram status starts _blinkTimer, whose ticks alternate two looks
 * until the counted time reaches BlinkTime. While IconAdjusting is true, a left-drag moves the
 * icon and mouse-up turns its place back into stored position values. Setting BaseSize does the
 * reverse, so BaseSize must be set before a drag ends.
 */
using System;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using System.Drawing;
using System.IO;

// *****************************************************************************
//・クラスの説明
//		カメラアイコン画像クラス
//・クラスID			CameraIconPicture
//・クラス名			CameraIconPicture
//・応答・依頼の区別	-
//・送信側（クライアント側）		MainApフォーム起動直後のMainApServer.ReadCameraListInfoから
//								使用する。
//・受信側（サーバー側）			-
//*****************************************************************************

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    internal class CameraIconPicture : PictureBox
    {
        /// <summary>
        /// Milliseconds of blinking before the icon settles on its Alaram look. It is read on every
        /// tick, so a change through BlinkTime affects a blink that is already running.
        /// </summary>
        private int _blinkTime = CameraIconPicture.BLINKTIME;			//カメラ状態表示変更を続ける時間//Add 20110128
        /// <summary>
        /// Milliseconds between ticks after the first. It is copied into the timer's Interval on
        /// each tick, so it must be at least 1, because a WinForms Timer rejects smaller intervals.
        /// </summary>
        private int _blinkInterval = CameraIconPicture.BLINKINTERVAL;	//カメラ状態表示変更のをする間隔//Add 20110128

        /// <summary>
        /// With these defaults the blink runs ten ticks: each tick adds 1000 to the count, and the
        /// tenth brings it to 10000.
        /// </summary>
        private const int BLINKTIME = 10000;							//定数をクラス内定義に変更20110128
        private const int BLINKINTERVAL = 1000;							//定数をクラス内定義に変更20110128
        /// <summary>
        /// Sum of tick intervals since the status was last set to Alaram; the tick handler compares
        /// it with _blinkTime to end the blink.
        /// </summary>
        private int _blinkTimeCount;
        /// <summary>
        /// Phase of the blink: true means the next tick shows the Alaram look, false the normal
        /// look. It is not reset when an alarm starts, so a new blink begins in whatever phase the
        /// last one left.
        /// </summary>
        private bool _blinkFlag;
        /// <summary>
        /// A WinForms timer, so Tick runs on the UI thread and can change Image directly.
        /// </summary>
        private System.Windows.Forms.Timer _blinkTimer;

        private int _equipmentId;				//カメラのあるエクイップメントのID
        private string _equipmentName;			//カメラのあるエクイップメントの名称
        private int _equipmentType;				//カメラのあるエクイップメントの種別

        private int _cameraId;					//カメラのID
        private int _cameraCh;					//カメラのチャンネル//Add 20110222
        private string _cameraName;				//カメラの名称
        private int _cameraIcon;				//カメラアイコン//Add 20110413

        /// <summary>
        /// Stored position in ten-thousandths of the SETAPP_MAPWIDTH by SETAPP_MAPHEIGHT reference
        /// area; BaseSize and OnMouseUp convert between it and the pixel Location.
        /// </summary>
        private int _xPositionPercent;			//X座標//Add 20110413
        private int _yPositionPercent;			//Y座標//Add 20110413
        private string _cameraIconFilePath = "";	//カメラアイコンDBのパス//Add 20110517
        /// <summary>
        /// These paths go to Image.FromFile. The directory part of _cameraIconFileName is also used
        /// to find not.gif for the error mark.
        /// </summary>
        private string _cameraIconFileName;		//カメラのアイコンファイル名<<<
        private string _cameraErrorIconFileName;	//カメラのエラーアイコンファイル名<<<
        private string _cameraAlaramIconFileName;	//カメラのアラームアイコンファイル名<<<

        //カメラ状態列挙子
        public enum CameraStatusType { General ,Error ,Alaram };

        //カメラ状態変更属性
        private CameraStatusType _cameraStatus;
        //カメラアイコン画像//Add 20110517
        private MemoryStream _cameraIconImage;

        //ベースとなる画像のサイズ//Add 20110422
        private Size _BaseSize;

        //カメラアイコン調整中かどうか//Add 20110520
        private bool _IconAdjusting;
        //⇒マウスドラッグ中かどうか//Add 20110520
        private bool _Draggable;
        //⇒マウス移動イベント中のマウス座標（前の座標が必要なため）//Add 20110520
        private int mouseX;
        //⇒マウス移動イベント中のマウス座標（前の座標が必要なため）//Add 20110520
        private int mouseY;
        //定数
        //⇒座標の補正値：現在カメラ画像の大きさが10000x10000であるため、10000倍して登録している//Add 20110520
        private const int CORRECTION_COORDINATE = 10000;
        //⇒表示先のエリアのベースサイズ//Add 20110425
        private const int SETAPP_MAPWIDTH = 662;
        //⇒表示先のエリアのベースサイズ//Add 20110425
        private const int SETAPP_MAPHEIGHT = 495;


        /// <summary>
        /// Only stores the values and prepares the timer. No image is loaded here, so the icon
        /// stays empty until CameraStatus is first set, even though the status field starts as
        /// General.
        /// </summary>
        public CameraIconPicture(int equipmentID, int equipmentType,string equipmentName, int cameraID, int cameraCH,
                                 	string cameraName ,int cameraIcon ,int xPositionPercent, int yPositionPercent,
                                 	string cameraIconFileName, string cameraErrorIconFileName, string cameraAlaramIconFileName)
        {
            //カメラID設定
            _equipmentId = equipmentID;
            _equipmentType = equipmentType;
            _equipmentName = equipmentName;

            _cameraId = cameraID;
            _cameraCh = cameraCH;
            _cameraName = cameraName;
            //アイコン//Add 20110413
            _cameraIcon = cameraIcon;		
            //X座標//Add 20110413
            _xPositionPercent = xPositionPercent;
            //Y座標//Add 20110413
            _yPositionPercent = yPositionPercent;
            //カメラアイコンファイル//Add 20110413
            _cameraIconFileName = cameraIconFileName;
            //カメラ状態エラーアイコン//Add 20110413
            _cameraErrorIconFileName = cameraErrorIconFileName;
            //カメラアラームアイコン//Add 20110413
            _cameraAlaramIconFileName = cameraAlaramIconFileName;
            //カメラ状態プロパティ設定//Add 20110128
            _cameraStatus = CameraStatusType.General;
            //背景色設定
            this.BackColor = Color.Transparent;
            //カメラ状態表示変更用タイマー初期化//Add 20110128
            _blinkTimer = new Timer();
            // The handler is wired once here; CameraStatus and the tick handler only enable and
            // disable the timer.
            _blinkTimer.Tick += new EventHandler(blinkTimer_Tick);

        }

        //カメラアイコンがクリックされたら//Add 20110520
        protected override void OnMouseDown(MouseEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Start, "CameraIconPicture.OnMouseDown()");

            // A drag starts only for the left button while IconAdjusting is on; other presses just
            // pass to the base handler.
            if (e.Button == MouseButtons.Left && _IconAdjusting)
            {
                //左クリックされたら、マウスの位置を記憶
                mouseX = e.X;
                // e.X and e.Y are relative to this control, so they record where on the icon it
                // was grabbed; OnMouseMove keeps that point under the cursor.
                mouseY = e.Y;

                //drag処理ONにする
                _Draggable = true;
            }

            //親のOnMouseDown()を呼び出し
            base.OnMouseDown(e);
        }

        //ドラッグされたら//Add 20110520
        protected override void OnMouseUp(MouseEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Start, "CameraIconPicture.OnMouseUp()");

            // Runs on any release while adjusting, whether or not the icon was dragged. It first
            // clamps the icon so that it lies wholly within the parent's size, then stores the new
            // position.
            if (_IconAdjusting)
            {
                //座標調整
                if (this.Location.X < 0)
                    this.Location = new Point(0, this.Location.Y);
                else if (this.Location.X > this.Parent.Size.Width - this.Size.Width)
                    this.Location = new Point(this.Parent.Size.Width - this.Size.Width, this.Location.Y);

                if (this.Location.Y < 0)
                    this.Location = new Point(this.Location.X, 0);
                else if (this.Location.Y > this.Parent.Size.Height - this.Size.Height)
                    this.Location = new Point(this.Location.X, this.Parent.Size.Height - this.Size.Height);

                // Converts the icon's centre to ten-thousandths of BaseSize, then turns it into a
                // left-edge value on the 662-wide reference by subtracting half the icon width
                // scaled to that reference. Example: Left 677, width 32, BaseSize width 1324 gives
                // temp = 693*10000/1324 = 5234 and x = (5234*662 - 160000)/662 = 4992. Integer
                // division truncates at each step.
                int temp;
                //X座標の調整
                temp = ((this.Left + this.Size.Width / 2) * CORRECTION_COORDINATE) / _BaseSize.Width;
                _xPositionPercent = ((temp * SETAPP_MAPWIDTH) - ((this.Size.Width / 2) * CORRECTION_COORDINATE)) / SETAPP_MAPWIDTH;
                //Y座標の調整
                temp = ((this.Top + this.Size.Height / 2) * CORRECTION_COORDINATE) / _BaseSize.Height;
                // Same conversion for Y, using the height and SETAPP_MAPHEIGHT.
                _yPositionPercent = ((temp * SETAPP_MAPHEIGHT) - ((this.Size.Height / 2) * CORRECTION_COORDINATE)) / SETAPP_MAPHEIGHT;
                //ドラッグ処理OFF
                _Draggable = false;
            }
            //親のOnMouseUp()を呼び出し
            base.OnMouseUp(e);
        }

        //マウスが移動された時//Add 20110520
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // When no drag is in progress the method returns before base.OnMouseMove, so this
            // control's MouseMove subscribers are raised only while dragging.
            APLog.Print("TRACE", APLog.LogLevel.Start, "CameraIconPicture.OnMouseMove()");

            //ドラッグ中でなければ終了
            if (!_Draggable)
                return;
            //マウス移動位置だけアイコンを移動
            this.Left += e.X - mouseX;
            // Left was shifted by the same rule just above. Together the two shifts keep the
            // grabbed point under the cursor, so between events e.X stays near mouseX.
            this.Top += e.Y - mouseY;

            //親のOnMouseMove()を呼び出し
            base.OnMouseMove(e);
        }



        //サイズ設定//Add 20110422
        public Size BaseSize
        {
            // Stores the area size and places the icon so that its centre scales with the area
            // while its own size stays fixed. Half the icon width, scaled to the 662-wide
            // reference, is added to the stored left edge to get the centre, and the centre is
            // then scaled to BaseSize. Example: x 5000, width 32, BaseSize width 1324 gives tempX
            // = (3310000 + 160000)/662 = 5241 and Location.X = 1324*5241/10000 - 16 = 677.
            set
            {
                _BaseSize = value;

                // An exception while placing the icon is logged and swallowed. The previous
                // Location stays, but _BaseSize has already been updated.
                try
                {
                    int tempX;
                    int tempY;
                    //X座標を先に調整
                    tempX = ((SETAPP_MAPWIDTH * _xPositionPercent) + ((this.Size.Width / 2) * CORRECTION_COORDINATE)) / SETAPP_MAPWIDTH; ;
                    //Y座標の調整
                    tempY = ((SETAPP_MAPHEIGHT * _yPositionPercent) + ((this.Size.Height / 2) * CORRECTION_COORDINATE)) / SETAPP_MAPHEIGHT;

                    this.Location = new Point((_BaseSize.Width * tempX) / CORRECTION_COORDINATE - this.Size.Width / 2,
                                              (_BaseSize.Height * tempY) / CORRECTION_COORDINATE - this.Size.Height / 2);
                }
                catch
                {
                    APLog.Print("TRACE", APLog.LogLevel.Start, "CommonClass.CameraIconPicture() BaseSize　エラー");
                }
            }
        }

        //エクイップメントID取得
        public int EquipmentId
        {
            get
            {
                //エクイップメントID取得
                return _equipmentId;
            }
        }

        //エクイップメント名取得
        public string EquipmentName
        {
            get
            {
                //エクイップメント名取得
                return _equipmentName;
            }
        }

        //エクイップメント種別取得
        public int EquipmentType
        {
            get 
            {
                //エクイップメント種別取得
                return _equipmentType; 
            }
        }

        //カメラID取得
        public int CameraId
        {
            get 
            {
                //カメラID取得
                return _cameraId; 
            }
        }

        //カメラCH取得//Add 20110222
        public int CameraCh
        {
            get 
            {
                //カメラCH取得
                return _cameraCh; 
            }
        }

        //カメラ名取得
        public string CameraName
        {
            get
            {
                //カメラ名取得
                return _cameraName;
            }
        }
 
        //カメラ状態取得/設定
        public CameraStatusType CameraStatus
        {
            get
            {
                return _cameraStatus;
            }
            // Applies a status by first stopping any blink and then building the picture. The file
            // branch runs when cameraIconImage is null. Otherwise the stream branch runs, and it
            // falls back to the file branch's behaviour if decoding, the Bitmap cast or drawing
            // throws.
            set
            {
                string filePath = "";//Add 20110517
                //カメラ状態取得
                _cameraStatus = value;
                //カメラ状態表示変更用タイマー停止
                _blinkTimer.Enabled = false;

                //カメラアイコン画像がない場合
                if (_cameraIconImage == null)
                {
                    //カメラ状態切り替え
                    switch (_cameraStatus)
                    {
                        //通常状態の場合
                        case CameraStatusType.General:
                            //カメラ状態表示変更用タイマー停止
                            _blinkTimer.Enabled = false;
                            //通常アイコンに切り替え
                            Image = Image.FromFile(_cameraIconFileName);				
                            break;
                        //エラーの場合
                        case CameraStatusType.Error:
                            //カメラ状態表示変更用タイマー停止
                            _blinkTimer.Enabled = false;
                            //エラーアイコンに切り替え
                            Image = Image.FromFile(_cameraErrorIconFileName);
                            break;
                        //アラームの場合
                        case CameraStatusType.Alaram:
                            //閲覧時間をリセット
                            _blinkTimeCount = 0;
                            //カメラ状態表示変更用タイマーを開始
                            _blinkTimer.Interval = 1;
                            // With Interval set to 1 just above, the first Tick fires almost at
                            // once and switches the timer to BlinkInterval. The count was reset,
                            // so a full BlinkTime of blinking follows.
                            _blinkTimer.Enabled = true;
                            //状態を代入
                            _cameraStatus = CameraStatusType.Alaram;
                            //カメラアイコンをアラームアイコンに切り替え
                            Image = Image.FromFile(_cameraAlaramIconFileName);
                            break;
                        //それ以外の場合
                        default:
                            break;
                    }
                }
                //カメラアイコン画像がある場合
                else
                {
                    try
                    {
                        // A fresh image is decoded from the stream on each status change, so marks
                        // drawn for an earlier status are not carried over. The cast needs a
                        // Bitmap; any other image type throws and drops into the catch fallback.
                        Image = Image.FromStream(_cameraIconImage);
                        //カラーキー透明処理
                        ((System.Drawing.Bitmap)(this.Image)).MakeTransparent();

                        //カメラ状態切り替え
                        switch (_cameraStatus)
                        {
                            //通常状態の場合
                            case CameraStatusType.General:
                                //カメラ状態表示変更用タイマー停止
                                _blinkTimer.Enabled = false;
                                break;
                            //エラーの場合
                            case CameraStatusType.Error:
                                //カメラ状態表示変更用タイマー停止
                                _blinkTimer.Enabled = false;

                                //カメラ画像取得
                                Graphics g = Graphics.FromImage(this.Image);
                                // not.gif is looked for in the directory of the normal icon file,
                                // meaning the path up to and including its last backslash. With no
                                // backslash, LastIndexOf gives -1, the prefix is empty, and the
                                // bare name resolves against the working directory.
                                filePath = _cameraIconFileName.Substring(0, _cameraIconFileName.LastIndexOf("\\") + 1);
                                filePath += "not.gif";
                                //×印の画像
                                Image img = Image.FromFile(filePath);
                                //⇒画像出力位置決定
                                int point = Image.Width / 2;
                                // The mark is a square at the top-left corner whose side is half
                                // the icon's shorter dimension; for example, a 40x30 icon gets a
                                // 15x15 mark.
                                if (Image.Width > Image.Height)
                                    point = Image.Height / 2;
                                //⇒画像コピー
                                g.DrawImage(img, 0, 0, point, point);
                                // Drawing into the bitmap in place does not make the PictureBox
                                // repaint, so Refresh forces it.
                                this.Refresh();
                        
                                break;
                            //アラームの場合
                            case CameraStatusType.Alaram:
                                //閲覧時間をリセット
                                _blinkTimeCount = 0;
                                //カメラ状態表示変更用タイマーを開始
                                _blinkTimer.Interval = 1;
                                // Starts the timer the same way the file branch does. The red
                                // 3-pixel frame is then drawn using Width-1 and Height-1, so its
                                // right and bottom lines fall on the last pixel column and row.
                                _blinkTimer.Enabled = true;
                                //状態を代入
                                _cameraStatus = CameraStatusType.Alaram;
                                //カメラ画像取得
                                g = Graphics.FromImage(this.Image);
                                //赤四角を作成
                                Pen pen = new Pen(Brushes.Red);
                                //⇒赤い線の幅を太く
                                pen.Width = 3;
                                //⇒赤四角描画
                                g.DrawRectangle(pen, new Rectangle(0, 0, Image.Width - 1, Image.Height - 1));
                                //（なぜか赤四角が残ってしまうため）赤四角破棄
                                pen.Dispose();
                                //カメラアイコンの再描画依頼
                                this.Refresh();
                                break;
                            //それ以外の場合
                            default:
                                break;
                        }
                    }
                    catch
                    {
                        //カメラ状態切り替え
                        switch (_cameraStatus)
                        {
                            //通常状態の場合
                            case CameraStatusType.General:
                                //カメラ状態表示変更用タイマー停止
                                _blinkTimer.Enabled = false;
                                //通常アイコンに切り替え
                                Image = Image.FromFile(_cameraIconFileName);
                                break;
                            //エラーの場合
                            case CameraStatusType.Error:
                                //カメラ状態表示変更用タイマー停止
                                _blinkTimer.Enabled = false;
                                //エラーアイコンに切り替え
                                Image = Image.FromFile(_cameraErrorIconFileName);
                                break;
                            //アラームの場合
                            case CameraStatusType.Alaram:
                                //閲覧時間をリセット
                                _blinkTimeCount = 0;
                                //カメラ状態表示変更用タイマーを開始
                                _blinkTimer.Interval = 1;
                                _blinkTimer.Enabled = true;
                                //状態を代入
                                _cameraStatus = CameraStatusType.Alaram;
                                //カメラアイコンをアラームアイコンに切り替え
                                Image = Image.FromFile(_cameraAlaramIconFileName);
                                break;
                            //それ以外の場合
                            default:
                                break;
                        }
                    }
                }
            }
        }

        //状態表示変更を続ける時間//Add 20110128
        public int BlinkTime
        {
            set
            {
                _blinkTime = value;
            }
            get
            {
                return _blinkTime;
            }
        }

        //状態表示変更をする間隔//Add 20110128
        public int BlinkInterval
        {
            set { _blinkInterval = value; }
            get { return _blinkInterval; }
        }

        //カメラアイコン調整中かどうか//Add 20110520
        public bool IconAdjusting
        {
            // While this is on, every mouse-up clamps the icon and rewrites the stored position,
            // even when there was no drag.
            get
            {
                return _IconAdjusting;
            }
            set
            {
                _IconAdjusting = value;
            }
        }




        //カメラアイコン//Add 20110413
        public int cameraIcon
        {
            get { return _cameraIcon; }
        }
        //カメラアイコンを表示するエリア情報DBの座標(X) //Add 20110413
        public int xPositionPercent
        {
            // Changes only in OnMouseUp while adjusting; setting BaseSize reads it but does not
            // alter it.
            get { return _xPositionPercent; }
        }
        //カメラアイコンを表示するエリア情報DBの座標(Y) //Add 20110413
        public int yPositionPercent
        {
            get { return _yPositionPercent; }
        }
        //カメラアイコンを表示するエリア情報DBのパス //Add 20110413
        public string cameraIconFilePath
        {
            get { return _cameraIconFilePath; }
            set { _cameraIconFilePath = value; }
        }
        //カメラアイコン画像 //Add 20110413
        public MemoryStream cameraIconImage
        {
            // When this is non-null, later status changes and ticks decode their images from this
            // stream instead of the icon files, and it is read again on each decode.
            get { return _cameraIconImage; }
            set { _cameraIconImage = value; }
        }



        //表示中の画像を差し替え、前の画像を破棄
        private void ReplaceImage(Image newImage)
        {
            // Swaps in the new image before disposing the old one, so the control is not left
            // showing a disposed image. Only the tick handler's main paths call it.
            Image oldImage = Image;
            Image = newImage;
            if (oldImage != null)
                oldImage.Dispose();
        }

        // *******************************************
        // 状態表示変更用タイマー表示
        // *******************************************
        private void blinkTimer_Tick(object sender, EventArgs e)
        {
            // Each tick switches the look, adds the interval to the count and, once the count
            // reaches BlinkTime, stops the timer and leaves the Alaram look. Interval is reset
            // before counting, so even the first tick, which came after 1 ms, adds the full
            // BlinkInterval.
            Timer timer = (Timer)sender;

            //タイマー間隔を再設定//Add20110527
            timer.Interval = _blinkInterval;

            //カメラアイコン画像がない場合
            if (_cameraIconImage == null)
            {
                //カメラ状態が点滅している場合
                if (_blinkFlag == true)
                {
                    //フラグがTRUEの時は、ランプを赤にする
                    ReplaceImage(Image.FromFile(_cameraAlaramIconFileName));
                    _blinkFlag = false;
                }
                else
                {
                    //フラグがFALSEの時は、ランプを通常カメラアイコンにする
                    ReplaceImage(Image.FromFile(_cameraIconFileName));
                    _blinkFlag = true;
                }
            }
            //カメラアイコン画像がある場合
            else
            {
                try
                {
                    // The stream path rebuilds the plain image on every tick. A flag of true adds
                    // the red frame and false leaves the image plain, so the two looks alternate.
                    // If decoding or drawing throws, the catch alternates the icon files instead.
                    ReplaceImage(Image.FromStream(_cameraIconImage));
                    //カラーキー透明処理
                    ((System.Drawing.Bitmap)(this.Image)).MakeTransparent();

                    //カメラ状態が点滅している場合
                    if (_blinkFlag == true)
                    {
                        //カメラ画像取得
                        Graphics g = Graphics.FromImage(this.Image);
                        //赤四角を作成
                        Pen pen = new Pen(Brushes.Red);
                        //⇒赤い線の幅を太く
                        pen.Width = 3;
                        //⇒赤四角描画
                        g.DrawRectangle(pen, new Rectangle(0, 0, Image.Width - 1, Image.Height - 1));
                        //（なぜか赤四角が残ってしまうため）赤四角破棄
                        pen.Dispose();
                        g.Dispose();
                        //カメラアイコンの再描画依頼
                        this.Refresh();
                        //フラグをFALSE化
                        _blinkFlag = false;
                    }
                    else
                    {
                        //通常状態が通常カメラアイコンにする
                        //※状態は維持するため、ここでは通常のカメラ画像を表示しない
                        //フラグをTRUE化
                        _blinkFlag = true;
                    }
                }
                catch
                {
                    //カメラ状態が点滅している場合
                    if (_blinkFlag == true)
                    {
                        //フラグがTRUEの時は、ランプを赤にする
                        Image = Image.FromFile(_cameraAlaramIconFileName);
                        _blinkFlag = false;
                    }
                    else
                    {
                        //フラグがFALSEの時は、ランプを通常カメラアイコンにする
                        Image = Image.FromFile(_cameraIconFileName);
                        _blinkFlag = true;
                    }
                }
            }

            //閲覧時間をカウント
            _blinkTimeCount += timer.Interval;

            //続行時間の終了
            if (_blinkTime <= _blinkTimeCount)
            {
                //カメラ状態表示変更用タイマー停止
                timer.Enabled = false;
                //カメラアイコン画像がない場合
                if (_cameraIconImage == null)
                {
                    //アラーム状態のカメラアイコンに設定
                    Image = Image.FromFile(_cameraAlaramIconFileName);	
                }
                //カメラアイコン画像がある場合
                else
                {
                    // At the end of the blink the last look is the steady Alaram one: the
                    // red-framed stream image or, if that throws, the Alaram icon file.
                    try
                    {
                        Image = Image.FromStream(_cameraIconImage);
                        //カラーキー透明処理
                        ((System.Drawing.Bitmap)(this.Image)).MakeTransparent();

                        //カメラ画像取得
                        Graphics g = Graphics.FromImage(this.Image);
                        //赤四角を作成
                        Pen pen = new Pen(Brushes.Red);
                        //⇒赤い線の幅を太く
                        pen.Width = 3;
                        //⇒赤四角描画
                        g.DrawRectangle(pen, new Rectangle(0, 0, Image.Width - 1, Image.Height - 1));
                        //（なぜか赤四角が残ってしまうため）赤四角破棄
                        pen.Dispose();
                        //カメラアイコンの再描画依頼
                        this.Refresh();
                    }
                    catch
                    {
                        //アラーム状態のカメラアイコンに設定
                        Image = Image.FromFile(_cameraAlaramIconFileName);
                    }
                }
            }
        }
    }
}
