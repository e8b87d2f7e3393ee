namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    using mainApRemoteObj.MainApRemoteManager;
    using Lorvolin.Bus.Asx.AsDB.Common.Parts.Connector;
    using Lorvolin.Bus.Asx.CALRIVEX.control.GUI.DateTimeControl;
    using Lorvolin.Bus.Asx.CALRIVEX.control.GUI.FMPanel.FaceMatching.UserControls;
    using Lorvolin.Bus.Asx.CALRIVEX.control.GUI.FMPanel.Genetec;
    using Lorvolin.Bus.Asx.CALRIVEX.control.GUI.FMPanel.ImageWindowControl;
    using Lorvolin.Bus.Asx.CALRIVEX.control.GUI.FMPanel.SearchCondFMControl.Utility;
    using Lorvolin.Bus.Asx.CALRIVEX.control.GUI.MainWindow;
    using Lorvolin.Bus.Asx.CALRIVEX.io.Connect.PA;
    using Lorvolin.Bus.Asx.CALRIVEX.io.Connect.PA.RemoteObject;
	using Lorvolin.Bus.Asx.AsDB.Common.Parts.RealHunterLightDataSetTableAdapters;
	using Lorvolin.Bus.Asx.AsDB.Common.Parts.TableAdapters;
    using Lorvolin.Bus.Asx.AsDB.Player.Connection;
    using Lorvolin.Bus.Asx.Calrivex.Web;
    using Lorvolin.Bus.Asx.Cu950.Connector;
    using Lorvolin.Bus.Asx.DataModel;
    using Lorvolin.Bus.Asx.Equipments;
    using Lorvolin.Bus.Asx.Equipments.Common;
    using Lorvolin.Bus.Asx.Event.Monitor;
    using Lorvolin.Bus.Asx.Event.UserControls;
    using Lorvolin.Bus.Asx.FW;
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.EventController;
    using Lorvolin.Bus.Asx.FW.MessageWindow;
    using Lorvolin.Bus.Asx.FW.MessageWindow.Interface;
    using Lorvolin.Bus.Asx.GUI;
    using Lorvolin.Bus.Asx.GUI.AccountMgr.AccountWindow;
    using Lorvolin.Bus.Asx.GUI.AccountMgr.MessageConfirmWindow;
    using Lorvolin.Bus.Asx.GUI.AccountMgr.SessionAbortWindow;
    using Lorvolin.Bus.Asx.GUI.FMPanel.VideoPlayPanel;
    using Lorvolin.Bus.Asx.GUI.ImportExport.Export;
    using Lorvolin.Bus.Asx.GUI.Main;
    using Lorvolin.Bus.Asx.GUI.Main.GUIConnectControl;
    using Lorvolin.Bus.Asx.GUI.Main.MenuControl;
    using Lorvolin.Bus.Asx.GUI.ReportManage.UserControls;
    using Lorvolin.Bus.Asx.GUI.Setting.BlackSetting;
    using Lorvolin.Bus.Asx.GUI.Setting.FaceMatchingGroupSetting;
    using Lorvolin.Bus.Asx.GUI.Setting.FaceMatchingSetting;
    using Lorvolin.Bus.Asx.GUI.Setting.FirstLogin;
    using Lorvolin.Bus.Asx.GUI.Setting.Ftp;
    using Lorvolin.Bus.Asx.GUI.Setting.GroupSetting;
    using Lorvolin.Bus.Asx.GUI.Setting.HighSpeedPlayback;
    using Lorvolin.Bus.Asx.GUI.Setting.MessageDestinationSetting;
    using Lorvolin.Bus.Asx.GUI.Setting.MessageTemplate;
    using Lorvolin.Bus.Asx.GUI.Setting.ModeSetting;
    using Lorvolin.Bus.Asx.GUI.Setting.Operationlog;
    using Lorvolin.Bus.Asx.GUI.Setting.Password;
    using Lorvolin.Bus.Asx.GUI.Setting.PointMapRegist;
    using Lorvolin.Bus.Asx.GUI.Setting.PointMapShow;
    using Lorvolin.Bus.Asx.GUI.Setting.PointMapShow.Utility;
    using Lorvolin.Bus.Asx.GUI.Setting.WebAccess;
    using Lorvolin.Bus.Asx.GUI.UserControls;
    using Lorvolin.Bus.Asx.GUI.WindowList;
    using Lorvolin.Bus.Asx.Logic.Equipments;
    using Lorvolin.Bus.Asx.Logic.Equipments.Common;
    using Lorvolin.Bus.Asx.Logic.MessageType;
    using Lorvolin.Bus.Asx.Logic.ScreenMgr;
    using Lorvolin.Bus.Asx.Logic.ServiceRemoteManager;
    using Lorvolin.Bus.Asx.Logic.Settings;
    using Lorvolin.Bus.Asx.Logic.VersionManager;
    using Lorvolin.Bus.Asx.Main;
    using Lorvolin.Bus.Asx.Main.Function;
    using Lorvolin.Bus.Asx.NetworkMic.Connector;
    using Lorvolin.Bus.Asx.POS.dd;
    using Lorvolin.Bus.Asx.RemoteObject.Usr;
    using Lorvolin.Bus.Asx.Setting;
    using Lorvolin.Bus.Asx.Setting.Utility;
    using Lorvolin.Bus.Asx.Utility;
	using DLL;
    using System;
    using System.Diagnostics;
    using System.Resources;
    using System.Timers;
    using System.Windows;
    using System.Windows.Forms;
    using System.Windows.Interop;
    using System.Windows.Media;

    public partial class MainForm : Form
    {
        #region UCRegistFaceImageCall
        /// <summary>
        /// 指定画像を顔画像登録画面に表示
        /// </summary>
        /// <remarks>基幹の利用者情報（信頼画像）として登録できる。</remarks>
        public Boolean UCRegistFaceImageCall(System.Windows.Media.ImageSource imageSource, int x, int y, int w, int h, int btnNo)
        {
            // A zero button number opens the window as screen class 0 with face evaluation on; any
            // other value opens it as screen class 3 with the face selection list.
            if (btnNo == 0)
            {
                // Any window still open from an earlier call is closed and released first, so this
                // branch leaves only one registration window behind.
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
                // The image is assigned before initializeWindow so it is in place when the window
                // initializes; the evaluation flag and face position are set only afterwards.
                m_frmRfi.initializeWindow();
                m_frmRfi.evaluation = true;
                // The face rectangle is passed through as given: x and y for position, w and h for
                // size.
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
                m_frmRfi.screenClass = 3;

                // 画像, 顔選択リスト使用フラグを設定して、画面を表示
                m_frmRfi.imgSrc = imageSource;
                // The face selection list flag is set before initializeWindow, unlike the
                // evaluation flag in the other branch, so it is already set when the window
                // initializes.
                m_frmRfi.bFaceSelectList = true;
                m_frmRfi.initializeWindow();
                // The window opens centered on its owner; the other branch keeps the default start
                // position.
                m_frmRfi.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
                m_frmRfi.facePos_x = x;
                m_frmRfi.facePos_y = y;
                m_frmRfi.facePos_w = w;
                m_frmRfi.facePos_h = h;

                // Show is modeless, so this method returns while the registration window stays
                // open.
                m_frmRfi.Show();
            }
            // 注意顔を更新する。
            if (m_frmFm != null)
            {
                // The caution faces are refreshed only while the face-matching view is open; a
                // view that reports itself closed is skipped.
                if (m_frmFm.IsClose != true)
                {
                    APLog.Print("MainForm", APLog.LogLevel.Debug, "UCRegistFaceImageCall() CautionFaceUpdate");
                    // This runs right after the window is shown, not after registration finishes,
                    // so it reflects state at the time of the call.
                    m_frmFm.uc_Face.CautionFaceUpdate();
                }
            }
            // Every path returns true; callers cannot tell the two branches apart from the result.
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
			// With no image-enhancement window open, the before and after images are dropped
			// without being shown.
			if (_ieForm != null){
				_ieForm.SetImage(e.VisibilityEnhancementResult.BeforeImage, e.VisibilityEnhancementResult.AfterImage);
			}
		}
    }    
}
