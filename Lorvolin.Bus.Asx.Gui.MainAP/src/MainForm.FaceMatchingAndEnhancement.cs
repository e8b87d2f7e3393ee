/*
 * Connects the main form to the face-matching panel and to the visibility-enhancement windows.
 * XMLServerSetup builds m_lstEntities from the server data manager, and FM_InitialSetup later
 * passes that list to the panel together with the language, date and time settings. When the panel
 * asks for playback, FaceMatchingForm_VideoControl finds the camera and plays it on the main or
 * full-screen display, and AutoFSMonitorShow passes incoming alarms to the panel. The enhancement
 * selection window and the enhancement window reopen each other when they close. Enhancement
 * settings are sent as comma-separated messages, either through allIP_SendMessageString or to the
 * full-screen form.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using System.Diagnostics;
using System.Media;
using System.Globalization;
using System.Xml.Serialization;
using System.Windows.Interop;
using CALRIVEX.control.GUI.FMPanel.FaceMatching;
using CALRIVEX.control.GUI.FMPanel.FaceMatching.Server;
using PersonRegist;
using Camera = CALRIVEX.control.GUI.FMPanel.Genetec.Sdk.Entities.Camera;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
	/// <summary>
	///  メインフォーム
	/// </summary>
	public partial class MainForm : Form
	{
        /// <summary>
        /// Rebuilds m_lstEntities from scratch. For each server it adds one FMUnit followed by that
        /// server's Camera entries, so the list reads unit, its cameras, next unit, its cameras.
        /// FM_InitialSetup hands this list to the panel, so it needs to be filled first.
        /// </summary>
        private void XMLServerSetup()
        {
            APLog.Print("MainForm", APLog.LogLevel.Debug, "XMLServerSetup()");

            // Genetec情報登録
            m_lstEntities.Clear();
            foreach (FMServerDataManager.FMSERVER_INFO_INTERFACE fmServer in FMServerDataManager.Instance.GetFMServerInfo())
            {
                //グローバル静的クラスにASM200情報をセット
                XmlConfig.Clear();
                XmlConfig.ASM200_Protocol = fmServer.Protocol;
                XmlConfig.ASM200_SessionID = fmServer.GetSessionID;
                XmlConfig.ASM200_ParamInfo = fmServer.GetParam;
                XmlConfig.ASM200_CameraInfo = fmServer.GetCamera;
                XmlConfig.ASM200_Agent = fmServer.Agent;

                XmlConfig.ASM200_Timeout = fmServer.Timeout.ToString();

                //装置情報
                FMUnit FMUnit = new FMUnit();
                // The equipment ID is left-padded with zeros to 32 digits and parsed as a Guid, so
                // ID 123 gives 00000000-0000-0000-0000-000000000123. ID text longer than 32
                // characters, or one with a minus sign, makes the Guid constructor throw
                // FormatException, which this method does not catch.
                FMUnit.Guid = new System.Guid(fmServer.EquipmentID.ToString().PadLeft(32, '0'));	// 装置IDをギネス型に変更
                FMUnit.IPAddr = fmServer.IPAddress;
                FMUnit.Port = fmServer.Port.ToString();
                FMUnit.Name = fmServer.FMServerName;
                FMUnit.Description = "";
                FMUnit.LogicalId = fmServer.EquipmentID;
                FMUnit.KnowWhoServerName = fmServer.KnowWhoServerName;
                m_lstEntities.Add(FMUnit);

                // SetCheckKey receives each server's IP address in turn, once per server.
                JsonUtil.SetCheckKey(fmServer.IPAddress);

                //カメラ情報
                Collection<FMServerDataManager.FMSERVER_CAM_INFO_INTERFACE> cam_list
                    = FMServerDataManager.Instance.GetFMServerCameraInfo(fmServer.EquipmentID);
                foreach (FMServerDataManager.FMSERVER_CAM_INFO_INTERFACE cameraInfo in cam_list)
                {
                    Camera camera = new Camera();
                    // The camera GUID text must be in a form System.Guid accepts; otherwise the
                    // constructor throws and the remaining servers and cameras are not added.
                    camera.Guid = new System.Guid(cameraInfo.GUID);
                    camera.Name = cameraInfo.CameraName;
                    // The recorder's IconType decides the time-zone source. One icon type routes
                    // the stored zone through GetEquipmentTimeZoneASR500; any other value,
                    // including the null default passed to GetInfo, copies the stored zone as is.
                    string iconType = EquipmentManager.Instance.GetInfo(cameraInfo.EquipmentID, "IconType", null);
                    if (iconType != "ASR500")
                    {
                        camera.TimeZone = cameraInfo.EquipmentTimeZone;
                    }
                    else
                    {
                        camera.TimeZone = EquipmentManager.GetEquipmentTimeZoneASR500(cameraInfo.EquipmentTimeZone);

                    }
                    // Each camera keeps two IDs: the server it was registered under and the
                    // recorder it belongs to.
                    camera.ServerEquipmentId = fmServer.EquipmentID;
                    camera.RecorderEquipmentId = cameraInfo.EquipmentID;


                    camera.PanTiltType = cameraInfo.PanTiltType;

                    camera.LogicalId = cameraInfo.CameraID;
                    camera.DispNumber = cameraInfo.ServerChannel;	// SocketのChと表示Chは異なるためCameera.DispNumberに設定しておく
                    camera.EquipmentType = cameraInfo.EquipmentType;

                    // The unit's child list holds only the camera's Guid; the Camera object itself
                    // is stored separately in m_lstEntities just after.
                    FMUnit.HierarchicalChildren.Add(camera.Guid);

                    m_lstEntities.Add(camera);
                }
            }
        }


        /// <summary>
        /// FMパネルイベントセットアップ
        /// </summary>
        private void FM_SetupEvent()
        {
            // Subscribes FaceMatchingForm_VideoControl to the panel's VideoControl event. When
            // m_frmFm is null it only logs and returns, so playback requests from the panel then
            // have no handler here.
            APLog.Print("MainForm", APLog.LogLevel.Debug, "FM_SetupEvent()");

            if (m_frmFm == null)
            {
                APLog.Print("MainForm", APLog.LogLevel.Debug, "XMLServerSetup() ★起動失敗");
                return;
            }
            m_frmFm.VideoControl += new CALRIVEX.control.GUI.FMPanel.FaceMatching.Pages.VideoControlEventHandler(this.FaceMatchingForm_VideoControl);
        }


        #region 2014/08/11 _FMパネル対応_2014/08/08_
        /// <summary>
        /// FMパネル初期化
        /// </summary>
        private void FM_InitialSetup()
        {
            // Pushes display settings into the panel in three steps: the language from
            // SettingData.Culture, the date and time notation, then the entity list. A null panel
            // stops it before any step.
            APLog.Print("MainForm", APLog.LogLevel.Debug, "FM_InitialSetup()");

             if (m_frmFm == null)
            {
                APLog.Print("MainForm", APLog.LogLevel.Debug, "FM_InitialSetup() ★起動失敗");
                return;
            }

            #region FMのSetCulture

            String culture = SettingData.Instance.Culture;
            // Culture is compared as an exact string, so a value such as en-US matches no branch
            // and falls to the final else, which selects Japanese just as ja does.
            if (culture == "en")
            {
                m_frmFm.SetCulture((int)FMPanelForm.eLangType.ENG);
            }
            else if (culture == "zh-CN")
            {
                m_frmFm.SetCulture((int)FMPanelForm.eLangType.CHN);
            }
            else if (culture == "ja")
            {
                m_frmFm.SetCulture((int)FMPanelForm.eLangType.JPN);
            }
            else if (culture == "de")
            {
                m_frmFm.SetCulture((int)FMPanelForm.eLangType.GRM);
            }
            else if (culture == "es")
            {
                m_frmFm.SetCulture((int)FMPanelForm.eLangType.SPN);
            }
            else if (culture == "fr")
            {
                m_frmFm.SetCulture((int)FMPanelForm.eLangType.FTA);
            }
            else if (culture == "it")
            {
                m_frmFm.SetCulture((int)FMPanelForm.eLangType.ITA);
            }
            else if (culture == "ru")
            {
                m_frmFm.SetCulture((int)FMPanelForm.eLangType.RUS);
            }
            else if (culture == "th")
            {
                m_frmFm.SetCulture((int)FMPanelForm.eLangType.THA);
            }
            else
            {
                m_frmFm.SetCulture((int)FMPanelForm.eLangType.JPN);
            }

            #endregion 表示言語設定(日/英/中/仏/独/スペイン語)

            #region 日付記法

            //YMD 
            int dateTypeNo = (int)SettingData.Instance.DateFormat;
            // The stored date format number is renumbered for SetDayFormat: 0→4, 1→2, 2→3, 3→0,
            // 4→1. Any other value passes through unchanged, so 7 stays 7.
            if (dateTypeNo == 0) dateTypeNo = 4;
            else if (dateTypeNo == 1) dateTypeNo = 2;
            else if (dateTypeNo == 2) dateTypeNo = 3;
            else if (dateTypeNo == 3) dateTypeNo = 0;
            else if (dateTypeNo == 4) dateTypeNo = 1;

            //時間表現:YMD
            bool useHHMMSS = SettingData.Instance.TimeNotation;
            // timePath is 0 when TimeNotation is true and 1 when it is false, the reverse of the
            // boolean, so keep both sides in step when changing either.
            int timePath = 0;
            if (useHHMMSS)
            {
                timePath = 0;
            }
            else
            {
                timePath = 1;
            }
            m_frmFm.SetDayFormat(dateTypeNo, timePath);

            #endregion 日付記法

            #region 機器/カメラ設定

            // The panel receives m_lstEntities as it stands, so it gets an empty list if
            // XMLServerSetup has not run.
            m_frmFm.SetupDataFromASM200(m_lstEntities);

            #endregion 機器/カメラ設定

        }

        /// <summary>
        /// FMパネルの動画制御イベントハンドラー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FaceMatchingForm_VideoControl(object sender, CALRIVEX.control.GUI.FMPanel.FaceMatching.Pages.clsVideoControlEventArgs e)
        {
            // Handles a playback request from the panel. It finds the camera matching the event's
            // EquipmentId and GuId, checks that it is a recorder, works out the start time and
            // closes screens that would block playback. It then plays the camera in one-area mode
            // on the main form or on the full-screen form. Any exception is logged and swallowed,
            // so the panel never sees a failure.
            bool camFlg = false;
            ImageAreaUC.ImageInfo live = new ImageAreaUC.ImageInfo();

            try
            {
                // The operation log entry is written before the lookup, so it is recorded even
                // when no camera matches or playback is refused.
                OperationLogWriter.Write("OPE_LOG_FACEMATCHING_CLICK_PLAY", 0, 0, "OPE_LOG_FORMNAME_FACEWINDOW");

                APLog.Print("MainForm", APLog.LogLevel.Debug,
                    "FaceMatchingForm_VideoControl()\r\nStackTrace=\r\n" + Environment.StackTrace +
                     "\r\nEquipmentId=" + e.EquipmentId +
                     "\r\nGuid=" + e.GuId +
                     "\r\nPlayTime=" + e.PlayTime +
                     "\r\nCamId=" + e.CamId + "\r\n");

                #region CameraInfoからカメラ取得

                Collection<FMServerDataManager.FMSERVER_INFO_INTERFACE> infos
                    = FMServerDataManager.Instance.GetFMServerInfo();

                foreach (FMServerDataManager.FMSERVER_INFO_INTERFACE info in infos)
                {
                    // The event's EquipmentId picks the server, and only that server's cameras are
                    // compared against the event's GuId.
                    if (e.EquipmentId == info.EquipmentID)
                    {
                        Collection<FMServerDataManager.FMSERVER_CAM_INFO_INTERFACE> cams 
                            = FMServerDataManager.Instance.GetFMServerCameraInfo(info.EquipmentID);

                        foreach (FMServerDataManager.FMSERVER_CAM_INFO_INTERFACE cam in cams)
                        {
                            if (e.GuId == cam.GUID)
                            {
                                live.equipmentID = cam.EquipmentID;
                                live.equipmentName = cam.EquipmentName;
                                live.equipmentType = cam.EquipmentType;
                                live.cameraCH = cam.ChannelID;
                                live.cameraID = cam.CameraID;
                                live.cameraName = cam.CameraName;
                                // The request is built as a live-type image info with empty alarm
                                // text and getTarget 0; the playback time travels separately in
                                // jikoku.
                                live.type = COMMAND_TYPE_LIVE;
                                live.iconType = EquipmentManager.Instance.GetInfo(cam.EquipmentID, "IconType", null);
                                live.additionImageInfo.alarmMessage = "";   // 明視化対応時（通常モード）追加情報　へのデフォルト値追加 
                                live.getTarget = 0;

                                camFlg = true;
                                // break leaves only the camera loop. The server loop keeps
                                // running, so a later server entry with the same EquipmentID and a
                                // matching GUID would overwrite live.
                                break;
                            }
                        }
                    }
                }

                #endregion CameraInfoからカメラ取得

                if (camFlg)
                {
                    #region 再生準備

                    // Only recorder equipment can be played back; any other type shows a warning
                    // box and returns without touching the display.
                    if (live.equipmentType != (byte)Lorvolin.Bus.Asx.Logic.AsDB.DBEquipmentType.Recorder)
                    {
                        APLog.Print("MainForm", APLog.LogLevel.Debug, "FaceMatchingForm_VideoControl() ★再生失敗(レコーダーでない)");
                        MessageBox.Show(_mainRM.GetString("COM_MSG_NOT_RECORDER"),
                                        _mainRM.GetString("COM_MSG_NOT_RECORDER_TITLE"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                        return;
                    }

                    //再生時刻
                    AsDateTime jikoku = null;
                    //現在時刻
                    DateTime nowTime = DateTime.Now;
                    //再生時刻指定ありの場合
                    if (e.PlayTime != null)
                    {
                        //再生時刻
                        int preTime = ConstantManager.Instance.GetAsInt("FaceMatchingPrePlayTime");
                        // FaceMatchingPrePlayTime is how many seconds playback starts before the
                        // requested time, and values below 0 or above 86400 fall back to 5. For
                        // example, PlayTime 10:00:30 with preTime 5 starts at 10:00:25.
                        if ((preTime < 0) || (preTime > 86400))
                        {
                            APLog.Print("MainForm", APLog.LogLevel.Debug,
                                "FaceMatchingForm_VideoControl() ★再生開始時間範囲外エラー");
                            preTime = 5;
                        }
                        nowTime = (DateTime)e.PlayTime;

                        //再生開始時間を設定秒数分戻す
                        //再生時刻
                        nowTime = nowTime.AddSeconds(preTime * -1);

                        // The shifted local time is converted for the recorder. A null result is
                        // only logged, and playback goes on with a null time.
                        jikoku = EquipmentManager.ToAsDateTime(live.equipmentID, nowTime);
                        if (jikoku == null)
                        {
                            APLog.Print("MainForm", APLog.LogLevel.Debug, "FaceMatchingForm_VideoControl() "
                                + " ★サマータイム取得失敗 dtTemp = " + nowTime
                                + " equipmentID = " + live.equipmentID
                                );
                        }
                    }
                    else     //再生時刻指定なしの場合は現在時刻
                    {
                        // Without PlayTime the current local time is wrapped directly, with no
                        // pre-roll and no per-equipment conversion.
                        jikoku = new AsDateTime(nowTime);
                    }

                    //メインに戻る
                    if (pnlPosSearch.Visible == true)
                    {
                        // If the position search panel is open, the main screen is restored first;
                        // if its toolbar is still disabled afterwards, the request is dropped.
                        ReturnMainForm();
                        if (tbrPosSearch.Enabled == false)
                        {
                            return;
                        }
                    }
                    if (_pcMorRectEditControl != null && _pcMorRectEditControl.Visible == true)
                    {
                        // When the rectangle edit control is visible, a true result from
                        // PcMorRectEditForm_Close aborts playback. Otherwise the control's camera
                        // is reset to 0 and it returns to its main view.
                        if (_pcMorRectEditControl.PcMorRectEditForm_Close(false) == true)
                        {
                            return;
                        }
                        //迷惑対応メインフォームに戻す
                        _pcMorRectEditControl.CameraId = 0;
                        _pcMorRectEditControl.ReturnMainForm();
                    }

                    // Report entry on the image area is stopped before either playback path
                    // starts.
                    StopImageAreaReportEntry();
                    if (_flgFullScreenForm)
                    {
                        if (_fullScreenForm != null)
                        {
                            // In full-screen mode playback goes only to the full-screen form. If
                            // the flag is set but the form is null, nothing is played, yet the
                            // window is still activated below.
                            _fullScreenForm.OneStrokePlay(live, jikoku, SdSearchStatus.OperationType_PlayerEvent, 0, 0, 0);
                        }
                    }
                    else
                    {
                        //全体表示中は前画面に戻してから再生する
                        allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);

                        OneStrokePlay(live, jikoku, SdSearchStatus.OperationType_PlayerEvent, 0);
                        imageArea_AreaModeChange(ImageAreaUC.AreaModeType.OneMode);

                        allIP_SendMessage(WM_MAIN_P_AREA_IMAGEON, 0, IntPtr.Zero);
                    }
                    this.Activate();
                    // TopMost is set here and cleared in m_VideoControlTimer_Tick about 500 ms
                    // later, which brings the main window in front of the panel without leaving it
                    // pinned on top.
                    this.TopMost = true;

                    //▲ メイン画面が最前面に出るので、一瞬だけ最前面に出して最前面を解除
                    m_VideoControlTimer.Interval = 500;
                    m_VideoControlTimer.Enabled = true;
                    m_VideoControlTimer.Tick += new System.EventHandler(this.m_VideoControlTimer_Tick);
                    #endregion 再生準備
                }
                else
                {
                    APLog.Print("MainForm", APLog.LogLevel.Debug, "FaceMatchingForm_VideoControl() ★再生失敗(該当カメラ無し)");
                }
            }
            catch
            {
                APLog.Print("MainForm", APLog.LogLevel.Debug, "FaceMatchingForm_VideoControl() ★再生失敗(例外発生)");
            }
        }

        /// <summary>
        /// カメラ制御用タイマーのハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_VideoControlTimer_Tick(object sender, EventArgs e)
        {
            if (m_VideoControlTimer != null)
            {
                // The timer is disabled first so the toggle runs once per start. Setting TopMost
                // true and then false raises the window and leaves it as a normal window.
                m_VideoControlTimer.Enabled = false;

                //▲ FMウインドウから明示的に最前面に持ってくる
                this.Activate();
                this.TopMost = true;
                this.TopMost = false;
            }
        }

        /// <summary>
        /// FM画像を直接渡す場合に使用
        /// </summary>
        /// <param name="imageSource"></param>
        /// <param name="face_x"></param>
        /// <param name="face_y"></param>
        /// <param name="face_w"></param>
        /// <param name="face_h"></param>
        /// <param name="imageNumber"></param>
        /// <returns></returns>
        public bool UCSetFaceImageCall(System.Windows.Media.ImageSource imageSource, int face_x, int face_y, int face_w, int face_h, int imageNumber)
        {
            // Hands a face image and its face rectangle to the panel. It returns false for a null
            // image, for an imageNumber outside Img1..Img7, for a failing SetFaceImage or for any
            // exception, such as an ImageSource that fails the BitmapImage cast. Otherwise it
            // returns true.
            int FMImgNum;
            CALRIVEX.control.GUI.FMPanel.FaceMatching.UserControls.UCKnowWhoSearch.KnowWhoData know;
            try
            {
                if (imageSource == null) return false;
                if (imageNumber < (int)FMPanelForm.eImgNum.Img1 || imageNumber > (int)FMPanelForm.eImgNum.Img7) return false;

                // The panel is shown before the image is set, so even a call that fails afterwards
                // leaves the panel open.
                this.FM_Show();

                // Caller numbers are remapped: image1 becomes Img3, image2 becomes Img1 and image3
                // becomes Img2, while other numbers pass through. For example, image2 lands in
                // slot Img1 and so takes the SetFaceImage path.
                switch (imageNumber)
                {
                    case (int)ImageAreaUC.KnowWhoImageNum.image1:
                        FMImgNum = (int)FMPanelForm.eImgNum.Img3;
                        break;
                    case (int)ImageAreaUC.KnowWhoImageNum.image2:
                        FMImgNum = (int)FMPanelForm.eImgNum.Img1;
                        break;
                    case (int)ImageAreaUC.KnowWhoImageNum.image3:
                        FMImgNum = (int)FMPanelForm.eImgNum.Img2;
                        break;
                    default:
                        FMImgNum = imageNumber;
                        break;
                }

                // The face rectangle is passed as four decimal strings in x, y, width, height
                // order.
                know = new CALRIVEX.control.GUI.FMPanel.FaceMatching.UserControls.UCKnowWhoSearch.KnowWhoData(face_x.ToString(), face_y.ToString(), face_w.ToString(), face_h.ToString());

                if (FMImgNum == (int)FMPanelForm.eImgNum.Img1 || FMImgNum == (int)FMPanelForm.eImgNum.Img2)
                {
                    // For Img1 and Img2 the image and slot number are stored in imgSrc and imgNum
                    // first. SetFaceImage is then called with only the rectangle, and a false
                    // result from it is returned to the caller.
                    m_frmFm.imgSrc = (System.Windows.Media.Imaging.BitmapImage)imageSource;
                    m_frmFm.imgNum = FMImgNum;

                    if (!m_frmFm.SetFaceImage(know))
                        return false;
                }
                else
                {
                    // Every other slot receives the image, slot and rectangle in one
                    // SetKnowWhoImage call and counts as success.
                    m_frmFm.SetKnowWhoImage((System.Windows.Media.Imaging.BitmapImage)imageSource, FMImgNum, know);
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// FMウインドウのクローズハンドラー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FMWindow_Closed(object sender, EventArgs e)
        {
            // Marks the panel as hidden and saves its selected tab in _fmWinPrevTab;
            // AutoFSMonitorShow resets this to 0 when it reopens a closed panel.
            _bFMWinShow = false;
            _fmWinPrevTab = this.m_frmFm.uc_Face.GetSelectedTab();
        }

        #region 2014/09/10 ★_FMパネル対応_2014/08/08_

        /// <summary>
        /// FMパネル表示(自動表示対応)
        /// </summary>
        /// <param name="equipmentID"></param>
        /// <param name="cameraID"></param>
        /// <param name="gmtTime"></param>
        /// <param name="DCTPath"></param>
        protected void AutoFSMonitorShow(int equipmentID, int cameraID, DateTime gmtTime, String DCTPath)
        {
            // All six conditions must hold: the option licence, face-operation permission, a
            // nonzero camera, the camera among the logged-on user's enabled cameras, equipmentID
            // known as a server, and the camera mapped to equipment. If any one fails, the alarm
            // is ignored.
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.P2PPLUS_200) &&
                PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION) &&
                cameraID != 0 &&    //FMアラーム仕掛けない場合があるので(不審者等)
                PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, cameraID) &&
                FMServerDataManager.Instance.CheckFMServerID(equipmentID) &&
                FMServerDataManager.Instance.GetEquipmentID(cameraID) != 0)
            {
				// FMパネル自動表示スイッチ用FMWindowのオープン処理
                this.Cursor = Cursors.WaitCursor;
                //タブ選択状態保持、非表示からだとfmWinPrevTabには0が入っている
                if (SettingData.Instance.SystemSettingData.AutoFSMonitorSwitchFlg == true)
                {
                    // With the auto-switch setting on, a missing or closed panel is reopened on
                    // tab 0 rather than the last saved tab.
                    if (m_frmFm == null || m_frmFm.IsClose == true)
                    {
                        _fmWinPrevTab = 0;
                        FM_Show();
                    }
                }
				// FMパネルアラーム機能のメインウインドウ呼び出し処理
                if (m_frmFm != null && m_frmFm.IsClose == false)
                {
                    String guid = FMServerDataManager.Instance.GetGuidFromEqIdAndCamId(equipmentID, cameraID);
                    ArrayList alarmObjs = new ArrayList();
                    // The alarm carries the equipment ID as text, the camera GUID looked up from
                    // both IDs, the GMT time formatted under the invariant culture so separators
                    // and names ignore the user's locale, and the DCT path.
                    alarmObjs.Add(new ClsRTAlarmListner.RTAlarm(equipmentID.ToString(),
                                                  guid, 
												  gmtTime.ToString(DATE_TIME_PARAM_FORMAT_EVAPI,CultureInfo.InvariantCulture), 
                                                  DCTPath));
                    // A one-element alarm list is handed to RTAlarmReceived with the main form as
                    // sender.
                    m_frmFm.uc_Face.RTAlarmReceived(this, new RTAlarmEventArgs(alarmObjs));
                }
                this.Cursor = Cursors.Default;
            }

        }
        #endregion 2014/09/10 ★

        /// <summary>
        /// カテゴリーリストを保持する
        /// </summary>
        private void SetCategoryList()
        {
            // Stores the server's category list in the static CommonUtil.CategoryList, replacing
            // any earlier list.
            CommonUtil.CategoryList = FMServerDataManager.Instance.GetCategoryList();
        }

        #endregion 2014/08/11 _FMパネル対応_2014/08/08_

        /// <summary>
        /// 設定情報のセットアップ
        /// </summary>
        /// <param name="LangType">表示言語</param>
        /// <param name="dayType">年月日記法</param>
        /// <param name="timeType">時分秒記法</param>
        private void Get_FM_InitialSetup(out int LangType, out int dayType, out int timeType)
        {
            APLog.Print("MainForm", APLog.LogLevel.Debug, "Get_FM_InitialSetup()");

            // Defaults are assigned first so every out parameter has a value on any path:
            // Japanese, MMM_dd_yyyy and 12-hour time.
            LangType = (int)FMPanelForm.eLangType.JPN;
            dayType = (int)FMPanelForm.eDayFormat.MMM_dd_yyyy;
            timeType = (int)FMPanelForm.eTimeFormat.Time12h;

            String culture = SettingData.Instance.Culture;
            // Culture matching is the same as in FM_InitialSetup, and unrecognised cultures give
            // Japanese.
            if (culture == "en")
            {
                LangType = (int)FMPanelForm.eLangType.ENG;
            }
            else if (culture == "zh-CN")
            {
                LangType = (int)FMPanelForm.eLangType.CHN;
            }
            else if (culture == "ja")
            {
                LangType = (int)FMPanelForm.eLangType.JPN;
            }
            else if (culture == "de")
            {
                LangType = (int)FMPanelForm.eLangType.GRM;
            }
            else if (culture == "es")
            {
                LangType = (int)FMPanelForm.eLangType.SPN;
            }
            else if (culture == "fr")
            {
                LangType = (int)FMPanelForm.eLangType.FTA;
            }
            else if (culture == "it")
            {
                LangType = (int)FMPanelForm.eLangType.ITA;
            }
            else if (culture == "ru")
            {
                LangType = (int)FMPanelForm.eLangType.RUS;
            }
            else if (culture == "th")
            {
                LangType = (int)FMPanelForm.eLangType.THA;
            }
            else
            {
                LangType = (int)FMPanelForm.eLangType.JPN;
            }

            //YMD 
            int dateTypeNo = (int)SettingData.Instance.DateFormat;
            // DateFormat maps to named formats: 0 to yyyy_mm_dd, 1 to mm_dd_yyyy, 2 to dd_mm_yyyy,
            // 3 to dd_MMM_yyyy and 4 to MMM_dd_yyyy. Any other value keeps the MMM_dd_yyyy
            // default.
            if (dateTypeNo == 0) dayType = (int)FMPanelForm.eDayFormat.yyyy_mm_dd;
            else if (dateTypeNo == 1) dayType = (int)FMPanelForm.eDayFormat.mm_dd_yyyy;
            else if (dateTypeNo == 2) dayType = (int)FMPanelForm.eDayFormat.dd_mm_yyyy;
            else if (dateTypeNo == 3) dayType = (int)FMPanelForm.eDayFormat.dd_MMM_yyyy;
            else if (dateTypeNo == 4) dayType = (int)FMPanelForm.eDayFormat.MMM_dd_yyyy;

            //時間表現:YMD
            bool useHHMMSS = SettingData.Instance.TimeNotation;
            if (useHHMMSS == true)
            {
                timeType = (int)FMPanelForm.eTimeFormat.Time24h;
            }
            else
            {
                timeType = (int)FMPanelForm.eTimeFormat.Time12h;
            }

        }

        /// <summary>
        /// 明視化設定用のウインドウから閉じられるときの挙動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VisibilityEnhancementSelectForm_Closed(object sender, EventArgs e)
        {
            // Runs when the selection window closes. If the user confirmed one of the four
            // enhancement modes, it stores the choice and level and opens the enhancement window
            // in the matching processing mode. Whenever _ieSelectForm is set, that window is
            // disposed and the field cleared, so VisibilityEnhancementForm_Closed can open a fresh
            // one.
            VisibilityEnhancementSelectForm form = (VisibilityEnhancementSelectForm)sender;

            APLog.Print("MainForm", APLog.LogLevel.Debug, "VisibilityEnhancementSelectForm_Closed()");

            if (_ieSelectForm != null)
            {
                if (form.CusumbtnClick == true)
                {
                    if (form.EnhancementMode == VisibilityEnhancementDataManager.EnhancementSelectMode.ImageEnhancement1
                        || form.EnhancementMode == VisibilityEnhancementDataManager.EnhancementSelectMode.ImageEnhancement2
                        || form.EnhancementMode == VisibilityEnhancementDataManager.EnhancementSelectMode.ImageEnhancement3
                        || form.EnhancementMode == VisibilityEnhancementDataManager.EnhancementSelectMode.ImageEnhancement4)
                    {
                        ImageEnhanecementPrevSelect = (int)_ieSelectForm.EnhancementMode;

                        ImageEnhanecementPrevLevel = _ieSelectForm.EnhancementLevel;

                        int mode = 0;
                        // EnhancementSelectMode is translated to ProcMode; ImageEnhancement4 and
                        // any unmatched value both give forFog.
                        switch (form.EnhancementMode)
                        {
                            case VisibilityEnhancementDataManager.EnhancementSelectMode.ImageEnhancement1:
                                mode = (int)VisibilityEnhancementDataManager.ProcMode.forElectricLight;  //照明の強い夜間等の画像改善
                                break;
                            case VisibilityEnhancementDataManager.EnhancementSelectMode.ImageEnhancement2:
                                mode = (int)VisibilityEnhancementDataManager.ProcMode.forBrightEveningSun;  //西日等による太陽光の照り返し等の画像改善
                                break;
                            case VisibilityEnhancementDataManager.EnhancementSelectMode.ImageEnhancement3:
                                mode = (int)VisibilityEnhancementDataManager.ProcMode.forRainySnowyDay;   //雨や雪の日画像改善
                                break;
                            case VisibilityEnhancementDataManager.EnhancementSelectMode.ImageEnhancement4:
                            default:
                                mode = (int)VisibilityEnhancementDataManager.ProcMode.forFog;　// 煙や霧の日の画像改善
                                break;
                        }

                        // A new enhancement window is built only when none exists, wired with this
                        // form's callbacks for image sending, enhancement set and clear, exclusion
                        // areas and info. An existing window is left as it is and keeps its mode.
                        if (_ieForm == null)
                        {
                            _ieForm = new VisibilityEnhancementForm(
                                new VisibilityEnhancementForm.StartSendImageDelegate(StartSendImageForIeForm),
                                new VisibilityEnhancementForm.StopSendImageDelegate(StopSendImageForIeForm),
                                new VisibilityEnhancementForm.SetVisibilityEnhancementDelegate(SetVisibilityEnhancement),
                                new VisibilityEnhancementForm.ClearVisibilityEnhancementDelegate(ClearVisibilityEnhancement),
                                new VisibilityEnhancementForm.SetEnhancementExclusionAreaDelegate(SetEnhancementExclusionArea),
                                new VisibilityEnhancementForm.ClearEnhancementExclusionAreaDelegate(ClearEnhancementExclusionArea),
                                new VisibilityEnhancementForm.SetEnhancementInfoDelegate(SetEnhancementInfo),
                                mode);

                            // The enhancement window's Closed event reopens the selection window,
                            // so the two windows take turns.
                            _ieForm.Closed += new System.EventHandler(this.VisibilityEnhancementForm_Closed);
                            _ieForm.Show(this);
                        }
                    }
                }

                _ieSelectForm.Dispose();
                _ieSelectForm = null;
            }
        }

        /// <summary>
        /// 明視化画像実行用フォームから閉じられるときの挙動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VisibilityEnhancementForm_Closed(object sender, EventArgs e)
        {
            // onOffFeasible starts as true and is replaced by the closing window's
            // ControlEnableFlg, read before Dispose. The new selection window is enabled or
            // disabled from this value.
            bool onOffFeasible = true;

            APLog.Print("MainForm", APLog.LogLevel.Debug, "VisibilityEnhancementForm_Closed()");

            if (_ieForm != null)
            {
                onOffFeasible = _ieForm.ControlEnableFlg;

                _ieForm.Dispose();
                _ieForm = null;
            }

            // After the block above _ieForm is always null, so reopening depends on no selection
            // window being open and on sender and e being non-null. Calling this handler with null
            // arguments closes the enhancement window without reopening selection.
            if (_ieSelectForm == null &&   //同一フォーム表示時に動作させない
                _ieForm == null &&         //強制終了の時に動作させない
                sender != null &&
                e != null)
            {
                _ieSelectForm = new VisibilityEnhancementSelectForm(
                    new VisibilityEnhancementSelectForm.SetVisibilityEnhancementDelegate(SetVisibilityEnhancement),
                    new VisibilityEnhancementSelectForm.ClearVisibilityEnhancementDelegate(ClearVisibilityEnhancement),
                    new VisibilityEnhancementSelectForm.SetEnhancementInfoDelegate(SetEnhancementInfo),
                    new VisibilityEnhancementSelectForm.SetEnhancementExclusionAreaDelegate(SetEnhancementExclusionArea),
                    new VisibilityEnhancementSelectForm.ClearEnhancementExclusionAreaDelegate(ClearEnhancementExclusionArea),
                    new VisibilityEnhancementSelectForm.WriteImgaeEnhancementLogDelegate(WriteVisibilityEnhancementLog));

                _ieSelectForm.ControlEnable(onOffFeasible);
                _ieSelectForm.Closed += new System.EventHandler(this.VisibilityEnhancementSelectForm_Closed);
                // The selection window is shown owned by this form, and its Closed event is wired
                // back to VisibilityEnhancementSelectForm_Closed.
                _ieSelectForm.Show(this);
            }
        }

        #region 動画送信　StartSendImage、StopSendImage

        protected void StartSendImageForIeForm()
        {
            APLog.Print("MainForm", APLog.LogLevel.Debug, "StartSendImage()");

            // Outside full-screen mode, the start message is sent through allIP_SendMessageString
            // with an empty payload. In full-screen mode the full-screen form is asked instead,
            // and nothing happens if that form is null.
            if (_flgFullScreenForm == false)                     //全体画面の表示はアクティブな録画サーバーに送信
            {
                allIP_SendMessageString(WMP_MAIN_P_START_IMAGE_SEND, "");
            }
            else if (_fullScreenForm != null)
            {
                _fullScreenForm.StartSendImage();
            }
        }

        protected void StopSendImageForIeForm()
        {
            APLog.Print("MainForm", APLog.LogLevel.Debug, "StopSendImage()");

            // This is the same routing as StartSendImageForIeForm, carrying the stop message
            // instead.
            if (_flgFullScreenForm == false)          //全体画面の表示はアクティブな録画サーバーに送信
            {
                allIP_SendMessageString(WMP_MAIN_P_STOP_IMAGE_SEND, "");
            }
            else if (_fullScreenForm != null)
            {
                _fullScreenForm.StopSendImage();
            }
        }

        #endregion 動画送信　StartSendImage、StopSendImage

        private void StartSendImage()
        {
            APLog.Print("MainForm", APLog.LogLevel.Debug, "StartSendImage()");

            // Unlike StartSendImageForIeForm, this always sends through allIP_SendMessageString
            // and ignores full-screen mode.
            allIP_SendMessageString(WMP_MAIN_P_START_IMAGE_SEND, "");
        }

        private void StopSendImage()
        {
            APLog.Print("MainForm", APLog.LogLevel.Debug, "StopSendImage()");

            // Always sends the stop message through allIP_SendMessageString, whatever the
            // full-screen state.
            allIP_SendMessageString(WMP_MAIN_P_STOP_IMAGE_SEND, "");
        }

        #region 2013/10/30 明視化エンハンス対応（UDP送信）

        /// <summary>
        /// 明視化処理をMessageApiに対して送信する
        /// </summary>
        /// <param name="ei"></param>
        /// <param name="set"></param>
        protected void SetVisibilityEnhancement(EnhancementInfo ei, Boolean set)
        {
            // Serialises ei into one comma-separated message and sends it to the image areas or to
            // the full-screen form.
            VisibilityEnhancementDataManager.Instance.WriteDebugLogForVisibilityEnhancementParam(
                "MainAp", "SetVisibilityEnhancement() ImageEnhanecementSettingMode = " + ImageEnhanecementSettingMode.ToString(), ei);

            String strMessage = "";

            // The field order is fixed: 3 ParamSnow values, 6 ParamDtcc values and 7 ParamFrmsyn
            // values, then the set flag, the setting-mode flag and the previous selection, 19
            // fields in all.
            strMessage += ei.ParamSnow.IsUse.ToString() + ",";
            strMessage += ei.ParamSnow.Mode.ToString() + ",";
            strMessage += ei.ParamSnow.Level.ToString() + ",";

            strMessage += ei.ParamDtcc.IsUse.ToString() + ",";
            strMessage += ei.ParamDtcc.Mode.ToString() + ",";
            strMessage += ei.ParamDtcc.Level.ToString() + ",";
            strMessage += ei.ParamDtcc.Brightness.ToString() + ",";
            strMessage += ei.ParamDtcc.ColorLevel.ToString() + ",";
            strMessage += ei.ParamDtcc.Size.ToString() + ",";

            strMessage += ei.ParamFrmsyn.IsUse.ToString() + ",";
            strMessage += ei.ParamFrmsyn.Type.ToString() + ",";
            strMessage += ei.ParamFrmsyn.Precision.ToString() + ",";
            strMessage += ei.ParamFrmsyn.Range.ToString() + ",";
            strMessage += ei.ParamFrmsyn.DetectMode.ToString() + ",";
            strMessage += ei.ParamFrmsyn.DetectLevel.ToString() + ",";
            strMessage += ei.ParamFrmsyn.NoiseLevel.ToString() + ",";

            // set and ImageEnhanecementSettingMode are written as 1 or 0. For example, set true
            // with setting mode off makes the message end with ",1,0," followed by
            // VisibilityEnhancementPrevSelect.
            if (set == true)
                strMessage += "1,";
            else
                strMessage += "0,";

            if (ImageEnhanecementSettingMode == true)
                strMessage += "1";
            else
                strMessage += "0";

            strMessage += ("," + MaintenanceData.Instance.VisibilityEnhancementPrevSelect);

            // The last sent state and ei are recorded before sending, so they are stored even when
            // no target gets the message, as in full-screen mode with a null form.
            VisibilityEnhancementDataManager.Instance.PrevSendVisibilityEnhancementMode = true;
            VisibilityEnhancementDataManager.Instance.PrevSendEnhancementInfo = ei;

            // Outside full-screen mode the message goes through allIP_SendMessageString; in
            // full-screen mode it goes only to the full-screen form.
            if (_flgFullScreenForm == false)
            {
                allIP_SendMessageString(WMP_MAIN_P_VISIBILITY_ENHANCEMENT, strMessage);
            }
            else if (_fullScreenForm != null)
            {
                _fullScreenForm.SetVisibilityEnhancement(strMessage);
            }
        }

        /// <summary>
        /// 明視化処理OFFをMessageApiに対して送信する
        /// </summary>
        protected void ClearVisibilityEnhancement()
        {
            APLog.Print("MainForm", APLog.LogLevel.Debug, "ClearVisibilityEnhancement() "
                + "ImageEnhanecementSettingMode = " + ImageEnhanecementSettingMode.ToString());

            // The clear message holds only the setting-mode flag, "1" or "0".
            String strMessage = "";

            if (ImageEnhanecementSettingMode == true)
                strMessage += "1";
            else
                strMessage += "0";

            // Only the on/off state is reset here; PrevSendEnhancementInfo keeps the last
            // parameters that were sent.
            VisibilityEnhancementDataManager.Instance.PrevSendVisibilityEnhancementMode = false;

            // The routing is the same as in SetVisibilityEnhancement, and nothing is sent in
            // full-screen mode when the form is null.
            if (_flgFullScreenForm == false)
            {
                allIP_SendMessageString(WMP_MAIN_P_VISIBILITY_ENHANCEMENT_CLEAR, strMessage);
            }
            else if (_fullScreenForm != null)
            {
                _fullScreenForm.ClearVisibilityEnhancement(strMessage);
            }
        }

        #endregion 2013/10/30 明視化エンハンス対応（UDP送信）

    }
}
