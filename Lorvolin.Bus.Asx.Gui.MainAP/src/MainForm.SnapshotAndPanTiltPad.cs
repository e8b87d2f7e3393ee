/*
 * Handles a finished snapshot by decoding its image bytes, gathering that camera's PC-MOR settings
 * and names, and showing the rectangle edit panel with them. The popup message forms are pushed
 * behind before the form re-lays out and raised again afterwards. The pan-tilt pad is hit-tested
 * by reading a pixel colour from _hitcheckBmp and matching it against a colour table. The circle's
 * bounds are found from the white pixels in that bitmap and cached in _circleRect. The popup
 * ordering methods marshal onto the UI thread before touching the forms.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using St = System.Threading;
using Rt = System.Runtime.Remoting;

using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// ●メインウィンドウクラス
    /// </summary>
    public partial class MainForm : Form
    {
        #region PC-MOR実行ボタン

        /// <summary>
        /// スナップショット取得通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void GetSnapShotEventHandler(object sender, Lorvolin.Bus.Asx.Logic.Equipments.GetSnapShotEventArgs e)
        {
            // Stays null when the result carries no image bytes, and SetImageInfo then receives
            // null.
            Image snapShot = null;
            if (e.SnapShotResult.SpanShotImage != null)
            {
                // The stream must stay open while the Image is in use, because a GDI+ image built
                // from a stream keeps reading from it.
                System.IO.MemoryStream ms = new System.IO.MemoryStream(e.SnapShotResult.SpanShotImage);
                snapShot = Image.FromStream(ms);
            }
            //PC-MOR矩形編集画面をスナップショット、PCMOR矩形情報等 データをセットしてから、画面表示
            List<PCMORSettingModel> pcmorModel = PCMORComponent.Instance.GetPcMorSettingModelList(e.SnapShotResult.CameraID);
            // The camera ID is first mapped to its equipment ID, and the equipment name is looked
            // up from that.
            int equipmentID = GetEquipmentID(e.SnapShotResult.CameraID);
            string equipmentName = GetEquipmentName(equipmentID);
            string cameraName = GetCameraName(e.SnapShotResult.CameraID);

            _pcMorRectEditControl.SetImageInfo(snapShot, pcmorModel, equipmentName, cameraName, e.SnapShotResult.CameraID);
            pnlPcMorRectEdit.Visible = true;
            pnlPcMorRectEdit.BringToFront();
            ChangeRaiseNumberOfArea(_areaMode);

            // The popup forms are sent back before the resize and brought to the front after it,
            // so the layout change happens between the two calls.
            popupMsgSendToBack();

            liveMainFormIP_resize();

            popupMsgBringToFront();
            // Restores the area mode that was saved in _morRectEditPrevAreaMode.
            _prevAreaMode = _morRectEditPrevAreaMode;
        }
        #endregion

        #region PTZ

        /// <summary>
        /// PTZヒット判定
        /// </summary>
        /// <param name="x">PTZ 左上原点からのx座標(px)</param>
        /// <param name="y">PTZ 左上原点からのy座標(px)</param>
        /// <returns>ヒット情報</returns>
        private PanTiltHitCheck CheckPanTiltHit(int x, int y)
        {
            try
            {
                ///  PTZイメージヒット判定
                int[] hitRGB = new int[]
                {
                    0xFFFF00, // yellow
                    0x800080, // purple
                    0x00FF00, // lime
                    0x008000, // green
                    0x00FFFF, // aqua
                    0x008080, // teal
                    0x0000FF, // blue
                    0x000080, // navy
                    0xFF0000, // red
                    0x800000, // maroon
                    0x808080, // gray
                    0x808000, // olive
                    0xFFFFFF, // white
                };

                // GetPixel throws when x or y is outside the bitmap, and the catch below turns
                // that into NoHit.
                Color hitColor = _hitcheckBmp.GetPixel(x, y);
                // Packs the colour into 0xRRGGBB with alpha ignored; for example, a pixel of (255,
                // 0, 0) gives 0xFF0000.
                int hitRGBvalue = (hitColor.R << 16) + (hitColor.G << 8) + hitColor.B;
                int i = 0;
                // Leaves i at the first matching index, or at hitRGB.Length when no colour
                // matches.
                for (i = 0; i < hitRGB.Length; ++i)
                {
                    if (hitRGBvalue == hitRGB[i])
                    {
                        break;
                    }
                }

                PanTiltHitCheck hitNum = PanTiltHitCheck.NoHit;
                if (i < hitRGB.Length)
                {
                    // The enum value is the table index plus one, so the table order must follow
                    // the enum order; for example, red at index 8 gives value 9 and white at index
                    // 12 gives value 13.
                    hitNum = (PanTiltHitCheck)(i + 1);
                }
                return hitNum;
            }
            catch
            {
                // Any failure during the lookup, including an out-of-range coordinate, is reported
                // as no hit.
                return PanTiltHitCheck.NoHit;
            }
        }

        /// <summary>
        /// サークルヒット判定
        /// </summary>
        /// <param name="x">PTZ 左上原点からのx座標(px)</param>
        /// <param name="y">PTZ 左上原点からのy座標(px)</param>
        /// <returns>サークルヒット有無</returns>
        private bool IsInCircle(int x, int y)
        {
            PanTiltHitCheck hitNum = CheckPanTiltHit(x, y);
            return IsInCircle(hitNum);
        }

        /// <summary>
        /// PTZヒット判定がサークルと判定する
        /// </summary>
        /// <param name="hitCheck">PTZヒット判定情報</param>
        /// <returns>サークルヒット判定</returns>
        private static bool IsInCircle(PanTiltHitCheck hitCheck)
        {
            // Only these five regions count as being on the circle.
            if (hitCheck == PanTiltHitCheck.CircleUp ||
                hitCheck == PanTiltHitCheck.CircleRight ||
                hitCheck == PanTiltHitCheck.CircleDown ||
                hitCheck == PanTiltHitCheck.CircleLeft ||
                hitCheck == PanTiltHitCheck.CircleRect)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// お絵かきイメージへの変換
        /// </summary>
        /// <param name="x">PTZ 左上原点からのx座標(px)</param>
        /// <param name="y">PTZ 左上原点からのy座標(px)</param>
        /// <returns>中心統原点における 座標(px)</returns>
        private Point ToPanTiltPosition(int x, int y)
        {
            Rectangle circleRect = GetCircleRect();
            // Shifts the point so it is relative to the circle rectangle's top-left; for example,
            // a circle at (20, 30) and a point (25, 40) give (5, 10).
            return new Point(x - (circleRect.Left), y - (circleRect.Top));
        }

        /// <summary>
        /// サークル矩形取得
        /// </summary>
        /// <returns></returns>
        private Rectangle GetCircleRect()
        {
            // Rectangle.Empty marks "not yet computed", so the full bitmap scan runs only until a
            // rectangle has been stored.
            if (_circleRect == Rectangle.Empty)
            {
                bool flag1st = true;
                Point circleMaxSize = new Point();
                Point circleMinSize = new Point();
                // tate walks the x columns from left to right, and within each column yoko walks y
                // from top to bottom.
                for (int tate = 0; tate < _hitcheckBmp.Width; ++tate)
                {
                    for (int yoko = 0; yoko < _hitcheckBmp.Height; ++yoko)
                    {
                        Color hitColor = _hitcheckBmp.GetPixel(tate, yoko);
                        if (((hitColor.R << 16) + (hitColor.G << 8) + hitColor.B) == 0xFFFFFF)
                        {
                            // The first white pixel found sets the minimum, and every later white
                            // pixel overwrites the maximum. Min.Y is therefore the top of the
                            // leftmost white column, and Max.Y is the bottom of the rightmost one.
                            if (flag1st)
                            {
                                circleMinSize.X = tate;
                                circleMinSize.Y = yoko;
                                flag1st = false;
                            }

                            circleMaxSize.X = tate;
                            circleMaxSize.Y = yoko;
                        }
                    }
                }
                // The +1 makes the bounds inclusive; for example, a minimum x of 10 and a maximum
                // x of 109 give a width of 100. With no white pixels the result is (0, 0, 1, 1),
                // which is not Empty and stays cached.
                _circleRect = new Rectangle(circleMinSize.X, circleMinSize.Y, 1 + circleMaxSize.X - circleMinSize.X, 1 + circleMaxSize.Y - circleMinSize.Y);
            }
            return _circleRect;
        }
        #endregion

        #region ポップアップメッセージ(EsMessage)とオーバーレイ制御の競合メソッド
        /// <summary>
        /// デリゲート-背面への配置（メッセージ）
        /// </summary>
        private void popupMsgSendToBack()
        {
            //MainFormスレッドと同一スレッドで実行します。
            if (this.InvokeRequired)
            {
                // Invoke runs this same method synchronously on the UI thread, and the return
                // stops the calling thread from running the body as well.
                this.Invoke(new DelegatePopupMsgSendToBack(popupMsgSendToBack));
                return;
            }

            // Each popup form is optional, and a null one is skipped.
            if (_alarmPopupMessageForm != null)
            {
                _alarmPopupMessageForm.SendToBack();
            }
            if (_troublePopupMessageForm != null)
            {
                _troublePopupMessageForm.SendToBack();
            }
            if (_LicenceRegistPopupMessageForm != null)
            {
                _LicenceRegistPopupMessageForm.SendToBack();
            }
        }

        /// <summary>
        /// 先頭への配置（メッセージ）
        /// </summary>
        private void popupMsgBringToFront()
        {
            //MainFormスレッドと同一スレッドで実行します。
            if (this.InvokeRequired)
            {
                // This marshals to the UI thread the same way popupMsgSendToBack does, and it
                // raises the same three forms in the same order.
                this.Invoke(new DelegatePopupMsgSendToFront(popupMsgBringToFront));
                return;
            }

            if (_alarmPopupMessageForm != null)
            {
                _alarmPopupMessageForm.BringToFront();
            }
            if (_troublePopupMessageForm != null)
            {
                _troublePopupMessageForm.BringToFront();
            }
            if (_LicenceRegistPopupMessageForm != null)
            {
                _LicenceRegistPopupMessageForm.BringToFront();
            }
        }
        #endregion
    }
}
