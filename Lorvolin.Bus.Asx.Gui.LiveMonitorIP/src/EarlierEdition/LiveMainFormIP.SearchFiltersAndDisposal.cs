/*
 * Handles context-menu actions on a live monitor form. Three filter-setting handlers store a
 * menu-select code on the image area and replay the face-image-select handler. A toggle switches
 * the display of cropping rectangles. Other handlers find a main window by its title and post
 * window messages to it through the shared _hWnd field. The PC-MOR handler starts an edit session,
 * waits, captures the decoded image, notifies the main window, clears the crop, and forwards the
 * image as a snapshot.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.MainAP;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    public partial class LiveMainFormIP : Form
    {
        #region //獲得したアドバンス絞込み品証の設定
        /// <summary>
        /// 顔検索ポップアップメニュー：設定1 Click
        /// </summary>
        /// <remarks>
        /// LiveMainFormIP.cmnFaceSearchSetFilter1_Click()
        /// </remarks>
        private void cmnFaceSearchSetFilter1_Click(object sender, EventArgs e)
        {
            APLog.Print("LiveMainFormIP", APLog.LogLevel.INFO, "★★★cmnFaceSearchSetFilter1_Click()");
            // Only the first loop pass runs cmnFaceImageSelect_Click with code 4. The value is
            // reset to 0 inside the loop, so the second pass runs with 0 and the property is left
            // at 0.
            this.uiaImageArea.ParticularPersonMenuSelect = 4;

            //ImageBoxのImageがnullになる対応
            for (int i = 0; i < 2; i++) {
                //クロップ有無による画像切り替え
                this.cmnFaceImageSelect_Click(null, null);
                //壁紙化
                this.uiaImageArea.ParticularPersonMenuSelect = 0;	// 戻す

            }


        }
        /// <summary>
        /// 顔検索ポップアップメニュー：設定2 Click
        /// </summary>
        /// <remarks>
        /// LiveMainFormIP.cmnFaceSearchSetFilter2_Click()
        /// </remarks>
        private void cmnFaceSearchSetFilter2_Click(object sender, EventArgs e)
        {
            APLog.Print("LiveMainFormIP", APLog.LogLevel.INFO, "★★★cmnFaceSearchSetFilter2_Click()");
            // Same two-pass sequence as setting 1, with code 5 for the first pass only.
            this.uiaImageArea.ParticularPersonMenuSelect = 5;

            //ImageBoxのImageがnullになる対応
            for (int i = 0; i < 2; i++)
            {
                //クロップ有無による画像切り替え
                this.cmnFaceImageSelect_Click(null, null);

                //壁紙化
                this.uiaImageArea.ParticularPersonMenuSelect = 0;	// 戻す

            }

        }
        /// <summary>
        /// 警報検索ポップアップメニュー：設定 Click
        /// </summary>
        /// <remarks>
        /// LiveMainFormIP.cmnAlarmSearchSetFilter_Click()
        /// </remarks>
        private void cmnAlarmSearchSetFilter_Click(object sender, EventArgs e)
        {
            APLog.Print("LiveMainFormIP", APLog.LogLevel.INFO, "★★★cmnAlarmSearchSetFilter()");
            // Same two-pass sequence, with code 6 for the first pass only.
            this.uiaImageArea.ParticularPersonMenuSelect = 6;

            //ImageBoxのImageがnullになる対応
            for (int i = 0; i < 2; i++)
            {
                //クロップ有無による画像切り替え
                this.cmnFaceImageSelect_Click(null, null);

                //壁紙化
                this.uiaImageArea.ParticularPersonMenuSelect = 0;	// 戻す

            }

        }
        #endregion

        private void cmnCroppingRectDisplayMode_CheckedChanged(object sender, EventArgs e)
        {
            // Convert.ToInt32 turns the checked state into 1 and the unchecked state into 0.
            int visible = Convert.ToInt32(cmnCroppingRectDisplayMode.Checked);
            this.uiaImageArea.ChangeCroppingRectDisplayMode(visible);
        }

        /// <summary>
        /// 選択中のクロップ領域ポップアップメニューを前面に持ってくる。
        /// </summary>
        private void SetPopupBringToFront()
        {
            // Only monitor indexes 10 and 11 send the message; any other index does nothing.
            if (_LiveMonitorIdx == 10 || _LiveMonitorIdx == 11)
            {
                // The window is located by title alone, and the result overwrites the _hWnd field,
                // which SendMorRectEditPrevAreaMode also writes.
                _hWnd = FindWindow(null, _mainFromName);

                if (_hWnd == 0) return;

                // The message carries _LiveMonitorIPIdx as wParam and the selected position as
                // lParam.
                _sendMessage(new IntPtr(_hWnd), WM_MAIN_C_CROPPING_AREA_CLICK, _LiveMonitorIPIdx,  new IntPtr(uiaImageArea.SelectPositon));
            }
        }

        /// <summary>
        /// PC-MOR矩形編集モードを開始する
        /// </summary>
        /// <remarks>
        /// #001「ISでのHD2K対応」
        /// </remarks>
        private void cmnPcMorRectEdit_Click(object sender, System.EventArgs e)
        {
            IVideoActiveX videoActiveX = null;
            // videoActiveX may come back null. In that case the PC-MOR start is skipped, but the
            // sleep, capture, notify, clear and snapshot steps still run.
            this.uiaImageArea.CheckCroppingAreaEnable(this.uiaImageArea.SelectPositon, out videoActiveX);

            if (videoActiveX != null && videoActiveX.PcMorEnable)
            {
                PCMORComponent.Instance.StartPCMOR(videoActiveX,
                                                   videoActiveX.CameraId, false, this.uiaImageArea.ImageCount);
                // PC-MOR今のみ
                if (videoActiveX.DistortionCorrectionEnable)
                {
                    // The fish-eye decode flag mirrors DistortionCorrectionEnable, using 1 for
                    // true and 0 for false.
                    videoActiveX.FishEyeDecodeEnabled = 1;
                }
                else
                {
                    videoActiveX.FishEyeDecodeEnabled = 0;
                }

            }

            // スリープして、クロップ領域の静止画を取る
            System.Threading.Thread.Sleep(PCMORComponent.Instance.PC_MOR_GET_IMAGE_WAIT_TIME);

            // The image and camera id are read before the notification and the crop clear, so the
            // snapshot sent last uses values taken while the selection was still in place.
            VideoImage videoImage = this.uiaImageArea.GetVideoDecodeImage(this.uiaImageArea.SelectPositon);
            int cameraId = this.uiaImageArea.SelectAreaInfo.cameraID;

            // PC-MOR矩形編集モード通知
            SendMorRectEditPrevAreaMode();

            // クロップ解除
            this.cmnClear_Click(null, null);

            // クロップ領域の静止画をスナップショットタブに転送する
            this.uiaImageArea.SendSnapShot(videoImage, cameraId);
        }
        /// <summary>
        /// PC-MOR矩形編集モード通知を送る
        /// </summary>
        private void SendMorRectEditPrevAreaMode()
        {
            _hWnd = FindWindow(null, _mainFromName);

            // If no window has that title, FindWindow returns 0 and no notification is sent.
            if (_hWnd == 0) return;

            int eventType = 0;

            // The event type is always 0 here, and lParam is unused.
            _sendMessage(new IntPtr(_hWnd), WM_MAIN_C_MOR_RECT_EDIT_PREV_AREA_MODE, eventType, System.IntPtr.Zero);
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only on an explicit Dispose call, and only if they
            // exist; the base class is always called.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
