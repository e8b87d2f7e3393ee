/*
 * Shows one map as a movable icon on an area and holds its ID, name, icon file name and stored
 * position. The stored X and Y are the icon's top-left corner in ten-thousandths of the area size.
 * Setting BaseSize places the icon from them. While IconAdjusting is true, a left-drag moves it,
 * and mouse-up clamps it inside the parent and writes the position back. There is no centre
 * correction and no fixed reference size, so the corner simply scales with BaseSize, which must be
 * set before a drag ends.
 */
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using System.Drawing;

// *****************************************************************************
//・クラスの説明
//		マップアイコン画像クラス
//・クラスID			MapIconPicture
//・クラス名			MapIconPicture
//・応答・依頼の区別	-
//・送信側（クライアント側）		MainApフォーム起動直後のMainApServer.ReadMapListInfo
//								から使用する。
//・受信側（サーバー側）			-
//*****************************************************************************

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    internal class MapIconPicture : PictureBox
    {
        //マップID
        private int _mapID;
        //マップ名
        private string _mapName;
        //X座標
        private int _xPositionPercent;
        //Y座標
        private int _yPositionPercent;
        //マップのアイコンファイル名//Add20110517
        private string _mapIconFileName;


        //ベースとなる画像のサイズ//Add 20110422
        private Size _BaseSize;

        //マップアイコン調整中かどうか//Add 20110520
        private bool _IconAdjusting;
        //⇒マウスドラッグ中かどうか//Add 20110520
        private bool _Draggable;
        //⇒マウス移動イベント中のマウス座標（前の座標が必要なため）//Add 20110520
        private int mouseX;
        //⇒マウス移動イベント中のマウス座標（前の座標が必要なため）//Add 20110520
        private int mouseY;
        //定数
        //⇒座標の補正値：現在マップ画像の大きさが10000x10000であるため、10000倍して登録している//Add 20110520
        private const int CORRECTION_COORDINATE = 10000;



        public MapIconPicture(int mapID, string mapName, int xPositionPercent, int yPositionPercent,
                              string mapIconFileName)
        {
            //マップID設定
            _mapID = mapID;
            //マップ名設定
            _mapName = mapName;
            //X座標設定
            _xPositionPercent = xPositionPercent;
            //Y座標設定
            _yPositionPercent = yPositionPercent;
            //マップアイコンファイル設定
            _mapIconFileName = mapIconFileName;
        }

        //マップアイコンがクリックされたら//Add 20110520
        protected override void OnMouseDown(MouseEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Start, "MapIconPicture.OnMouseDown()");

            // Only a left press while adjusting starts a drag. The press point, relative to the
            // icon, is the grab offset that OnMouseMove keeps under the cursor.
            if (e.Button == MouseButtons.Left && _IconAdjusting)
            {
                //左クリックされたら、マウスの位置を記憶
                mouseX = e.X;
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
            APLog.Print("TRACE", APLog.LogLevel.Start, "MapIconPicture.OnMouseUp()");

            // Runs on any release while adjusting, dragged or not. The icon is first clamped to
            // lie inside the parent's size, then its corner is stored; for example, BaseSize width
            // 800 and Left 200 give 200*10000/800 = 2500.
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

                //X座標設定
                _xPositionPercent = (this.Left * CORRECTION_COORDINATE) / _BaseSize.Width;
                //Y座標設定
                _yPositionPercent = (this.Top * CORRECTION_COORDINATE) / _BaseSize.Height;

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
            APLog.Print("TRACE", APLog.LogLevel.Start, "MapIconPicture.OnMouseMove()");

            //ドラッグ中でなければ終了
            if (!_Draggable)
                return;
            //マウス移動位置だけアイコンを移動
            this.Left += e.X - mouseX;
            this.Top += e.Y - mouseY;

            //親のOnMouseMove()を呼び出し
            base.OnMouseMove(e);
        }



        //サイズ設定//Add 20110422
        public Size BaseSize
        {
            set
            {
                _BaseSize = value;

                try
                {
                    // Example: BaseSize 800x600 with stored values 2500 and 5000 places the icon
                    // at (200, 300). Any exception here is logged and swallowed, and the old
                    // Location stays.
                    this.Location = new Point(
                                                (_BaseSize.Width * _xPositionPercent) / CORRECTION_COORDINATE,
                                                (_BaseSize.Height * _yPositionPercent) / CORRECTION_COORDINATE);
                }
                catch
                {
                    APLog.Print("TRACE", APLog.LogLevel.Start, "CommonClass.MapIconPicture() BaseSize　エラー");
                }
            }
        }


        //マップID取得
        public int MapID
        {
            get { return _mapID; }
        }

        //マップ名取得
        public string MapName
        {
            get { return _mapName; }
        }

        //マップのアイコンファイル取得//Add 20110517
        public string MapIconFileName
        {
            get { return _mapIconFileName; }
        }

        //マップアイコン調整中かどうか//Add 20110520
        public bool IconAdjusting
        {

            get
            {

                return _IconAdjusting;

            }

            set
            {

                _IconAdjusting = value;

            }

        }




        //マップアイコンを表示するエリア情報DBの座標(X) //Add 20110413
        public int xPositionPercent
        {
            // Changes only in OnMouseUp while IconAdjusting is on.
            get { return _xPositionPercent; }
        }
        //マップアイコンを表示するエリア情報DBの座標(Y) //Add 20110413
        public int yPositionPercent
        {
            get { return _yPositionPercent; }
        }
    }
}
