/*
 * Builds the face-matching server and camera list from FMServerDataManager, passes language, date
 * and time display settings and that list to the face window m_frmFm, and plays recorded video
 * when the face window raises VideoControl. XMLServerSetup must fill m_lstEntities before
 * FM_InitialSetup hands it over through SetupDataFromASM200. FM_SetupEvent and FM_InitialSetup
 * both return early while m_frmFm is null. The file also forwards face images and real-time alarms
 * into the face window. It cycles the visibility-enhancement selection and control windows,
 * building comma-separated parameter messages that go to the allocated image areas or, when
 * _flgFullScreenForm is set, to _fullScreenForm.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Threading;



using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments;
using System.Globalization;
using CALRIVEX.control.GUI.FMPanel.FaceMatching;
using CALRIVEX.control.GUI.FMPanel.FaceMatching.Pages;
using CALRIVEX.control.GUI.FMPanel.FaceMatching.Server;
using UCKnowWhoSearch = CALRIVEX.control.GUI.FMPanel.FaceMatching.UserControls.UCKnowWhoSearch;
using CALRIVEX.control.GUI.MainWindow;
using PersonRegist;
using Camera = CALRIVEX.control.GUI.FMPanel.Genetec.Sdk.Entities.Camera;
using Entity = CALRIVEX.control.GUI.FMPanel.Genetec.Sdk.Entities.Entity;


namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public partial class MainForm_4K : Form
    {
        #region FM_初期処理(プライベート)

        /// <summary>[名称] ASM200-XML用サーバ設定</summary>
        /// <param > なし</param>
        /// <returns > なし</returns>
        private void XMLServerSetup()
        {
            // Rebuilds m_lstEntities as one flat list. Each server FMUnit is followed by its own
            // Camera entries, and the parent and child links are kept through Guids and IDs rather
            // than by nesting.
            APLog.Print("MainForm", APLog.LogLevel.kLogLevelINFO, "XMLServerSetup()");

            // このクラスでの配列クリアは初回起動時も考慮する必要があるのでする。
            m_lstEntities.Clear();

            // FMサーバ管理テーブルを検索し、データを設定する。
            Collection<FMServerDataManager.FMSERVER_INFO_INTERFACE> fmServerInfoTbl =
                FMServerDataManager.Instance.GetFMServerInfo();
            // One pass per server row. The XmlConfig ASM200_* values are overwritten on each pass,
            // so after the loop they hold the last server's values. An empty table leaves
            // XmlConfig untouched and m_lstEntities empty.
            foreach (FMServerDataManager.FMSERVER_INFO_INTERFACE FMServerInfoItem in fmServerInfoTbl)
            {
                // 引数を取得して退避項目をクリア
                // 動的な状態を保持している項目は明示的な操作なしにクリア
                XmlConfig.Clear();

                // 起動時引数を保存
                XmlConfig.ASM200_Protocol = FMServerInfoItem.Protocol;
                XmlConfig.ASM200_SessionID = FMServerInfoItem.GetSessionID;
                XmlConfig.ASM200_ParamInfo = FMServerInfoItem.GetParam;
                XmlConfig.ASM200_CameraInfo = FMServerInfoItem.GetCamera;

                XmlConfig.ASM200_Agent = FMServerInfoItem.Agent;

                // GUIオブジェクトで利用できる型に変換して画面表示の初期値に設定
                XmlConfig.ASM200_Timeout = FMServerInfoItem.Timeout.ToString();

                // サーバ情報を画面表示用のリストに設定
                FMUnit serverListItem = new FMUnit();
                // The equipment ID is turned into a Guid by left-padding its decimal text with
                // zeros to 32 characters, which Guid(string) reads as 32 hex digits. For example,
                // ID 12 becomes 00000000-0000-0000-0000-000000000012. Text that is not hex digits,
                // such as a negative number with its '-', makes the constructor throw
                // FormatException.
                serverListItem.Guid = new Guid(FMServerInfoItem.EquipmentID.ToString().PadLeft(32, '0'));
                serverListItem.IPAddr = FMServerInfoItem.IPAddress;
                serverListItem.Port = FMServerInfoItem.Port.ToString();
                serverListItem.Name = FMServerInfoItem.FMServerName;
                serverListItem.Description = "";
                // LogicalId keeps the raw equipment ID beside the padded Guid, so later lookups
                // can use the number directly.
                serverListItem.LogicalId = FMServerInfoItem.EquipmentID;
                serverListItem.KnowWhoServerName = FMServerInfoItem.KnowWhoServerName; // [add]
                m_lstEntities.Add(serverListItem);

                // KnowWhoデータ一覧
                JsonUtil.SetCheckKey(FMServerInfoItem.IPAddress); // [add]

                // カメラ情報を画面表示用のリストに設定
                Collection<FMServerDataManager.FMSERVER_CAM_INFO_INTERFACE> fmCamInfo =
                    FMServerDataManager.Instance.GetFMServerCameraInfo(FMServerInfoItem.EquipmentID);
                // Cameras are fetched per server by its EquipmentID and appended right after that
                // server's FMUnit.
                foreach (FMServerDataManager.FMSERVER_CAM_INFO_INTERFACE fmCamInfoItem in fmCamInfo)
                {
                    Camera CameraListItem = new Camera();
                    // The stored GUID string is parsed as is. A string not in a Guid format makes
                    // this constructor throw.
                    CameraListItem.Guid = new Guid(fmCamInfoItem.GUID);
                    CameraListItem.Name = fmCamInfoItem.CameraName;
                    // The camera's IconType setting decides how its time zone is read. For
                    // "ASR500" the stored value is converted by GetEquipmentTimeZoneASR500; for
                    // any other value, including a null result, the stored value is used
                    // unchanged.
                    string iconType = EquipmentManager.Instance.GetInfo(fmCamInfoItem.EquipmentID, "IconType", null);
                    if (iconType != "ASR500")
                    {
                        CameraListItem.TimeZone = fmCamInfoItem.EquipmentTimeZone;
                    }
                    else
                    {
                        CameraListItem.TimeZone = EquipmentManager.GetEquipmentTimeZoneASR500(fmCamInfoItem.EquipmentTimeZone);
                    }

                    // 追加
                    CameraListItem.ServerEquipmentId = FMServerInfoItem.EquipmentID;        // 親属性

                    //=============================================================
                    // 他画面への持ち回り情報
                    //=============================================================
                    CameraListItem.RecorderEquipmentId = fmCamInfoItem.EquipmentID;         // 親属性

                    CameraListItem.PanTiltType = fmCamInfoItem.PanTiltType; // PTZの可動方式(0:なし、1:標準型、2:差込型、3:機械構造型PW(PWシリーズ機))

                    // LogicalId is the camera ID, not the equipment ID used for the server entry's
                    // LogicalId.
                    CameraListItem.LogicalId = fmCamInfoItem.CameraID;
                    CameraListItem.DispNumber = fmCamInfoItem.ServerChannel;            // [追加]
                    CameraListItem.EquipmentType = fmCamInfoItem.EquipmentType;          // 画面詳細でメコームの処理に変わるので[追加]
                    // The server entry records each child camera's Guid so the hierarchy can be
                    // rebuilt from the flat list.
                    serverListItem.HierarchicalChildren.Add(CameraListItem.Guid);           // 子属性
                    m_lstEntities.Add(CameraListItem);
                }

            }
        }

        /// <summary>[名称] FM_イベント登録</summary>
        /// <param > なし</param>
        /// <returns > なし</returns>
        private void FM_SetupEvent()
        {
            // Each call adds another VideoControl handler to the current m_frmFm. Calling it twice
            // on the same window makes FaceMatchingForm_VideoControl run twice per event.
            APLog.Print("MainForm", APLog.LogLevel.kLogLevelINFO, "FM_SetupEvent()");

            // 別窓かどうか
            if (m_frmFm == null)
            {
                APLog.Print("MainForm", APLog.LogLevel.kLogLevelINFO, "XMLServerSetup() ★起動失敗");
                return;
            }

            // VideoControl
            m_frmFm.VideoControl += new VideoControlEventHandler(FaceMatchingForm_VideoControl);
        }

        /// <summary>[名称] FM_初期設定</summary>
        /// <param > なし</param>
        /// <returns > なし</returns>
        private void FM_InitialSetup()
        {
            // Pushes language, date format, time notation and then the server/camera list into
            // m_frmFm. The list is sent as m_lstEntities currently holds it, so XMLServerSetup
            // must have run first.
            APLog.Print("MainForm", APLog.LogLevel.kLogLevelINFO, "FM_InitialSetup()");

            // 別窓かどうか
            if (m_frmFm == null)
            {
                APLog.Print("MainForm", APLog.LogLevel.kLogLevelINFO, "FM_InitialSetup() ★起動失敗");
                return;
            }

            // 言語プロパティの設定
            string cul = SettingData.Instance.Culture;
            // Culture codes are compared as exact strings. For example, "en" maps to English, but
            // "en-US" or "EN" matches no branch and falls through to Japanese.
            if (cul == "en")                                            // 英語
            {
                m_frmFm.SetCulture((int)FMWindow.CategoryType.kLangType_English);      // 引き継ぐ必要なし
            }
            else if (cul == "zh-CN")                                    // 中国語
            {
                m_frmFm.SetCulture((int)FMWindow.CategoryType.kLangType_Chinese);
            }
            else if (cul == "ja")                                       // 日本語
            {
                m_frmFm.SetCulture((int)FMWindow.CategoryType.kLangType_Japanese);
            }
            // [BNo.0445]以下を追加対応
            else if (cul == "de")                                       // ドイツ語
            {
                m_frmFm.SetCulture((int)FMWindow.CategoryType.kLangType_Deutsch);      // 引き継ぐ必要なし
            }
            else if (cul == "es")                                       // スペイン語
            {
                m_frmFm.SetCulture((int)FMWindow.CategoryType.kLangType_Espanol);      // 引き継ぐ必要なし
            }
            else if (cul == "fr")                                       // フランス語
            {
                m_frmFm.SetCulture((int)FMWindow.CategoryType.kLangType_Francois);     // 引き継ぐ必要なし
            }
            else if (cul == "it")                                       // イタリア語
            {
                m_frmFm.SetCulture((int)FMWindow.CategoryType.kLangType_Italiano);     // 引き継ぐ必要なし
            }
            else if (cul == "ru")                                       // ロシア語
            {
                m_frmFm.SetCulture((int)FMWindow.CategoryType.kLangType_Russia);       // 引き継ぐ必要なし
            }
            else if (cul == "th")                                       // タイ語
            {
                m_frmFm.SetCulture((int)FMWindow.CategoryType.kLangType_Thai);         // 引き継ぐ必要なし
            }
            else                                                        // 日本語
            {
                m_frmFm.SetCulture((int)FMWindow.CategoryType.kLangType_Japanese);
            }

            // 表示日付形式プロパティの設定
            int index = (int)SettingData.Instance.DateFormat;       // 元のSettingDateの値から変える
            // Settings date-format indices 0 to 4 are remapped to FMWindow category values, for
            // example 0 to kDateType_MD and 4 to kDateType_YMD. Any other index is passed on
            // unchanged as a raw number, unlike Get_FM_InitialSetup, which falls back to
            // kDateType_YMD.
            if (index == 0) index = (int)FMWindow.CategoryType.kDateType_MD;
            else if (index == 1) index = (int)FMWindow.CategoryType.kDateType_DM;
            else if (index == 2) index = (int)FMWindow.CategoryType.kDateType_DM2;
            else if (index == 3) index = (int)FMWindow.CategoryType.kDateType_MD2;
            else if (index == 4) index = (int)FMWindow.CategoryType.kDateType_YMD;
            // [BNo.0504]表示時間形式プロパティの設定
            bool time24 = SettingData.Instance.TimeNotation;
            // The initial 24-hour value never survives, because both branches below overwrite it.
            int time = (int)FMWindow.CategoryType.kTimeType_24hour;   // 24時間表示
            if (time24 == true)
            {
                time = (int)FMWindow.CategoryType.kTimeType_24hour;   // 24時間表示
            }
            else
            {
                time = (int)FMWindow.CategoryType.kTimeType_12hour;   // 12時間表示
            }
            // The mapped date value and time value are applied together in one call.
            m_frmFm.SetDayFormat(index, time);       // 日付フォーマット

            // XMLサーバー情報を設定し、初期処理を実行する
            m_frmFm.SetupDataFromASM200(m_lstEntities);
        }

        /// <summary>[名称] FaceMatchingPanelのVideoControlイベント処理</summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータ</param>
        private void FaceMatchingForm_VideoControl(object sender, clsVideoControlEventArgs e)
        {
            // flgCamera becomes true only when both the server and the camera GUID match. imgInfo
            // is filled only in that case, and playback runs only then.
            bool flgCamera = false;
            ImageAreaUC.ImageInfo imgInfo = new ImageAreaUC.ImageInfo();

            // Every failure below, including an exception from the lookups or from playback, is
            // only logged. The user sees no message except the non-recorder warning.
            try
            {
                // The operation log is written before the camera search, so even requests that
                // find no camera are recorded as a click.
                Gui.GuiLib.OperationLogWriter.Write("OPE_LOG_FACEMATCHING_CLICK_PLAY", 0, 0, "OPE_LOG_FORMNAME_FACEWINDOW");
                APLog.Print("MainForm", APLog.LogLevel.kLogLevelINFO,
                    "FaceMatchingForm_VideoControl()\r\nStackTrace=\r\n" + Environment.StackTrace +
                    "\r\nEquipmentId=" + e.EquipmentId +
                    "\r\nGuid=" + e.GuId +
                    "\r\nPlayTime=" + e.PlayTime +
                    "\r\nCamId=" + e.CamId +
                    "\r\n");

                // カメラの情報を検索する
                Collection<FMServerDataManager.FMSERVER_INFO_INTERFACE> fmServerInfoTbl =
                FMServerDataManager.Instance.GetFMServerInfo();
                // Servers are matched on EquipmentId, then their cameras on GUID. The break below
                // leaves only the camera loop, and the server loop keeps scanning the remaining
                // rows.
                foreach (FMServerDataManager.FMSERVER_INFO_INTERFACE FMServerInfoItem in fmServerInfoTbl)
                {
                    if (e.EquipmentId == FMServerInfoItem.EquipmentID)
                    {
                        Collection<FMServerDataManager.FMSERVER_CAM_INFO_INTERFACE> fmCamInfo =
                        FMServerDataManager.Instance.GetFMServerCameraInfo(FMServerInfoItem.EquipmentID);
                        foreach (FMServerDataManager.FMSERVER_CAM_INFO_INTERFACE fmCamInfoItem in fmCamInfo)
                        {
                            if (e.GuId == fmCamInfoItem.GUID)
                            {
                                imgInfo.equipmentID = fmCamInfoItem.EquipmentID;                // レコーダまたはPC映像装置使用時に継承されているEID
                                imgInfo.equipmentName = fmCamInfoItem.EquipmentName;
                                imgInfo.equipmentType = fmCamInfoItem.EquipmentType;
                                imgInfo.cameraCH = fmCamInfoItem.ChannelID;
                                imgInfo.cameraID = fmCamInfoItem.CameraID;
                                imgInfo.cameraName = fmCamInfoItem.CameraName;
                                // The request is marked as a live command with the Search
                                // get-target. The requested time travels separately in recordTime
                                // to the play call.
                                imgInfo.type = COMMAND_TYPE_LIVE;
                                imgInfo.iconType = EquipmentManager.Instance.GetInfo(fmCamInfoItem.EquipmentID, "IconType", null);
                                imgInfo.additionImageInfo.alarmMessage = "";
                                imgInfo.getTarget = (int)EquipmentDefine.GetTarget.Search;
                                flgCamera = true;
                                break;
                            }
                        }
                    }
                }

                if (flgCamera == true)
                {
                    // Only recorder equipment can play back. Any other type shows a warning and
                    // returns before any window or timer is touched.
                    if (imgInfo.equipmentType != EquipmentDefine.EquipmentType.Recorder)
                    {
                        // レコーダ以外はエラー
                        APLog.Print("MainForm", APLog.LogLevel.kLogLevelINFO,
                            "FaceMatchingForm_VideoControl() ★再生失敗(レコーダーでない)");
                        MessageBox.Show(this._mainRM.GetString("COM_MSG_NOT_RECORDER"),
                            this._mainRM.GetString("COM_MSG_NOT_RECORDER_TITLE"),
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // 再生日時を再生開始時間に換算する
                    AsDateTime recordTime = null;
                    // dtTemp starts as the current local time, and that time becomes recordTime
                    // when the event carries no PlayTime.
                    DateTime dtTemp = DateTime.Now;
                    if (e.PlayTime != null)
                    {
                        // 再生開始時間を決定
                        int preTime = ConstantManager.Instance.GetAsInt("FaceMatchingPrePlayTime");
                        // The pre-roll is read in seconds and must lie between 0 and 86400;
                        // outside that range it is logged and replaced by 5. For example, PlayTime
                        // 10:00:30 with a pre-roll of 5 starts at 10:00:25, and a configured 90000
                        // is also treated as 5.
                        if ((preTime < 0) || (preTime > 86400)) // プラスマイナス1日までの範囲
                        {
                            APLog.Print("MainForm", APLog.LogLevel.kLogLevelINFO,
                                "FaceMatchingForm_VideoControl() ★再生開始時間範囲外エラー");
                            preTime = 5;        // で、仮の値を設定する
                        }
                        dtTemp = (DateTime)e.PlayTime;
                        dtTemp = dtTemp.AddSeconds(preTime * -1);
                        // The pre-rolled time is converted for the camera's equipment. A null
                        // result is only logged, and processing continues with recordTime still
                        // null into the play call.
                        recordTime = EquipmentManager.ToAsDateTime(imgInfo.equipmentID, dtTemp);
                        if (recordTime == null)
                        {
                            APLog.Print("MainForm", APLog.LogLevel.kLogLevelINFO,
                                "FaceMatchingForm_VideoControl()  ★サマータイム取得失敗 dtTemp = " + dtTemp +
                                " equipmentID = " + imgInfo.equipmentID);
                        }
                    }
                    else
                    {
                        recordTime = new AsDateTime(dtTemp);
                    }

                    // ポスサーチウィンドウ、PC映像装置ウィンドウ、画像領域編集ウィンドウが開いている時には、メイン画面に戻して再生を行う
                    if (pnlPosSearch.Visible == true)
                    {
                        // Returning from the POS search panel can be refused. tbrPosSearch.Enabled
                        // is read afterwards, and if it is still false the playback is abandoned.
                        ReturnMainForm();
                        if (tbrPosSearch.Enabled == false)
                        {
                            // 前画面に戻すのがキャンセルボタンの場合は終了
                            return;
                        }
                    }
                    if (_pcMorRectEditControl != null)
                    {
                        if (_pcMorRectEditControl.Visible == true)
                        {
                            // A true result from closing the PC video area editor ends the request
                            // without playback. Otherwise its camera ID is reset to 0 and it
                            // returns to the main form before playback continues.
                            if (_pcMorRectEditControl.PcMorRectEditForm_Close(false) == true)	// 障害No.ASMPF172対応：戻り値処理追加
                            {
                                // 選択中のPC映像機器情報が変更されていないときは終了
                                return;
                            }
                            // レンダリング情報をクリアする
                            _pcMorRectEditControl.CameraId = 0;
                            _pcMorRectEditControl.ReturnMainForm();
                        }
                    }

                    // レポートの選択枠描画を消し
                    StopImageAreaReportEntry();

                    // 一打に行う。再生
                    if (_flgFullScreenForm)
                    {
                        //------------------------------
                        // フルスクリーン化
                        //------------------------------
                        if (_fullScreenForm != null)
                        {
                            // 再生
                            _fullScreenForm.OneStrokePlay(imgInfo, recordTime, SdSearchStatus.SdSearchStatus_Normal, (int)MeComAlmKind.Normal, 0, 0);
                        }
                    }
                    else
                    {
                        //------------------------------
                        // スケーリング対応
                        //------------------------------
                        allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);
                        // In the scaled layout, image areas are switched off before playback and
                        // the switch to one-pane mode, then switched back on after both, so the
                        // change happens while the areas are off.
                        OneStrokePlay(imgInfo, recordTime, SdSearchStatus.SdSearchStatus_Normal, (int)MeComAlmKind.Normal);
                        imageArea_AreaModeChange(ImageAreaUC.AreaModeType.OneMode);         // 領域を1面表示に変更。
                        allIP_SendMessage(WM_MAIN_P_AREA_IMAGEON, 0, IntPtr.Zero);
                    }

                    // フェイスＷＩＮ画面を後ろへ
                    Activate();
                    // The main form is activated and made topmost so the played video appears
                    // above the face window. The timer below later clears TopMost.
                    TopMost = true;

                    // The 500 ms timer undoes TopMost once. The Tick subscription is added on
                    // every successful request, so after n requests one tick runs the handler n
                    // times with the same outcome.
                    m_VideoControlTimer.Interval = 500;
                    m_VideoControlTimer.Enabled = true;
                    m_VideoControlTimer.Tick += new EventHandler(m_VideoControlTimer_Tick);
                }
                else
                {
                    // 該当カメラが見つからない場合
                    APLog.Print("MainForm", APLog.LogLevel.kLogLevelINFO,
                        "FaceMatchingForm_VideoControl() ★再生失敗(該当カメラ無し)");
                }
            }
            catch
            {
                APLog.Print("MainForm", APLog.LogLevel.kLogLevelINFO,
                    "FaceMatchingForm_VideoControl() ★再生失敗(例外発生)");
            }
        }

        /// <summary>
        /// The timer is disabled first so the handler acts on a single tick. Setting TopMost true
        /// then false brings the form to the front and then drops its always-on-top state, so other
        /// windows can cover it again.
        /// </summary>
        private void m_VideoControlTimer_Tick(object sender, EventArgs e)
        {
            if (m_VideoControlTimer != null)
            {
                m_VideoControlTimer.Enabled = false;
                // フェイスＷＩＮ画面を後ろへ
                Activate();
                TopMost = true;
                TopMost = false;
            }
        }

        /// <summary>[名称] FMから呼び出される、画像読み込み・KnowWho実行先画面遷移・FaceWindow表示</summary>
        /// <param name="imageSource">表示画面の画像情報</param>
        /// <param name="face_x">顔検出位置X</param>
        /// <param name="face_y">顔検出位置Y</param>
        /// <param name="face_w">顔検出位置W</param>
        /// <param name="face_h">顔検出位置H</param>
        /// <param name="imageNumber">表示する画像番号</param>
        public bool UCSetFaceImageCall(System.Windows.Media.ImageSource imageSource, int face_x, int face_y, int face_w, int face_h, int imageNumber)
        {
            // Returns false for a null image, an image number outside 1 to 7, or any exception,
            // including the BitmapImage casts below when the source is another ImageSource type.
            try
            {
                if (imageSource == null)
                {
                    return false;
                }
                if (imageNumber < 1 || imageNumber > 7)
                {
                    return false;
                }

                // 別窓FaceWindowを表示している(一つでも)なら
                FM_Show();

                // 壱号機とFaceWindowの番号の対応
                int paneNumber = 0;
                // Image numbers are translated to face-window pane numbers: 1 becomes 3, 2 becomes
                // 1, 3 becomes 2, and 4 to 7 are passed on unchanged.
                switch (imageNumber)
                {
                    case 1:
                        paneNumber = 3;
                        break;
                    case 2:
                        paneNumber = 1;
                        break;
                    case 3:
                        paneNumber = 2;
                        break;
                    default:
                        paneNumber = imageNumber;
                        break;
                }

                // The detected face rectangle is passed on as four decimal strings: x, y, width
                // and height.
                UCKnowWhoSearch.KnowWhoData knowWhoData = new UCKnowWhoSearch.KnowWhoData(
                    face_x.ToString(),
                    face_y.ToString(),
                    face_w.ToString(),
                    face_h.ToString()
                    );

                // AutoFSMonitorのとき imageNumber = 1  ＆& 再生のとき imageNumber = 2
                //--------------------------------------------------
                // ライブ再生  KnowWhoData と UserControl_1or2.cs の SetFaceImage へ
                //--------------------------------------------------
                if (paneNumber == (int)CALRIVEX.control.GUI.MainWindow.FMWindow.PaneType.kPaneTypeTop ||
                    paneNumber == (int)CALRIVEX.control.GUI.MainWindow.FMWindow.PaneType.kPaneTypeBottom)
                {
                    // 各構造体に番号を登録
                    m_frmFm.imgSrc = (System.Windows.Media.Imaging.BitmapImage)imageSource;
                    // For the top and bottom panes, the image and pane number are stored on
                    // m_frmFm before SetFaceImage is called, and the method's result is that
                    // call's result.
                    m_frmFm.imgNum = paneNumber;

                    // 画像を設定し、顔検出処理を行う
                    if (m_frmFm.SetFaceImage(knowWhoData) == true)
                    {
                        // 品質写真用での処理終了
                        return true;
                    }
                    else
                    {
                        // 処理失敗の為KnowWho実行は行わない
                        return false;
                    }
                }
                //--------------------------------------------------
                // メタデータ  KnowWhoData と UCPaneX.xaml.cs の SetKnowWhoImage へ
                //--------------------------------------------------
                else
                {
                    // For any other pane the image goes to SetKnowWhoImage, and the method returns
                    // true without checking that call's outcome.
                    m_frmFm.SetKnowWhoImage((System.Windows.Media.Imaging.BitmapImage)imageSource, paneNumber, knowWhoData);
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>詳細ウィンドウのクローズ時に実行される処理</summary>  // 障害No.ASM200-BUG_00005
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">イベントデータ</param>
        private void FMWindow_Closed(object sender, EventArgs e)
        {
            // Clearing _bFMWinShow and remembering the selected tab lets the window reopen on the
            // same tab. AutoFSMonitorShow overrides this by resetting _fmWinPrevTab to 0 before
            // opening.
            this._bFMWinShow = false;

            // 今回使用したタブ番号を記憶
            this._fmWinPrevTab = m_frmFm.uc_Face.GetSelectedTab();
        }

        /// <summary>auto FSMonitor窓表示用</summary>
        protected void AutoFSMonitorShow(int equipmentID, int cameraID, DateTime gmtTime, string DCTPath)
        {
            // オプション権限チェック
            if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FaceSearch))          // KnowWho検索オプション
            {
                // Each guard below returns silently before the cursor changes, so the wait cursor
                // appears only after the option, permission, camera-partition and server checks
                // all pass.
                return;
            }

            // 権限チェック
            if (!PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION))
            {
                return;
            }

            // 権限チェック　カメラパーティション
            if (cameraID == 0 || !PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, cameraID))
            {
                // A camera ID of 0 is rejected before the partition list is consulted.
                return;
            }

            // カメラIDからFMサーバー管理テーブルにあるか？
            // 詳細画像で確認するのでEquipmentIDはここでは確認しなくてよい。
            if (!FMServerDataManager.Instance.CheckFMServerID(equipmentID))
            {
                return;
            }

            // 一応取得できるか確認。
            if (FMServerDataManager.Instance.GetEquipmentID(cameraID) == 0)
            {
                // A camera that maps to equipment ID 0 counts as unknown and is not shown.
                return;
            }

            this.Cursor = Cursors.WaitCursor;

            // 詳細ウィンドウがあいていなかったら立ち上げる
            // 設定の場合
            if (SettingData.Instance.SystemSettingData.AutoFSMonitorSwitchFlg)
            {
                // 詳細ウィンドウ[add]
                if (this.m_frmFm == null || m_frmFm.IsClose)
                {
                    // Face Window を生成する
                    // 障害No.ASM200-BUG_00005 -->>
                    _fmWinPrevTab = 0;      // 旧品質写真を表示
                    // The face window is opened only when the auto-monitor switch is on and the
                    // window is missing or closed, and then on tab 0.
                    FM_Show();
                    // <<-- 障害No.ASM200-BUG_00005
                }
            }

            // FaceWindow起動済
            if (m_frmFm != null && !m_frmFm.IsClose)
            {
                // The window state is checked again because it may still be closed: the switch may
                // be off, or FM_Show may not have produced an open window.
                string guid = FMServerDataManager.Instance.GetGuidFromEqIdAndCamId(equipmentID, cameraID);
                ArrayList rtAlarms = new ArrayList();
                // A single alarm is built from the equipment ID, the camera's GUID, the GMT time
                // and DCTPath. The time is formatted with the invariant culture so the UI language
                // does not change the text.
                rtAlarms.Add(new ClsRTAlarmListner.RTAlarm(equipmentID.ToString(), guid, gmtTime.ToString(DATE_TIME_PARAM_FORMAT_EVAPI, CultureInfo.InvariantCulture), DCTPath));
                // The alarm is delivered by calling the face control's RTAlarmReceived handler
                // directly, with this form as sender.
                m_frmFm.uc_Face.RTAlarmReceived(this, new RTAlarmEventArgs(rtAlarms));
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>[名称] ASR-400のXMLから取得したカテゴリ一覧情報をセットする。</summary>
        /// <param > なし</param>
        /// <returns > なし</returns>
        private void SetCategoryList()
        {
            // Replaces the shared CommonUtil.CategoryList with the list currently held by
            // FMServerDataManager.
            CommonUtil.CategoryList = FMServerDataManager.Instance.GetCategoryList();
        }
        #endregion

        /// <summary>[名称] FM_初期設定数値計算</summary>
        /// <remarks>(マルチウィンドウ化対応)画面間での引継ぎパラメータの計算だけを抽出した。</remarks>
        private void Get_FM_InitialSetup(out int LangType, out int dayType, out int timeType)
        {
            // Computes the same language, date and time values as FM_InitialSetup but returns them
            // through out parameters without touching m_frmFm. Unmatched inputs fall back to
            // Japanese, year-month-day and 12-hour.
            APLog.Print("MainForm", APLog.LogLevel.kLogLevelINFO, "Get_FM_InitialSetup()");

            // 言語プロパティの設定
            LangType = (int)FMWindow.CategoryType.kLangType_Japanese;        // 日本語
            dayType = (int)FMWindow.CategoryType.kDateType_YMD;
            timeType = (int)FMWindow.CategoryType.kTimeType_12hour;       // 12時間

            string cul = SettingData.Instance.Culture;
            if (cul == "en")                                            // 英語
            {
                LangType = (int)FMWindow.CategoryType.kLangType_English;
            }
            else if (cul == "zh-CN")                                    // 中国語
            {
                LangType = (int)FMWindow.CategoryType.kLangType_Chinese;
            }
            else if (cul == "ja")                                       // 日本語
            {
                LangType = (int)FMWindow.CategoryType.kLangType_Japanese;
            }
            // [BNo.0445]以下を追加対応
            else if (cul == "de")                                       // ドイツ語
            {
                LangType = (int)FMWindow.CategoryType.kLangType_Deutsch;
            }
            else if (cul == "es")                                       // スペイン語
            {
                LangType = (int)FMWindow.CategoryType.kLangType_Espanol;
            }
            else if (cul == "fr")                                       // フランス語
            {
                LangType = (int)FMWindow.CategoryType.kLangType_Francois;
            }
            else if (cul == "it")                                       // イタリア語
            {
                LangType = (int)FMWindow.CategoryType.kLangType_Italiano;
            }
            else if (cul == "ru")                                       // ロシア語
            {
                LangType = (int)FMWindow.CategoryType.kLangType_Russia;
            }
            else if (cul == "th")                                       // タイ語
            {
                LangType = (int)FMWindow.CategoryType.kLangType_Thai;
            }
            else                                                        // 日本語
            {
                LangType = (int)FMWindow.CategoryType.kLangType_Japanese;
            }

            // 表示日付形式プロパティの設定
            int index = (int)SettingData.Instance.DateFormat;       // 元のSettingDateの値から変える
            // Indices outside 0 to 4 leave dayType at its kDateType_YMD default.
            if (index == 0) dayType = (int)FMWindow.CategoryType.kDateType_MD;
            else if (index == 1) dayType = (int)FMWindow.CategoryType.kDateType_DM;
            else if (index == 2) dayType = (int)FMWindow.CategoryType.kDateType_DM2;
            else if (index == 3) dayType = (int)FMWindow.CategoryType.kDateType_MD2;
            else if (index == 4) dayType = (int)FMWindow.CategoryType.kDateType_YMD;
            // [BNo.0504]表示時間形式プロパティの設定
            bool time24 = SettingData.Instance.TimeNotation;
            if (time24 == true)
            {
                timeType = (int)FMWindow.CategoryType.kTimeType_24hour;   // 24時間表示
            }
            else
            {
                timeType = (int)FMWindow.CategoryType.kTimeType_12hour;   // 12時間表示
            }
        }


        #region マルチウィンドウ化対応

        /// <summary>[vph]ウィンドウ情報も同時に更新する。</summary>
        private void VisibilityEnhancementSelectForm_Closed(object sender, EventArgs e)
        {
            // The sender is cast to VisibilityEnhancementSelectForm, so this handler expects to be
            // subscribed only to that form's Closed event.
            VisibilityEnhancementSelectForm p = (VisibilityEnhancementSelectForm)sender;
            APLog.Print("MainForm", APLog.LogLevel.kLogLevelINFO, "VisibilityEnhancementSelectForm_Closed()");

            // Nothing happens unless a selection window is registered. In every case where one is,
            // it is disposed and cleared at the end.
            if (_ieSelectForm != null)
            {
                // OKで閉じたか、キャンセルで閉じたか
                // select時に必ず更新する
                if (p.CusumbtnClick == true)
                {
                    // Only an OK close with Auto, Snowy, Night or Foggy selected goes on to the
                    // control window. A cancel or any other mode just closes the selection window.
                    if ( // 選択肢が自動、雪、夜間、霧の場合
                        p.EnhancementMode == VisibilityEnhancementDataManager.EnhancementSelectMode.Auto ||
                        p.EnhancementMode == VisibilityEnhancementDataManager.EnhancementSelectMode.Snowy ||
                        p.EnhancementMode == VisibilityEnhancementDataManager.EnhancementSelectMode.Night ||
                        p.EnhancementMode == VisibilityEnhancementDataManager.EnhancementSelectMode.Foggy
                        )
                    {
                        // The chosen mode and level are saved from _ieSelectForm before it is
                        // disposed below.
                        ImageEnhanecementPrevSelect = (int)_ieSelectForm.EnhancementMode;
                        ImageEnhanecementPrevLevel = _ieSelectForm.EnhancementLevel;

                        // 現在の選択肢をコンボボックスに反映したものにして見えしばる
                        int comboboxindex = 0;
                        // Maps the selected mode to the control window's combo box index, with the
                        // default case sharing Foggy's index.
                        switch (p.EnhancementMode)
                        {
                            case VisibilityEnhancementDataManager.EnhancementSelectMode.Auto:
                                comboboxindex = (int)VisibilityEnhancementDataManager.VISIBILITY_ENHANCEMENT_DATA_INDEX.ENHANCEMENT_MODE_AUTO;
                                break;
                            case VisibilityEnhancementDataManager.EnhancementSelectMode.Snowy:
                                comboboxindex = (int)VisibilityEnhancementDataManager.VISIBILITY_ENHANCEMENT_DATA_INDEX.ENHANCEMENT_MODE_SNOW;
                                break;
                            case VisibilityEnhancementDataManager.EnhancementSelectMode.Night:
                                comboboxindex = (int)VisibilityEnhancementDataManager.VISIBILITY_ENHANCEMENT_DATA_INDEX.ENHANCEMENT_MODE_NIGHT;
                                break;
                            case VisibilityEnhancementDataManager.EnhancementSelectMode.Foggy:
                            default:
                                comboboxindex = (int)VisibilityEnhancementDataManager.VISIBILITY_ENHANCEMENT_DATA_INDEX.ENHANCEMENT_MODE_FOGGY;
                                break;
                        }


                        // 見え方強調ウィンドウが作られていない場合
                        if (_ieForm == null)
                        {
                            // The control window is created only if none exists. Its delegates
                            // route image sending, enhancement set and clear, exclusion areas and
                            // info back to this form's methods.
                            _ieForm = new VisibilityEnhancementForm(new
                                VisibilityEnhancementForm.StartSendImageDelegate(StartSendImageForIeForm),
                                new VisibilityEnhancementForm.StopSendImageDelegate(StopSendImageForIeForm),
                                new VisibilityEnhancementForm.SetVisibilityEnhancementDelegate(SetVisibilityEnhancement),
                                new VisibilityEnhancementForm.ClearVisibilityEnhancementDelegate(ClearVisibilityEnhancement),
                                new VisibilityEnhancementForm.SetEnhancementExclusionAreaDelegate(SetEnhancementExclusionArea),
                                new VisibilityEnhancementForm.ClearEnhancementExclusionAreaDelegate(ClearEnhancementExclusionArea),
                                new VisibilityEnhancementForm.SetEnhancementInfoDelegate(SetEnhancementInfo),
                                comboboxindex);
                            // Hooking Closed makes closing the control window bring the selection
                            // window back through VisibilityEnhancementForm_Closed.
                            _ieForm.Closed += new EventHandler(VisibilityEnhancementForm_Closed);
                            _ieForm.Show(this);
                        }
                    }
                }
                // Disposing and nulling here is what lets VisibilityEnhancementForm_Closed later
                // see both windows as absent and create a fresh selection window.
                _ieSelectForm.Dispose();
                _ieSelectForm = null;
            }
        }

        /// <summary>[vph]見え方強調コントロールウィンドウクローズ時かCancel処理時にこのClosedが起動する。ここだけは引数が本当のイベントを持つ</summary>
        private void VisibilityEnhancementForm_Closed(object sender, EventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.kLogLevelINFO, "VisibilityEnhancementForm_Closed()");

            // When no control window exists, the new selection window starts with its controls
            // enabled.
            bool off = true;

            if (_ieForm != null)
            {
                // ControlEnableFlg is read before Dispose, because it is carried over into the new
                // selection window's ControlEnable call.
                off = _ieForm.ControlEnableFlg;
                _ieForm.Dispose();
            }
            _ieForm = null;

            // OFFの場合
            if (_ieSelectForm == null && _ieForm == null)
            {
                // A call with a null sender or null e closes the control window without reopening
                // the selection window. Only a real Closed event restarts the cycle.
                if (sender != null && e != null)	// 障害No.ASMPF172対応：必要な処理。
                {
                    // 選択コントロールウィンドウを作成する
                    _ieSelectForm = new VisibilityEnhancementSelectForm(new
                        VisibilityEnhancementSelectForm.SetVisibilityEnhancementDelegate(SetVisibilityEnhancement),
                        new VisibilityEnhancementSelectForm.ClearVisibilityEnhancementDelegate(ClearVisibilityEnhancement),
                        new VisibilityEnhancementSelectForm.SetEnhancementInfoDelegate(SetEnhancementInfo),
                        new VisibilityEnhancementSelectForm.SetEnhancementExclusionAreaDelegate(SetEnhancementExclusionArea),
                        new VisibilityEnhancementSelectForm.ClearEnhancementExclusionAreaDelegate(ClearEnhancementExclusionArea),
                        new VisibilityEnhancementSelectForm.WriteImgaeEnhancementLogDelegate(WriteVisibilityEnhancementLog));

                    // ほかのウィンドウの表示設定からコントロール
                    _ieSelectForm.ControlEnable(off);
                    // Subscribing here closes the loop: the selection window opens the control
                    // window, and the control window reopens the selection window.
                    _ieSelectForm.Closed += new EventHandler(VisibilityEnhancementSelectForm_Closed);
                    _ieSelectForm.Show(this);
                }
            }
        }

        /// <summary>スタート開始時に、順番(?)を保証するため別関数で作成する。</summary>
        protected void StartSendImageForIeForm()
        {
            // Routes the start request to the allocated image areas in the scaled layout, or to
            // _fullScreenForm in full screen. When _fullScreenForm is null in full-screen mode
            // nothing is sent.
            APLog.Print("MainForm", APLog.LogLevel.kLogLevelINFO, "StartSendImage()");

            if (!_flgFullScreenForm)
            {
                //------------------------------
                // スケーリング対応
                //------------------------------
                // アロケート領域にメッセージ送信
                allIP_SendMessageString(
                    WMP_MAIN_P_START_IMAGE_SEND,
                    "");
            }
            else
            {
                //------------------------------
                // フルスクリーン化
                //------------------------------
                if (_fullScreenForm != null)
                {
                    // 別画面へ要求開始送信要求を送る
                    _fullScreenForm.StartSendImage();
                }
            }
        }

        /// <summary>ストップ開始時に、順番(?)を保証するため別関数で作成する。</summary>
        protected void StopSendImageForIeForm()
        {
            // The stop counterpart of StartSendImageForIeForm, with the same routing and the same
            // silent no-op when the full-screen form is null.
            APLog.Print("MainForm", APLog.LogLevel.kLogLevelINFO, "StopSendImage()");

            if (!_flgFullScreenForm)
            {
                //------------------------------
                // スケーリング対応
                //------------------------------
                // アロケート領域にメッセージ送信
                allIP_SendMessageString(
                    WMP_MAIN_P_STOP_IMAGE_SEND,
                    "");
            }
            else
            {
                //------------------------------
                // フルスクリーン化
                //------------------------------
                if (_fullScreenForm != null)
                {
                    // 別画面へ要求停止送信要求を送る
                    _fullScreenForm.StopSendImage();
                }
            }
        }
        #endregion

        #region vph

        /// <summary>[vph]見え方強調開始</summary>
        private void StartSendImage()
        {
            // Unlike StartSendImageForIeForm, always sends to the allocated image areas, whatever
            // _flgFullScreenForm holds.
            APLog.Print("MainForm", APLog.LogLevel.kLogLevelINFO, "StartSendImage()");

            // アロケート領域にメッセージ送信
            allIP_SendMessageString(
                WMP_MAIN_P_START_IMAGE_SEND,
                "");
        }

        /// <summary>[vph]見え方強調停止</summary>
        private void StopSendImage()
        {
            // Like StartSendImage, always sends to the allocated image areas, whatever the
            // full-screen state.
            APLog.Print("MainForm", APLog.LogLevel.kLogLevelINFO, "StopSendImage()");

            // アロケート領域にメッセージ送信
            allIP_SendMessageString(
                WMP_MAIN_P_STOP_IMAGE_SEND,
                "");
        }
        


        /// <summary>[vph]見え方強調で設定送信する。</summary>
        protected void SetVisibilityEnhancement(EnhancementInfo ei, bool set)
        {
            // The parameter set is written to the debug log before the message is built, together
            // with the current setting-mode flag.
            VisibilityEnhancementDataManager.Instance.WriteDebugLogForVisibilityEnhancementParam(
                "MainAp",
                "SetVisibilityEnhancement() ImageEnhanecementSettingMode = " + ImageEnhanecementSettingMode.ToString(),
                ei);

            //////////////////////////////////////////////////////////////////////////////////////////////////////////
            //// コマンドを SendMessageにて送信⇒CMAPIで処理というスタイルの為、通信しない場合でも通信用にキャストする。
            //////////////////////////////////////////////////////////////////////////////////////////////////////////
            string message = "";
            // The message is a positional comma list: 3 snow fields, 6 DTCC fields and 7
            // frame-synthesis fields, then the set flag, the setting-mode flag and the previous
            // selection, 19 fields in all. It carries no field names, so adding or reordering a
            // field shifts every field after it.
            message += ei.ParamSnow.IsUse.ToString() + ",";
            message += ei.ParamSnow.Mode.ToString() + ",";
            message += ei.ParamSnow.Level.ToString() + ",";
            message += ei.ParamDtcc.IsUse.ToString() + ",";
            message += ei.ParamDtcc.Mode.ToString() + ",";
            message += ei.ParamDtcc.Level.ToString() + ",";
            message += ei.ParamDtcc.Brightness.ToString() + ",";
            message += ei.ParamDtcc.ColorLevel.ToString() + ",";
            message += ei.ParamDtcc.Size.ToString() + ",";
            message += ei.ParamFrmsyn.IsUse.ToString() + ",";
            message += ei.ParamFrmsyn.Type + ",";
            message += ei.ParamFrmsyn.Precision + ",";
            message += ei.ParamFrmsyn.Range + ",";
            message += ei.ParamFrmsyn.DetectMode + ",";
            message += ei.ParamFrmsyn.DetectLevel + ",";
            message += ei.ParamFrmsyn.NoiseLevel + ",";
            // Booleans from IsUse appear as "True" or "False", while the set and setting-mode
            // flags are written as "1" or "0". For example, set = true with setting mode off ends
            // the message with "1,0,<previous selection>".
            if (set == true)
                message += "1,";
            else
                message += "0,";
            if (ImageEnhanecementSettingMode == true)
                message += "1";
            else
                message += "0";
            // The previous selection from MaintenanceData is the last field. The sent flag and
            // PrevSendEnhancementInfo that follow are recorded before routing, so they are updated
            // even when nothing is sent.
            message += "," + MaintenanceData.Instance.VisibilityEnhancementPrevSelect;

            // 見え方強調が送信されたことを覚えておく
            VisibilityEnhancementDataManager.Instance.PrevSendVisibilityEnhancementMode = true;

            // 最後に送った強調情報を退避する。[vph]
            VisibilityEnhancementDataManager.Instance.PrevSendEnhancementInfo = ei;

            // Scaled layout sends to the allocated image areas. Full screen forwards the same
            // message to _fullScreenForm and skips sending when that form is null.
            if (!_flgFullScreenForm)
            {
                //------------------------------
                // スケーリング対応
                //------------------------------
                // アロケート領域にメッセージ送信
                allIP_SendMessageString(
                    WMP_MAIN_P_VISIBILITY_ENHANCEMENT,
                    message);
            }
            else
            {
                //------------------------------
                // フルスクリーン化
                //------------------------------
                if (_fullScreenForm != null)
                {
                    // 別画面へ要求送信要求を送る
                    _fullScreenForm.SetVisibilityEnhancement(message);
                }
            }
        }

        /// <summary>見え方強調を解除する。</summary>
        protected void ClearVisibilityEnhancement()
        {
            // Clearing sends only the setting-mode flag. PrevSendVisibilityEnhancementMode is
            // reset to false, while PrevSendEnhancementInfo keeps the last parameters sent.
            APLog.Print("MainForm", APLog.LogLevel.kLogLevelINFO, "ClearVisibilityEnhancement() ImageEnhanecementSettingMode = " + ImageEnhanecementSettingMode.ToString());

            // The clear message is a single character, "1" when setting mode is on and "0"
            // otherwise.
            string message = "";
            if (ImageEnhanecementSettingMode == true)
                message += "1";
            else
                message += "0";

            // 見え方強調が解除されたことを覚えておく
            VisibilityEnhancementDataManager.Instance.PrevSendVisibilityEnhancementMode = false;

            // Routing matches SetVisibilityEnhancement: the allocated image areas in the scaled
            // layout, or _fullScreenForm in full screen, where a null form means nothing is sent.
            if (!_flgFullScreenForm)
            {
                //------------------------------
                // スケーリング対応
                //------------------------------
                // アロケート領域にメッセージ送信
                allIP_SendMessageString(
                    WMP_MAIN_P_VISIBILITY_ENHANCEMENT_CLEAR,
                    message);
            }
            else
            {
                //------------------------------
                // フルスクリーン化
                //------------------------------
                if (_fullScreenForm != null)
                {
                    // 別画面へ要求送信要求を送る
                    _fullScreenForm.ClearVisibilityEnhancement(message);
                }
            }
        }
        #endregion
    }
}
