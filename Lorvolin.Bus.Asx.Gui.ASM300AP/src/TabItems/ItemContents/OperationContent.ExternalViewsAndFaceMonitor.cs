/*
 * Handles the operation screen's actions that reach outside the live view. These are starting an
 * external heatmap process, switching the screen to the POS grid and back, opening the
 * face-matching window and playing the recorder video it asks for, and turning PC-MOR on or off.
 * Entering POS saves the menu flyout state and the enabled state of the top toolbar buttons into
 * pos* fields, and the return path restores them, so Pos_Click and Home_Click work as a pair. The
 * face-matching window is created on first request and is fed _commonData.m_lstEntities, which
 * FaceMonitorDataSetup rebuilds from the face server and camera settings. PC-MOR changes reach the
 * live processes as notifications through _liveIP_Assist.WcfCtl.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Xml.XPath;
using MahApps.Metro.Controls;
using MahApps.Metro.Controls.Dialogs;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using static Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers;
using Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using CALRIVEX.control.GUI.FMPanel.FaceMatching;
using CALRIVEX.control.GUI.FMPanel.FaceMatching.Pages;
using CALRIVEX.control.GUI.ASM300Ap.FromMain;
using AreaModeType = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType;
using PlayStateType = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.PlayStateType;
using ImageInfo = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.ImageInfo;
using Camera = CALRIVEX.control.GUI.FMPanel.Genetec.Sdk.Entities.Camera;
using JsonUtil = PersonRegist.JsonUtil;
using XmlConfig = PersonRegist.XmlConfig;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents
{
    /// <summary>
    /// OperationContent.xaml の相互作用ロジック
    /// </summary>
    public partial class OperationContent : Border, IDisposable
    {
        // Heatmap起動
        private void heatmapButton_Click(object sender, RoutedEventArgs e)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "mnuHeatmap_Click()");

            // 操作履歴ログ格納
            OperationLogWriterLap("OPE_LOG_START_HEATMAP");

            // The launch happens only when no process named DataVisualizer is running, so repeated
            // clicks while it runs start nothing new; the operation log entry above is still
            // written every time.
            if (Process.GetProcessesByName("DataVisualizer").Length == 0)
            {
                // The heatmap data is written before the process is started, not after.
                HeatmapManager.Instance.WriteData();
                StartExternalApplication("HeatmapName", "HeatmapWaitTime", "HeatmapArguments");
                // Blocks the UI thread for three seconds, then DoEvents processes the window
                // messages that queued up during the pause.
                Thread.Sleep(3000);
                System.Windows.Forms.Application.DoEvents();
            }
        }

        #region HeatmapMethod

        /// <summary>
        /// 外部アプリケーションの起動
        /// </summary>
        /// <param name="name">アプリケーション名を指定する定数の名称</param>
        /// <param name="wait">起動後の待ち時間を設定する定数の名称</param>
        /// <param name="arguments">起動時のコマンドライン引数を指定する定数の名称</param>
        private void StartExternalApplication(string name, string wait, string arguments, bool limited = false)
        {
            // Every failure inside, including a missing name constant, is caught and only logged,
            // so callers never see an exception.
            try
            {
                // The launched file is the executable's own folder joined with a backslash to the
                // file name held in the constant named by the name parameter.
                string path = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + @"\" + ConstantManager.Instance.GetAsString(name);
                // The default of 10000 stays in force when the wait constant is missing or cannot
                // be read as an integer, because the lookup's exception is swallowed.
                int waitTime = 10000;
                try
                {
                    waitTime = ConstantManager.Instance.GetAsInt(wait);
                }
                catch
                {
                }
                // args stays null when the arguments constant is missing, which the check below
                // treats like an empty value.
                string args = null;
                try
                {
                    args = ConstantManager.Instance.GetAsString(arguments);
                }
                catch
                {
                }
                bool result = false;
                // A null or empty argument string selects the overload without arguments, so no
                // empty argument is passed to the process.
                if (string.IsNullOrEmpty(args) == true)
                {
                    result = LimitedProcess.Start(path, waitTime, limited);
                }
                else
                {
                    result = LimitedProcess.Start(path, waitTime, limited, args);
                }
                // A false result from LimitedProcess.Start adds a failure line to the log; no
                // exception is raised.
                if (result == false)
                {
                    APLog.Print("MainForm", APLog.LogLevel.DEBUG, "StartExternalApplication() ★起動失敗");
                }
                APLog.Print("MainForm", APLog.LogLevel.DEBUG, "StartExternalApplication() 起動成功 pass=" + path);
            }
            catch (Exception ex)
            {
                APLog.Print("MainForm", APLog.LogLevel.DEBUG, "StartExternalApplication() ★ex=" + ex.ToString());
            }
        }

        /// <summary>
        /// 外部アプリケーションの停止
        /// </summary>
        /// <param name="name">アプリケーション名を指定する定数の名称</param>
        /// <param name="waitTime">終了時のウィンドウ応答待ち時間を設定する定数の名称</param>
        /// <param name="directlyTerminate">待ち時間消化後も起動が解除されていない場合強制終了するかどうか</param>
        private void StopExternalApplication(string name, string waitTime, bool directlyTerminate)
        {
            try
            {
                // Unlike the start path, these lookups are not guarded one by one: a missing
                // constant throws, the catch below logs it, and nothing is stopped.
                string path = ConstantManager.Instance.GetAsString(name);
                int reponseWaitTime = ConstantManager.Instance.GetAsInt(waitTime);
                // The process is found by the configured file name without folder or extension,
                // e.g. a constant value "Tool.exe" targets processes named "Tool".
                LimitedProcess.Stop(Path.GetFileNameWithoutExtension(path), reponseWaitTime, directlyTerminate);
            }
            catch (Exception ex)
            {
                APLog.Print("MainForm", APLog.LogLevel.DEBUG, "StopExternalApplication() ★ex=" + ex.ToString());
            }
        }

        #endregion

        #region パーソナル観覧から一時的に切り替える
        /// <summary>
        /// Switches the screen to the POS grid: it closes the report download form, closes the menu
        /// flyout, hides the LiveIP child windows and disables the menu, control panel and top
        /// toolbar until Home_Click restores them.
        /// </summary>
        private async void Pos_Click(object sender, RoutedEventArgs e)
        {
            // ダウンロード画面表示中だった場合、閉じる
            if (this._reportEntryForm != null)
            {
                // While a download is running the whole switch is abandoned, so no state has been
                // saved or changed yet.
                if (this._reportEntryForm.IsDownloading())
                {
                    return;
                }

                // The closing flag is set before Close is called so the form sees it during its
                // own closing handling.
                this._reportEntryForm.FrmClosingFlg = true;
                this._reportEntryForm.Close();
            }
            // LiveMonitorのメニューからPOSボタンを押したのでログを記録
            CommonControlEvent.OperationLogWriterLap("POS Server,OPE_LOG_POS_MONITOR_MOVE", false, false, false, _commonData);

            // The flyout state is kept so Home_Click can reopen the menu only if it was open when
            // POS was entered.
            posLastFlyoutState = _isMenuOpen;
            if (_isMenuOpen == true)
            {
                // 開かれているメニューを閉じる

                this.MenuSepalator_MouseLeftButtonDown(null, null);
            }

            // A second click while the POS grid is already visible does nothing; if Initialize
            // returns false the screen stays as it is, although the log entry has been written and
            // the menu already closed.
            if (this._posControl != null && this.PosGrid.IsVisible == false)
            {
                if (this._posControl.Initialize() == true)
                {
                    // The child windows are hidden on a worker thread; the await resumes on the UI
                    // thread, so the control changes below run there.
                    await Task.Run(() =>
                    {
                        foreach (Process childProcess in this._liveIP_Assist.LiveIP) {
                            this._liveIP_Assist.HideChildProcess(childProcess.MainWindowHandle);
                            };
                    });

                    this.PosGrid.Visibility = Visibility.Visible;

                    // 戻るボタンを使用可能にする。POSボタンを使用不可にする。
                    ToolbarPos.IsEnabled = false;
                    ToolbarHome.IsEnabled = true;

                    // Called after the grid becomes visible so the live area is sized for the POS
                    // layout.
                    AdjustLiveIpSize();
                    //結果一覧表示カスタマイズ（ウィンドウ表示）
                    //POSウィンドウ表示中は画像エリアとコントロールパネルでの操作を全て不可とする

                    MenuPanelGrid.IsEnabled = false;
                    ControlPanelArea.IsEnabled = false;

                    // トップツールバーボタンの操作制御状況を退避する
                    posToolbarCropping05 = ToolbarCropping05.IsEnabled;
                    posToolbarCropping01 = ToolbarCropping01.IsEnabled;
                    posToolbarDecorder = ToolbarDecorder.IsEnabled;
                    posToolbarReporting = ToolbarReporting.IsEnabled;
                    posToolbarFullScreen = ToolbarFullScreen.IsEnabled;
                    posToolbarPicturePreservation = ToolbarPicturePreservation.IsEnabled;
                    posToolbarPrint = ToolbarPrint.IsEnabled;

                    // トップツールバーを操作できないように制御する
                    posTopToolBarTray = TopToolBarTray.IsEnabled;

                    // ボタンを使用不可にする
                    ToolbarCropping05.IsEnabled = false;
                    ToolbarCropping01.IsEnabled = false;
                    ToolbarDecorder.IsEnabled = false;
                    ToolbarReporting.IsEnabled = false;
                    ToolbarFullScreen.IsEnabled = false;
                    ToolbarPicturePreservation.IsEnabled = false;
                    ToolbarPrint.IsEnabled = false;
                    TopToolBarTray.IsEnabled = false;
                    // Marks POS as shown; ReturnMainForm's caller Home_Click clears it after a
                    // successful return.
                    _isPosVisible = true;
                }
            }
        }
        private void Home_Click(object sender, RoutedEventArgs e)
        {
            // 戻る前の状態を退避
            // 映像エリアが1ストローク再生の場合は表示中の映像を
            // 記憶しているのでそのストロークを表示する。
            ImageInfo? bkInfo = null;
            // The image area state is read before ReturnMainForm, which stops the POS image area,
            // so the stroke shown in POS can be replayed on the main screen.
            AsDateTime bkTime;
            _posControl.GetImageAreaInfo(out bkInfo, out bkTime);


            // The menu is reopened only when it was open on entering POS and is closed now,
            // avoiding a toggle that would close it.
            if (this._isMenuOpen == false && posLastFlyoutState)
            {
                // メニューを開く
                this.MenuSepalator_MouseLeftButtonDown(null, null);
            }

            // When ReturnMainForm refuses because of unsaved notes, nothing below runs and the
            // screen stays on POS with its disabled controls.
            if (this.ReturnMainForm() == true)
            {
                // ボタンの使用許可を入れ替える
                ToolbarPos.IsEnabled = true;
                ToolbarHome.IsEnabled = false;

                // MOR設定画面から戻る場合はPanelをイネーブルに戻しておく必要がある。
                // （メイン画面遷移後のコールタイミングの都合及びコードの簡素化のため。）
                MenuPanelGrid.IsEnabled = true;
                ControlPanelArea.IsEnabled = true;

                MenuPanelGrid.IsEnabled = true;
                ControlPanelArea.IsEnabled = true;

                // パーソナル観覧開始時にトップツールバーボタンの操制御状況を退避したものを復元する
                ToolbarCropping05.IsEnabled = posToolbarCropping05;
                ToolbarCropping01.IsEnabled = posToolbarCropping01;
                ToolbarDecorder.IsEnabled = posToolbarDecorder;
                ToolbarReporting.IsEnabled = posToolbarReporting;
                ToolbarFullScreen.IsEnabled = posToolbarFullScreen;
                ToolbarPicturePreservation.IsEnabled = posToolbarPicturePreservation;
                ToolbarPrint.IsEnabled = posToolbarPrint;
                TopToolBarTray.IsEnabled = posTopToolBarTray;
                _isPosVisible = false;

                _posControl.StopImageArea();


                // 表示していた映像に...
                if (bkInfo != null && bkTime != null)
                {
                    _commonControl.OneStrokePlay((ImageInfo)bkInfo, bkTime, SdSearchStatus.Normal, 0);
                }

                // Runs the area click handling after the return so the main screen reacts as if
                // the image area had been clicked.
                imageArea_AreaClick();
            }
        }
        /// <summary>
        /// Returns false only when a POS control exists, _changePosSetting is false and
        /// CheckNoteUnsaved returns false; in that case POS stays shown and the POS toolbar button
        /// keeps the state Pos_Click gave it. Every other path hides the grid and returns true.
        /// </summary>
        private bool ReturnMainForm()
        {
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("MainForm", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.INFO, "ReturnMainForm_Click()");

            //未登録のメモが残っている場合は、登録処理を行う
            if ((this._posControl != null) && (_changePosSetting == false) && (this._posControl.CheckNoteUnsaved() == false))
            {
                //未登録状態が残っているので、画面戻りは中止。
                return false;
            }

            if (this._posControl != null)
            {
                this._posControl.OperationLogWriterLap("POS Server,OPE_LOG_POS_MAIN_MONITOR_MOVE");
                this._posControl.StopImageArea();
                // Hidden rather than Collapsed, so the grid keeps its layout space while
                // invisible.
                this.PosGrid.Visibility = Visibility.Hidden;
            }

            // Resizes the live area after the grid is hidden so it fills the main layout again.
            AdjustLiveIpSize();
            //PosグリッドからLiveMonitorへ戻るメゾット。
            if (this._posControl != null)
            {
                // POSボタンを使用可能にする。
                ToolbarPos.IsEnabled = true;
            }
            else
            {
                // POSボタンを使用不可にする。
                ToolbarPos.IsEnabled = false;
            }
            // The return button is disabled on both paths because the screen is now the main view.
            ToolbarHome.IsEnabled = false;

            return true;
        }
        #endregion

        #region 映像再生関連
        /// <summary>
        /// ビデオ再生開始通知受けて（例：①レポート映像一覧で映像クリックで再生開始②ホットキー再生など）
        /// </summary>
        private void PlayStarted()
        {
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("MainForm", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.WARN, "PlayStarted()");
            // Stops the report form's video whenever another playback starts, so only one of them
            // plays at a time.
            if (this._reportEntryForm != null)
            {
                this._reportEntryForm.StopImageArea();
            }
        }
        #endregion

        #region 顔認証画面
        #region public method

        /// 表示撮影候補を表示する
        /// <summary>
        /// 表示撮影候補を表示する
        /// </summary>
        public void FM_Show()
        {
            // Any exception while creating or showing the window is logged and the window request
            // is dropped.
            try
            {
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("MainForm", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.DEBUG, "FM_Show()");

                // 操作履歴ログ格納
                CommonControlEvent.OperationLogWriterLap("OPE_LOG_FORMNAME_FACEMATCHING", false, false, false, _commonData);

                // When called from another thread the method queues itself on the UI thread and
                // returns; the queued call does the actual work.
                if (this.Dispatcher.CheckAccess() == false)
                {
                    this.Dispatcher.BeginInvoke(new Action(FM_Show));
                    return;
                }
                // The window is created only while the field is null, and its events and
                // culture/date settings are applied once per instance right after creation.
                if (this._faceMonitor == null)
                {
                    // The tab saved by FMWindow_Closed is passed in so the window reopens on the
                    // tab the user last had.
                    this._faceMonitor = new FMWindow(_fmWinPrevTab);
                    _faceMonitor.Closed += FMWindow_Closed;

                    FM_SetupEvent();
                    FM_InitialSetup();
                }

                // A hidden window is shown and its saved window state restored; a visible one is
                // shown again only when its IsClose flag is set, which is then cleared.
                if (this._faceMonitor.IsVisible == false)
                {
                    _faceMonitor.Show(true, 1024);

                    // ウィンドウの状態を復元する
                    this._faceMonitor.SetWindowState();
                }
                else
                {
                    if (this._faceMonitor != null && this._faceMonitor.IsClose == true)
                    {
                        _faceMonitor.Show(true, 1024);
                        this._faceMonitor.IsClose = false;

                        // ウィンドウの状態を復元する
                        this._faceMonitor.SetWindowState();
                    }
                }

                // 表示中起動中であればアクティブにする
                _faceMonitor.Activate();
            }
            catch (Exception ex)
            {
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("MainForm", APLog.LogLevel.DEBUG, "FM_Show() ★起動失敗 : " + ex);
            }
        }

        private void FaceMonitor_Click(object sender, RoutedEventArgs e)
        {
            FM_Show();
        }

        /// 画面クローズイベントを取得する
        /// <summary>
        /// 画面閉じるイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void FMWindow_Closed(object sender, EventArgs e)
        {
            // Stores the selected tab when the window closes so the next FMWindow constructed in
            // FM_Show starts on it.
            _fmWinPrevTab = _faceMonitor.uc_Face.GetSelectedTab();
        }

        /// 表示撮影候補のイベントを追加する
        /// <summary>
        /// 表示撮影候補のイベントを追加する
        /// </summary>
        public void FM_SetupEvent()
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "FM_SetupEvent()");

            if (this._faceMonitor == null)
            {
                APLog.Print("MainForm", APLog.LogLevel.DEBUG, "XMLServerSetup() ★起動失敗");
                return;
            }

            // Playback requests from the face-matching window are routed to
            // FaceMatchingForm_VideoControl; FM_Show subscribes only when it creates the window,
            // so one window gets one handler.
            _faceMonitor.VideoControl += new CALRIVEX.control.GUI.FMPanel.FaceMatching.Pages.VideoControlEventHandler(FaceMatchingForm_VideoControl);
        }

        /// 表示撮影候補初期化処理
        /// <summary>
        /// 表示撮影候補初期化処理(多言語対応)
        /// </summary>
        public void FM_InitialSetup()
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "FM_InitialSetup()");

            if (this._faceMonitor == null)
            {
                APLog.Print("MainForm", APLog.LogLevel.DEBUG, "FM_InitialSetup() ★起動失敗");
                return;
            }

            //言語設定
            string CurCulture = RegistryAssistant.Instance.Culture;
            // Maps the registry culture to the window's culture index: en 0, zh-CN 1, ja 2, de 3,
            // es 4, fr 5, it 6, ru 7, th 8.
            if (CurCulture == "en")
            {
                _faceMonitor.SetCulture(0);
            }
            else if (CurCulture == "zh-CN")
            {
                _faceMonitor.SetCulture(1);
            }
            else if (CurCulture == "ja")
            {
                _faceMonitor.SetCulture(2);
            }
            else if (CurCulture == "de")
            {
                _faceMonitor.SetCulture(3);
            }
            else if (CurCulture == "es")
            {
                _faceMonitor.SetCulture(4);
            }
            else if (CurCulture == "fr")
            {
                _faceMonitor.SetCulture(5);
            }
            else if (CurCulture == "it")
            {
                _faceMonitor.SetCulture(6);
            }
            else if (CurCulture == "ru")
            {
                _faceMonitor.SetCulture(7);
            }
            else if (CurCulture == "th")
            {
                _faceMonitor.SetCulture(8);
            }
            else
            {
                // Any culture not listed above gets index 2, the same as ja.
                _faceMonitor.SetCulture(2);
            }

            //年月日表示設定
            int tdv = (int)RegistryAssistant.Instance.DateFormat;

            // Remaps the registry date format to the window's numbering: 0→4, 1→2, 2→3, 3→0, 4→1;
            // any other value passes through unchanged, e.g. 3 becomes 0 and 7 stays 7.
            int FaceDay = tdv;
            if (tdv == 0)
            {
                FaceDay = 4;
            }
            else if (tdv == 1)
            {
                FaceDay = 2;
            }
            else if (tdv == 2)
            {
                FaceDay = 3;
            }
            else if (tdv == 3)
            {
                FaceDay = 0;
            }
            else if (tdv == 4)
            {
                FaceDay = 1;
            }

            //時刻表記設定
            bool isHour = RegistryAssistant.Instance.TimeNotation;
            int FaceTime = 0;		//24H times
            // true selects 0 (24-hour display), false selects 1 (12-hour display).
            if (isHour == true)
            {
                FaceTime = 0;
            }
            else //isHour == false
            {
                FaceTime = 1; 		//12H times
            }

            _faceMonitor.SetDayFormat(FaceDay, FaceTime);
            // Hands the window the server and camera entities that FaceMonitorDataSetup built into
            // the shared list.
            _faceMonitor.SetupDataFromASM200(_commonData.m_lstEntities);
        }

        #endregion

        #region private method

        #region イベント

        /// 表示撮影候補の再生指示イベントを発生させる
        /// <summary>
        /// 表示撮影候補の再生指示イベントを発生させる
        /// </summary>
        /// <param name="sender">イベント元</param>
        /// <param name="e">表示撮影候補クラス</param>
        private void FaceMatchingForm_VideoControl(object sender, clsVideoControlEventArgs e)
        {
            // Set only when a camera matching both the server equipment ID and the GUID is found;
            // playback depends on it.
            bool isVidioPlayerExec = false;

            try
            {
                //顔認証画面での再生ボタンイベントをカウントする。
                GuiLib.OperationLogWriter.Write("OPE_LOG_FACEMATCHING_CLICK_PLAY", 0, 0, //※顔認証画面での再生ボタンイベント対応
                    "OPE_LOG_FORMNAME_FACEWINDOW");//※顔認証画面での再生ボタンイベント対応

                APLog.Print("MainForm", APLog.LogLevel.DEBUG, "FaceMatchingForm_VideoControl()\r\nStackTrace=\r\n" +
                          Environment.StackTrace + "\r\nEquipmentId=" + e.EquipmentId + "\r\nGuid=" + e.GuId +
                          "\r\nPlayTime=" + e.PlayTime + "\r\nCamId=" + e.CamId + "\r\n");

                #region FaceMatchingに問い合わせ

                // →FaceMatchingから渡されて来た情報でGUIDが等しいデバイスの情報を取得
                //  おそらく、FaceMatchingのカメラIDは、EquipmentManagerのGUIDと同値と思われる
                //  →CAM_ID＝CAMERA Table の GUID
                string type = "NW";
                ImageInfo entry = new ImageInfo();

                // Scans every face server with the requested equipment ID and, within it, the
                // cameras for the requested GUID; if several servers share that ID, the last match
                // found wins.
                foreach (FMServerDataManager.FMSERVER_INFO_INTERFACE fmServerInfo in FMServerDataManager.Instance.GetFMServerInfo())
                {
                    if (e.EquipmentId == fmServerInfo.EquipmentID)
                    {
                        foreach (FMServerDataManager.FMSERVER_CAM_INFO_INTERFACE cam in FMServerDataManager.Instance.GetFMServerCameraInfo(fmServerInfo.EquipmentID))
                        {
                            if (e.GuId == cam.GUID)
                            {
                                // Guidが見つかったので、それに対応するカメラの情報を取得
                                entry.equipmentID = cam.EquipmentID;
                                entry.equipmentName = cam.EquipmentName;
                                entry.equipmentType = cam.EquipmentType;
                                entry.cameraCH = cam.ChannelID;
                                entry.cameraID = cam.CameraID;
                                entry.cameraName = cam.CameraName;
                                entry.type = type;
                                entry.iconType = EquipmentManager.Instance.GetInfo(cam.EquipmentID, "IconType");
                                entry.additionImageInfo.alarmMessage = "";
                                entry.getTarget = 0;
                                isVidioPlayerExec = true;
                                // break leaves only the camera loop; the server loop goes on with
                                // the remaining servers.
                                break;
                            }
                        }
                    }
                }
                #endregion

                if (isVidioPlayerExec == true)
                {
                    // 見つかったGUIDに対応するカメラに再生を指示
                    if (entry.equipmentType != (Byte)EquipmentType.Recoder) // 機種を判断するときは型をあわせる
                    {
                        // エンコーダだったので、再生しない。
                        APLog.Print("MainForm", APLog.LogLevel.DEBUG, "FaceMatchingForm_VideoControl() ★再生失敗(レコーダーでない)");
                        // Only recorders can play back, so a matched camera on any other equipment
                        // type ends the request here.
                        return;
                    }

                    AsDateTime playTime = null;
                    DateTime nTime = DateTime.Now;
                    if (e.PlayTime != null)
                    {
                        // A constant that is missing or not an integer throws here, and the outer
                        // catch logs it without playing.
                        int prePlayTime = ConstantManager.Instance.GetAsInt("FaceMatchingPrePlayTime");

                        // 範囲外の場合は前後5秒を返還するように元の値(操作者の指定)を使用する
                        if (prePlayTime < 0 || prePlayTime > 86400)
                        {
                            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "FaceMatchingForm_VideoControl() ★再生開始時間範囲外エラー");
                            // Values below 0 or above 86400 seconds (one day) fall back to a
                            // 5-second lead.
                            prePlayTime = 5;
                        }

                        nTime = (DateTime)e.PlayTime;
                        // Playback starts earlier than the reported time by the lead, e.g. a play
                        // time of 10:00:30 with a lead of 5 becomes 10:00:25.
                        nTime = nTime.AddSeconds(prePlayTime * -1);

                        // The shifted time is converted through EquipmentManager using the
                        // recorder's equipment ID; without a play time, the current local time is
                        // wrapped directly with no such conversion.
                        playTime = EquipmentManager.ToAsDateTime(entry.equipmentID, nTime);
                    }
                    else
                    {
                        playTime = new AsDateTime(nTime);
                    }

                    if (PosGrid.IsVisible == true)
                    {

                        // ReturnMainForm leaves the POS button disabled when it refuses to leave
                        // POS, so the button's state tells whether the return was cancelled.
                        ReturnMainForm();
                        if (ToolbarPos.IsEnabled == false)
                        {
                            // キャンセルされたので、何もしない。
                            return;
                        }
                    }
                    // 再生するストロークからレポートダウンロードタブの映像を停止する
                    StopImageAreaReportEntry();

                    // 再生する
                    _commonControl.OneStrokePlay(entry, playTime, SdSearchStatus.Normal, 0);
                    // Face-match playback always switches the image area to single view.
                    imageArea_AreaModeChange(AreaModeType.Single);

                    // 表示撮影候補およびこのアプリケーションのメインウィンドウを前面に表示する。
                    // 顔認証結果から再生は操作者が明示的に指示した操作であり、ユーザ要求と思われるので
                    // 画面を前面に出し直す。顔認証結果ウィンドウ内で再生を実施しても
                    // 見ている映像が切り替わることを操作者が気付くようにウィンドウを前面に表示する。
                    this.Dispatcher.BeginInvoke(
                        new Action(() =>
                        {
                            // The activation is queued at Render priority instead of being done
                            // inline, so it runs after the current handler and the playback
                            // switch.
                            System.Windows.Window.GetWindow(this).Activate();
                        }),
                        System.Windows.Threading.DispatcherPriority.Render);
                }
                else
                {
                    // 見つからなかったので、再生指示を発行しない。
                    APLog.Print("MainForm", APLog.LogLevel.DEBUG, "FaceMatchingForm_VideoControl() ★再生失敗(該当カメラ無し)");
                }
            }
            catch
            {
                // 失敗
                APLog.Print("MainForm", APLog.LogLevel.DEBUG, "FaceMatchingForm_VideoControl() ★再生失敗(例外発生)");
            }

        }
        #endregion

        #region 初期設定

        /// 顔認証サーバー初期データを作成する
        /// <summary>
        /// 顔認証サーバー初期データを作成する
        /// </summary>
        private void FaceMonitorDataSetup()
        {
            // Rebuilds _commonData.m_lstEntities from scratch: for each face server one FMUnit,
            // followed by one Camera per camera of that server.
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "XMLServerSetup()");

            //顔認証サーバー設定を再取得
            _commonData.m_lstEntities.Clear();
            foreach (FMServerDataManager.FMSERVER_INFO_INTERFACE fmServerInfo in FMServerDataManager.Instance.GetFMServerInfo())
            {
                // XmlConfig settings are cleared and refilled for each server, so after the loop
                // they hold the last server's values.
                XmlConfig.Clear();
                XmlConfig.ASM200_Protocol = fmServerInfo.Protocol;
                XmlConfig.ASM200_SessionID = fmServerInfo.GetSessionID;
                XmlConfig.ASM200_ParamInfo = fmServerInfo.GetParam;
                XmlConfig.ASM200_CameraInfo = fmServerInfo.GetCamera;
                XmlConfig.ASM200_Agent = fmServerInfo.Agent;
                XmlConfig.ASM200_Timeout = fmServerInfo.Timeout.ToString();
                FMUnit fsData = new FMUnit();
                // The equipment ID's text is left-padded with zeros to 32 characters so Guid can
                // parse it as 32 digits, e.g. 12 becomes thirty zeros followed by 12; text longer
                // than 32 characters or not hexadecimal makes the constructor throw, and nothing
                // here catches it.
                fsData.Guid = new Guid(fmServerInfo.EquipmentID.ToString().PadLeft(32, '0'));
                fsData.IPAddr = fmServerInfo.IPAddress;
                fsData.Port = fmServerInfo.Port.ToString();
                fsData.Name = fmServerInfo.FMServerName;
                fsData.Description = "";
                fsData.LogicalId = fmServerInfo.EquipmentID;
                // サーバー名を取得する
                fsData.KnowWhoServerName = fmServerInfo.KnowWhoServerName;
                _commonData.m_lstEntities.Add(fsData);

                JsonUtil.SetCheckKey(fmServerInfo.IPAddress);
                foreach (FMServerDataManager.FMSERVER_CAM_INFO_INTERFACE cam in FMServerDataManager.Instance.GetFMServerCameraInfo(fmServerInfo.EquipmentID))
                {
                    Camera fsCam = new Camera();
                    // The camera GUID string is parsed as is; a malformed value throws here as
                    // well.
                    fsCam.Guid = new Guid(cam.GUID);
                    fsCam.Name = cam.CameraName;

                    // TimeZone変換
                    string iconType = EquipmentManager.Instance.GetInfo(cam.EquipmentID, "IconType");
                    // Cameras on ASR500 equipment have their time zone converted through
                    // EquipmentManager; all others use the stored value unchanged.
                    if (iconType != "ASR500")
                    {
                        fsCam.TimeZone = cam.EquipmentTimeZone;
                    }
                    else
                    {
                        fsCam.TimeZone = EquipmentManager.GetEquipmentTimeZoneASR500(cam.EquipmentTimeZone);
                    }
                    fsCam.ServerEquipmentId = fmServerInfo.EquipmentID;
                    fsCam.RecorderEquipmentId = cam.EquipmentID;
                    fsCam.PanTiltType = cam.PanTiltType; // パン・ティルト使用設定取得
                    fsCam.LogicalId = cam.CameraID;
                    // 画像番号を付加
                    fsCam.DispNumber = cam.ServerChannel;
                    fsCam.EquipmentType = cam.EquipmentType; // 機種判定するのに必要
                    // The server lists its cameras only by GUID; the Camera objects themselves sit
                    // in the same flat list right after their server.
                    fsData.HierarchicalChildren.Add(fsCam.Guid);
                    _commonData.m_lstEntities.Add(fsCam);
                }
            }
        }
        #endregion
        #endregion
        #endregion

        #region PC-MOR
        /// <summary>
        /// PC-MOR表示設定変更時の処理
        /// </summary>
        public void mnuPCMOR_CheckedChanged()
        {
            APLog.Print("OperationContent", APLog.LogLevel.DEBUG, "mnuPCMOR_CheckedChanged() : Checked" + ((MasterWindow)(System.Windows.Application.Current.MainWindow)).menuFlyout.OpeViewSettingFlyout.DisplayMorFrame.IsChecked);
            // The checkbox on the main window's menu flyout is the source of truth; its value is
            // copied into the shared flag that the rest of the screen reads.
            _commonData._pcMorCheckFlag = ((MasterWindow)(System.Windows.Application.Current.MainWindow)).menuFlyout.OpeViewSettingFlyout.DisplayMorFrame.IsChecked;

            if (_commonData._pcMorCheckFlag)
            {
                // PCで圧縮展開を実施できる枠数が、現在のライブ画面上の枠数より少ない場合の対応
                if(PCMORComponent.Instance.PcMorMaxScreen < displayControl.AreaModeToScreenCnt(_commonData._areaMode))
                {
                    //映像エリアのストローク選択を解除し、選択機能を制限する
                    _displayControl.mnuStrokesSwitch(AreaModeType.Single, true);
                    // When PC decompression supports fewer screens than the current layout, stroke
                    // selection is forced to single and the current area mode is applied again.
                    imageArea_AreaModeChange(_commonData._areaMode);

                    //再生中または指定再生でないならHDD再生コマンドを送信する
                    if (_commonData.PlayState != PlayStateType.Pause || _commonData._areaInfo[_commonData._selectArea].imageInfo.equipmentType != (Byte)EquipmentType.Encoder)
                    {
                        // HDD_RESTART is sent unless playback is paused and the selected area
                        // shows an encoder.
                        SvHddCommandNtyData send_hdd = new SvHddCommandNtyData();
                        send_hdd.IParam = IntPtr.Zero;
                        //メッセージ送信
                        _liveIP_Assist.WcfCtl.HddCommandNty(SvHddCommandNtyData.CommandType.HDD_RESTART, send_hdd.IParam);

                    }
                }

                //再生中かつ、外部再生時もしくはストローク再生時または再生タブ再生時は、LiveIPにHDD再生コマンドを送信する
                if (_commonData.PlayState != PlayStateType.Pause && (_commonData._playMode == (int)ViewMode.Archive ||
                                (_commonData._playMode == (int)ViewMode.HotKey || _commonData._playMode == (int)ViewMode.PlayBack)))
                {
                    // Independently of the check above, a playing archive, hot key or playback
                    // stream also gets HDD_RESTART_TOP, so both commands can be sent in one
                    // change.
                    SvHddCommandNtyData send_hdd = new SvHddCommandNtyData();
                    send_hdd.IParam = IntPtr.Zero;
                    //メッセージ送信
                    _liveIP_Assist.WcfCtl.HddCommandNty(SvHddCommandNtyData.CommandType.HDD_RESTART_TOP, send_hdd.IParam);
                }

                // The live processes are told to use PC-MOR only after any restart commands have
                // been sent.
                SvMorPcNtyData send_pc = new SvMorPcNtyData();
                send_pc.pcMorFlag = true;

                //メッセージ送信
                _liveIP_Assist.WcfCtl.MorPcNty(SvMorPcNtyData.MorPcType.MORTYPE_LIVE, send_pc);
                OperationLogWriterLap("OPE_LOG_PC_MOR_ON");
            }
            else
            {
                // Turning PC-MOR off sends the same notification with the flag cleared.
                SvMorPcNtyData send_pc = new SvMorPcNtyData();
                send_pc.pcMorFlag = false;

                //メッセージ送信
                _liveIP_Assist.WcfCtl.MorPcNty(SvMorPcNtyData.MorPcType.MORTYPE_LIVE, send_pc);
                
                // Cropping is reset with a DELETE notification unless the display method is
                // dot-by-dot.
                if(RegistryAssistant.Instance.ImageDisplayMethod != RegistryAssistant.ImageDisplayMethodType.DotByDot) {
                    // クリッピング情報を初期化する
                    SvCroppingNtyData croppingNtyData = new SvCroppingNtyData();
                    croppingNtyData.msgdata = "0";
                    _liveIP_Assist.WcfCtl.CroppingNty(SvCroppingNtyData.CroppingAreaType.DELETE, croppingNtyData.msgdata);
                }

                OperationLogWriterLap("OPE_LOG_PC_MOR_OFF");
            }
        }

        /// <summary>
        /// PC-MORメニューの状態を設定状態に応じて変更する(PC-MORメニュー→それ以外)
        /// </summary>
        /// <param name="pcMorState">-1：入力されていない　0：MOR　1：ライブMOR</param>
        private void SetControlEnableFromPCMORState(int pcMorState)
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "SetPCMORMenuEnable() PC-MOR State：" + pcMorState);
            // Only -1, 0 and 1 are handled; any other value changes nothing, and this method only
            // disables controls, never re-enables them.
            switch (pcMorState)
            {
                case -1: //PC-MOR未実施時
                    {
                        break;
                    }
                // Both states disable the cropping and fisheye buttons.
                case 0: //ライブMOR
                case 1: //MOR
                    {
                        ToolbarCropping01.IsEnabled = false;
                        ToolbarCropping05.IsEnabled = false;
                        // 魚眼関連メニュー
                        ToolbarFishEyeButton.IsEnabled = false;

                        // エンハンスメント
                        if (ConstantManager.OptionList.Contains(Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.OptionFunction.Enhancement))
                        {
                            // Enhancement is disabled only when its licence option is present, for
                            // the current area mode and selected area.
                            commonControl.ChangeEnhancementEnable(false, _commonData._areaMode, _commonData._selectArea);
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// PC-MOR画面表示可否判定
        /// </summary>
        private void SetPCMORMenuEnable()
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "SetPCMORMenuEnable()");

            // 操作権限pcMorの権限状態が無し、またはPCでの展開可能枠数よりライブ画面のAreaModeが多い場合は機能利用不可
            if (ConstantManager.OptionList.Contains(Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.OptionFunction.PCMOR) &&
                Lorvolin.Bus.Asx.FW.Account.PermissionController.Instance.QueryCommandCategory("pcMor") &&
                _displayControl.AreaModeToScreenCnt(_commonData._areaMode) <= PCMORComponent.Instance.PcMorMaxScreen &&
                _commonData._fishEyeMode == 0 &&
                _commonData._judgeCroppingMode == -1 &&
                !VisibilityEnhancementDataManager.Instance.PrevSendVisibilityEnhancementMode)
            {
                bool isRectEditVisible = _pcMorRectEditControl.IsVisible;
            }
        }

        private void SpecificAreaClear(int[] areaNo)
        {
            APLog.Print("MainForm", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.DEBUG, "SpecificAreaClear()");
        }

        /// <summary>
        /// 表示エリアに含まれるライブIPの枠の中にPCMOR不可の枠が含まれているか判定する
        /// （クリッピング2枠以上）
        /// </summary>
        /// <returns>可否</returns>
        public bool JudgeAllLiveIPPCMORMode()
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "JudgeAllLiveIPPCMORMode()");
            return true;
        }

        /// <summary>
        /// 映像処理中表示(①～③での映像非表示の際に、強制再生を行った結果)の表示
        /// </summary>
        private void PCMORErrorMassageDisplay()
        {
            APLog.Print("MainForm", APLog.LogLevel.DEBUG, "PCMORErrorMassageDisplay()");
            // The message box is modal, so the caller waits until the user presses OK.
            System.Windows.MessageBox.Show(
                Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.MainAPResource.COM_MSG_ERROR_PC_MOR_PLAYBACK_CONTROL,
                Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.MainAPResource.MF_MSG_PC_MOR_PLAYBACK_CONTROL_ERROR_TITLE,
                MessageBoxButton.OK,
                MessageBoxImage.Exclamation);
        }

        #endregion
    }
}
