/*
 * Shows an image with a face rectangle in the face-registration window, in one of two modes picked
 * by the button number, then refreshes caution faces on the open face window. It also passes
 * visibility-enhancement before and after images to the image window. Both methods use window
 * fields shared with the rest of MainForm.
 */
namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    using Lorvolin.Bus.Asx.FW;
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.Logic.Equipments;
    using Lorvolin.Bus.Asx.Logic.Equipments.Common;
    using System;
    using System.Diagnostics;
    using System.Resources;
    using System.Timers;
    using System.Windows;
    using System.Windows.Forms;
    using System.Windows.Interop;
    using System.Windows.Media;
    using PersonRegist;

    public partial class MainForm : Form
    {
        #region UCRegistFaceImageCall
        /// <summary>
        /// 指定画像を顔画像登録画面に表示
        /// </summary>
        /// <remarks>基幹の利用者情報（信頼画像）として登録できる。</remarks>
        public Boolean UCRegistFaceImageCall(System.Windows.Media.ImageSource imageSource, int x, int y, int w, int h, int btnNo)
        {
            // A btnNo of 0 opens the registration mode with evaluation on; any other value opens
            // the add mode with a face selection list.
            if (btnNo == 0)
            {
                // Closes and clears an earlier registration window before a new one takes the
                // field.
                if (m_frmRfi != null)
                {
                    m_frmRfi.Close();
                    m_frmRfi = null;
                }
                // 画面クラスを設定
                m_frmRfi = new UCRegistFaceImage();
                m_frmRfi.screenClass = 0;

                // 画像, 顔座標, 評価実行フラグを設定して、画面を表示
                m_frmRfi.imgSrc = imageSource;
                // Here the image is set before initializeWindow, while evaluation and face
                // position are set after it.
                m_frmRfi.initializeWindow();
                m_frmRfi.evaluation = true;
                m_frmRfi.facePos_x = x;
                m_frmRfi.facePos_y = y;
                m_frmRfi.facePos_w = w;
                m_frmRfi.facePos_h = h;

                m_frmRfi.Show();
            }
            else
            {
                // 画面クラス (3:マルチ照合画面) を設定
                m_frmRfi = new UCRegistFaceImage();
                m_frmRfi.screenClass = UCRegistFaceImage.REGIST_CLASS.DISP_ADD;

                // 画像, 顔選択リスト使用フラグを設定して、画面を表示
                m_frmRfi.imgSrc = imageSource;
                // In this mode the face selection list flag is set before initializeWindow runs.
                m_frmRfi.bFaceSelectList = true;
                m_frmRfi.initializeWindow();
                m_frmRfi.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
                m_frmRfi.facePos_x = x;
                m_frmRfi.facePos_y = y;
                m_frmRfi.facePos_w = w;
                m_frmRfi.facePos_h = h;

                m_frmRfi.Show();
            }
            // 注意顔を更新する。
            if (m_frmFm != null)
            {
                // Caution faces are refreshed only when the face window exists and is not marked
                // closed.
                if (m_frmFm.IsClose != true)
                {
                    APLog.Print("MainForm", APLog.LogLevel.Debug, "UCRegistFaceImageCall() CautionFaceUpdate");
                    m_frmFm.uc_Face.CautionFaceUpdate();
                }
            }
            // The result is true on every path through this method.
            return true;
        }
        #endregion


		/// <summary>
		/// 見やすさ強調結果イベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        public void VisibilityEnhancementEventHandler(object sender, VisibilityEnhancementEventArgs e)
		{
			// With no image window, the enhancement result is dropped.
			if (_ieForm != null){
				_ieForm.SetImage(e.VisibilityEnhancementResult.BeforeImage, e.VisibilityEnhancementResult.AfterImage);
			}
		}
    }    
}
