/*
 * Opens the face registration window in one of two setups, chosen by the caller code btnNo. It
 * then refreshes the face view of m_frmFm if that form is still open. It also passes the before
 * and after images of visibility-enhancement events on to _ieForm.
 */
using Lorvolin.Bus.Asx.Logic;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Windows.Media;
using Control = System.Windows.Forms.Control;
using Keys = System.Windows.Forms.Keys;
using TabControl = System.Windows.Forms.TabControl;



using Lorvolin.Bus.Asx.FW.APLogLib;//ログ出力


namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public partial class MainForm_4K : System.Windows.Forms.Form
    {
        /// <summary>
        /// 顔確定登録画面起動処理
        /// </summary>
        /// <param name="imageSource">表示する画像</param>
        /// <param name="x">左上座標X</param>
        /// <param name="y">左上座標Y</param>
        /// <param name="h">高さ</param>
        /// <param name="w">幅</param>
        /// <param name="btnNo">起動元(0:顔uc、1:リスト詳細、2:パノラマ再生、3:リスト一覧)</param>
        /// <returns></returns>
        public bool UCRegistFaceImageCall(System.Windows.Media.ImageSource imageSource, 
            int x, int y, int h, int w, int btnNo)
        {
            // btnNo 0 gets the evaluation setup; every other value, including 1 to 3 or anything
            // else, takes the add-mode branch.
            if(btnNo == 0)
            {
                // An open window from an earlier call is closed before it is replaced.
                if(m_frmRfi != null)
                {
                    m_frmRfi.Close();
                    m_frmRfi = null;
                }
                m_frmRfi = new PersonRegist.UCRegistFaceImage();
                m_frmRfi.screenClass = 0;
                m_frmRfi.imgSrc = imageSource;
                // imgSrc is set before initializeWindow, while the face position is set
                // afterwards, just before Show.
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
                m_frmRfi = new PersonRegist.UCRegistFaceImage();
                m_frmRfi.screenClass = PersonRegist.UCRegistFaceImage.REGIST_CLASS.DISP_ADD;
                m_frmRfi.imgSrc = imageSource;
                m_frmRfi.bFaceSelectList = true;
                m_frmRfi.initializeWindow();
                // The window is centered on its owner; the btnNo 0 path keeps the default startup
                // location.
                m_frmRfi.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
                // サイズ及び座標の変更
                m_frmRfi.facePos_x = x;
                m_frmRfi.facePos_y = y;
                m_frmRfi.facePos_w = w;
                m_frmRfi.facePos_h = h;
                m_frmRfi.Show();
            }

            // This runs after either branch and is skipped when m_frmFm is null or already closed.
            if(m_frmFm != null && !m_frmFm.IsClose)
            {
                APLog.Print("MainForm", APLog.LogLevel.WARN, "UCRegistFaceImageCall() CautionFaceUpdate");
                m_frmFm.uc_Face.CautionFaceUpdate();//ローカルでの確定登録or削除
            }

            // The result is true on every path.
            return true;
        }

        public void VisibilityEnhancementEventHandler(object sender, Lorvolin.Bus.Asx.Logic.Equipments.VisibilityEnhancementEventArgs e)
        {
            // When no _ieForm exists, the images from the event are not used.
            if (_ieForm != null)
            {
                this._ieForm.SetImage(e.VisibilityEnhancementResult.BeforeImage, e.VisibilityEnhancementResult.AfterImage);
            }
        }
    }
}
