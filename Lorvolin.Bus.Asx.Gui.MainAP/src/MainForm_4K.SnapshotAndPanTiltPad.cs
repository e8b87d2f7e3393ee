/*
 * Handles the snapshot result used for PC masking adjustment, and hit-tests clicks on a pan/tilt
 * pad against a colour-coded hit map bitmap. The snapshot handler decodes the image, reloads the
 * camera's masking settings and NVR/camera names, and hands them to the rectangle edit control
 * before showing its panel. Pad clicks are classified by looking up the pixel colour of
 * _hitcheckBmp in a fixed table. The white area of that map is found once, cached in _circleRect,
 * and used to turn click points into offsets. Popup forms are pushed behind or pulled in front on
 * the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using System.Xml.XPath;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

using Timer = System.Windows.Forms.Timer;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// 起動画面（メインフォーム）のクラス。
    /// メニューバー、画面切り替えボタン、ステータス表示、リモート操作情報メッセージ表示を含んでいる
    /// </summary>
    public partial class MainForm_4K : Form
    {
        #region 操作機器、動作モードイベント

        /// <summary>
        /// PCマスキング調整用のスナップショット取得要求完了通知
        /// 
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">結果</param>
        public void GetSnapShotEventHandler(Object sender, GetSnapShotEventArgs e)
        {
            // If the result carries no image bytes, srcLive stays null and is passed on as null to
            // the edit control.
            Image srcLive = null;
            if (e.SnapShotResult.SpanShotImage != null)
            {
                // The stream is not disposed here, because Image.FromStream needs its stream to
                // stay open for as long as the image is used.
                MemoryStream memData = new MemoryStream(e.SnapShotResult.SpanShotImage);
                srcLive = Image.FromStream(memData);
            }

            //マスキング情報を再取得する
            List<PCMORSettingModel> pcMorSettingModelList = PCMORComponent.Instance.GetPcMorSettingModelList(e.SnapShotResult.CameraID);

            // The NVR ID is looked up from the camera ID, and its name is then looked up from that
            // NVR ID.
            int nvrID = this.GetEquipmentID(e.SnapShotResult.CameraID);
            string nvrName = this.GetEquipmentName(nvrID);
            string cameraName = this.GetCameraName(e.SnapShotResult.CameraID);

            _pcMorRectEditControl.SetImageInfo(srcLive, pcMorSettingModelList, nvrName, cameraName, e.SnapShotResult.CameraID);

            pnlPcMorRectEdit.Visible = true;
            pnlPcMorRectEdit.BringToFront();

            // Popups are sent to the back before the resize and brought back to the front after
            // it, so the relayout happens with them out of the way.
            ChangeRaiseNumberOfArea(_areaMode);
            popupMsgSendToBack();               //ポップアップを最背面にする
            liveMainFormIP_resize();
            popupMsgBringToFront();             //ポップアップを最前面にする
            // The area mode saved before rectangle editing began becomes the previous mode, after
            // the new layout has been applied.
            _prevAreaMode = _morRectEditPrevAreaMode;
        }

        #endregion

        #region PCマスキング調整

        /// <summary>
        /// (x,y)座標の色からパン・チルト値を確定する。
        /// </summary>
        /// <param name="x">x座標</param>
        /// <param name="y">y座標</param>
        /// <returns>パン・チルト値判定結果</returns>
        private PanTiltHitCheck CheckPanTiltHit(int x, int y)
        {
            try
            {
                int[] hitcheckColor = new int[] { 0xffff00, 0x800080, 0x00ff00, 0x008000, 0x00ffff, 0x008080, 0x0000ff, 0x000080, 0xff0000, 0x800000, 0x808080, 0x808000, 0xffffff };

                // GetPixel throws for coordinates outside the bitmap, so such clicks fall into the
                // catch and return NoHit.
                Color hitCheckColor = _hitcheckBmp.GetPixel(x, y);
                // Alpha is dropped, so only the 24-bit RGB value is compared with the table.
                int rgb = (hitCheckColor.R << 16) | (hitCheckColor.G << 8) | (hitCheckColor.B);
                int i = 0;
                for (i = 0; i < hitcheckColor.Length; ++i)
                {
                    if (rgb == hitcheckColor[i])
                    {
                        break;
                    }
                }
                PanTiltHitCheck hitResult = PanTiltHitCheck.NoHit;
                // A match at table index i maps to enum value i+1. For example, a match at index 0
                // gives (PanTiltHitCheck)1. This relies on the enum members being declared in
                // table order. Index 12, the 0xffffff entry, is the same colour that GetCircleRect
                // scans for.
                if (i < hitcheckColor.Length)
                {
                    hitResult = (PanTiltHitCheck)(i + 1);
                }
                return hitResult;
            }
            catch
            {
                return PanTiltHitCheck.NoHit;
            }
        }

        /// <summary>
        /// 指定した座標が円の領域内かどうか確認する
        /// </summary>
        /// <param name="hitCheck">指定した座標</param>
        /// <returns>true：円の領域内、false：円の領域でない</returns>
        private static bool IsInCircle(PanTiltHitCheck hitCheck)
        {
            if ((hitCheck == PanTiltHitCheck.CircleUp) ||
                (hitCheck == PanTiltHitCheck.CircleRight) ||
                (hitCheck == PanTiltHitCheck.CircleDown) ||
                (hitCheck == PanTiltHitCheck.CircleLeft) ||
                (hitCheck == PanTiltHitCheck.CircleRect))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 指定した座標が円の領域内かどうか確認する
        /// </summary>
        /// <param name="x">x座標</param>
        /// <param name="y">y座標</param>
        /// <returns>true：円の領域内、false：円の領域でない</returns>
        private bool IsInCircle(int x, int y)
        {
            PanTiltHitCheck hitCheck = CheckPanTiltHit(x, y);
            return IsInCircle(hitCheck);
        }

        /// <summary>
        /// パン・チルトをクリックした座標をパン・チルトの値に変換する
        /// </summary>
        /// <param name="x">x座標</param>
        /// <param name="y">y座標</param>
        /// <returns>変換した座標</returns>
        private Point ToPanTiltPosition(int x, int y)
        {
            // The result is relative to the top-left corner of the white area. For example, a
            // click at (30,25) with the area at (10,20) gives (20,5).
            Rectangle rect = this.GetCircleRect();
            return new Point(x - rect.Left, y - rect.Top);
        }

        /// <summary>
        /// 白色の領域を四角に見立て、その領域を返します。
        /// </summary>
        /// <returns>白色の領域に設定した四角</returns>
        private Rectangle GetCircleRect()
        {
            // The scan runs only while _circleRect is still Rectangle.Empty. Once a value is set,
            // every later call returns the cached rectangle.
            if (_circleRect == Rectangle.Empty)
            {
                bool init = true;
                Point pt1 = new Point();
                Point pt2 = new Point();
                // The outer loop runs x up to Width and the inner runs y up to Height, so every
                // pixel is visited whatever the hit map's shape.
                for (int x = 0; x < _hitcheckBmp.Width; ++x)
                {
                    for (int y = 0; y < _hitcheckBmp.Height; ++y)
                    {
                        Color hitCheckColor = _hitcheckBmp.GetPixel(x, y);
                        int rgb = (hitCheckColor.R << 16) | (hitCheckColor.G << 8) | (hitCheckColor.B);
                        if (rgb == 0xffffff)
                        {
                            // pt1 keeps the first white pixel met in x-major order, and pt2 ends
                            // at the last one. So pt1.X is the smallest and pt2.X the largest
                            // white column.
                            if (init)
                            {
                                pt1.X = x;
                                pt1.Y = y;
                                init = false;
                            }
                            pt2.X = x;
                            pt2.Y = y;
                        }
                    }
                }
                // The +1 makes the size inclusive. For example, with first (10,20) and last
                // (49,59), the result is (10,20,40,40). If no white pixel exists, the result is
                // (0,0,1,1), which is not Empty and is cached anyway.
                _circleRect = new Rectangle(pt1.X, pt1.Y, (1 + pt2.X - pt1.X), (1 + pt2.Y - pt1.Y));
            
            }
            return _circleRect;
        }
        #endregion

        #region その他

        #region popupMsgSendToBackメソッド


        /// <summary>
        /// ポップアップを背面に追加
        /// </summary>
        private void popupMsgSendToBack()
        {
            // Invoke re-enters this same method on the form's thread and waits for it to finish,
            // so the z-order changes below always run on the UI thread.
            if (this.InvokeRequired)
            {
                //委譲
                this.Invoke(new DelegatePopupMsgSendToBack(
                    popupMsgSendToBack));
            }
            else
            {
                // Each popup form is touched only if it exists; a null form is skipped.
                if (_alarmPopupMessageForm != null)
                {
                    //アラーム表示
                    _alarmPopupMessageForm.SendToBack();
                }
                if (_troublePopupMessageForm != null)
                {
                    //エラー表示
                    _troublePopupMessageForm.SendToBack();
                }
                if (_LicenceRegistPopupMessageForm != null)
                {
                    //ライセンス認証表示
                    _LicenceRegistPopupMessageForm.SendToBack();
                }
            }
        }

        #endregion

        #region popupMsgBringToFrontメソッド


        /// <summary>
        /// ポップアップを表示
        /// </summary>
        private void popupMsgBringToFront()
        {
            // The same UI-thread marshalling as popupMsgSendToBack is used here, with the order of
            // the popup forms reversed into the front.
            if (this.InvokeRequired)
            {
                //委譲
                this.Invoke(new DelegatePopupMsgSendToFront(
                    popupMsgBringToFront));
            }
            else
            {
                if (_alarmPopupMessageForm != null)
                {
                    //アラーム表示
                    _alarmPopupMessageForm.BringToFront();
                }
                if (_troublePopupMessageForm != null)
                {
                    //エラー表示
                    _troublePopupMessageForm.BringToFront();
                }
                if (_LicenceRegistPopupMessageForm != null)
                {
                    //ライセンス認証表示
                    _LicenceRegistPopupMessageForm.BringToFront();
                }
            }
        }

        #endregion


        #endregion

    }
}
