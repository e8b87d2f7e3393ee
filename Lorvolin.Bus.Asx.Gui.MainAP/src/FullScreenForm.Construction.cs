/*
 * Hosts a fixed number of helper viewer processes as child windows of a full-screen form and
 * configures them through window messages. Either constructor first sizes the per-viewer arrays
 * and opens the named mutexes and the named shared memory block, then launches each viewer with
 * createIP, and only afterwards sends it display, audio, sequence and group settings; the
 * life-check timer is enabled last. If the shared memory block already exists, the constructor
 * closes the form and returns before any viewer is started. Restart reapplies the settings and the
 * sequence or live mode to a form that already exists, without launching new viewers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;  // Marshal
using System.Threading;                // Thread
using System.Windows.Forms;
using System.Globalization;            // CultureInfo
using System.Resources;

using System.Collections;
using System.Diagnostics;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public partial class FullScreenForm : FullScreenFormBase
    {
        #region ■フィールド

        /// <summary>
        /// Handle of the named 768-byte (32 * 24) mapping and the pointer to its mapped view; both
        /// are set once in the constructors and zeroed there when this instance created the block.
        /// </summary>
        private IntPtr m_memAreaHandle = IntPtr.Zero;
        private IntPtr m_memAreaPointer = IntPtr.Zero;

        /// <summary>
        /// Number of helper viewers; it fixes the length of appWin, appProc, _IPLifeCheck and
        /// _SendMsgTimeout, so every per-viewer index must stay below it.
        /// </summary>
        private int m_IP = 1; // IPウィンドウの個数

        /// <summary>
        /// Supplies the localized message box texts; lookups follow the UI culture that the
        /// constructors set from SettingData.
        /// </summary>
        private ResourceManager _mainRM = new ResourceManager("Lorvolin.Bus.Asx.Gui.MainAP.StringResources.MainAPString", typeof(FullScreenForm).Assembly);

        private Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.SequenceListModel _seqListModel = new Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.SequenceListModel();
        //2012.12 SEQフルスクリーンモードで他画面の最大コマ数を取れないため最大コマ数を保持
        Dictionary<int, int> _dicScreenCount = new Dictionary<int, int>();

        private int _dispPopupMessageCount = 1;	//BUTTON_COUNT_INITから変更
        /// <summary>
        /// Default used unless the IPRestartProcTimeout key holds a parsable integer.
        /// </summary>
        private int _ipRestartProcTimeout = 120000;
        private Lorvolin.Bus.Asx.FW.DateLib.AsDateFormatter _asDateformatter = new Lorvolin.Bus.Asx.FW.DateLib.AsDateFormatter(SettingData.Instance.DateFormat, SettingData.Instance.TimeNotation);
        private int _playMode = -1;
        private int _playSpeed = -1;
        private SortedList<int, Lorvolin.Bus.Asx.FW.HttpCommandLib.AlarmFrameInfo> _msgAlarmFrameList = new SortedList<int, Lorvolin.Bus.Asx.FW.HttpCommandLib.AlarmFrameInfo>();
        private Dictionary<int, ImageAreaUC.ImageInfo[]> _seqImageInfoDictionary = new Dictionary<int, ImageAreaUC.ImageInfo[]>();
        private Dictionary<int, int> _seqGrpIDDictionary = new Dictionary<int, int>();
        #endregion

        #region ■プロパティ
        #endregion

        #region ■パブリックメソッド
        /// <summary>
        /// xml内の指定キーが存在し数値確認
        /// </summary>
        /// <param name="xmlKeyName">xml内のキー名称</param>
        /// <returns>true:有効数</returns>
        private bool CheckXMLIntDataExist(string xmlKeyName)
        {
            // Gives true only when the key exists and its text parses as an int, so a key holding
            // "abc" gives false and the caller keeps its default.
            bool bRet = Lorvolin.Bus.Asx.FW.Common.ConstantManager.Instance.CheckKey(xmlKeyName);
            if (bRet == true)
            {
                string stCheck = Lorvolin.Bus.Asx.FW.Common.ConstantManager.Instance.GetAsString(xmlKeyName);
                int iCheck = 0;
                if (int.TryParse(stCheck, out iCheck) == true)
                {
                    bRet = true;
                }
                else
                {
                    bRet = false;
                }
            }
            else
            {
                bRet = false;
            }
            return bRet;
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FullScreenForm(string parentWndText, int IPnum)
        {
            // Live-only start: no sequence list is given, so the mode always comes from
            // PreprocessNonSequence and expiration counts from the current time.
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("FullScreenForm",
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Debug, "FullScreenForm()");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(SettingData.Instance.Culture);

            int idxIP;

            //2011.12.21 IPの数をMainAPより取得する	※プロパティに変更
            m_IP = IPnum;
            // The arrays must exist before createIP runs, because createIP stores each handle and
            // process by index; every life-check counter starts at 1.
            appWin = new IntPtr[m_IP];
            appProc = new Process[m_IP];
            _IPLifeCheck = new int[m_IP];
            _SendMsgTimeout = new Boolean[m_IP];
            for (idxIP = 0; idxIP < m_IP; idxIP++)
            {
                appWin[idxIP] = IntPtr.Zero;
                appProc[idxIP] = null;
                _IPLifeCheck[idxIP] = 1;
            }

            // Runs before the viewers are launched, because createIP reparents them into this
            // form's Handle.
            InitializeComponent();
            _mainFromName = parentWndText;
            _exeName = "asm300liveIP.exe";

            //** Mutex開放
            m_MutexMessage = new Mutex(false, "FullMessageMutex");
            // Each instance opens the mutexes by name, so they are shared with any other process
            // that uses the same names.
            m_Mutex = new Mutex(false, "FullSharedMemMutex");	// V1.8
            m_IpRebootEventMutex = new Mutex(false, "FullIpRebootEventMutex");

            //Createfilemappingで共有メモリを生成
            m_memAreaHandle = CreateFileMapping((UIntPtr)0xFFFFFFFF,
                 IntPtr.Zero, PAGE_READWRITE, 0, 32 * 24, "FullSharedMem");	// V1.8

            //Mapviewoffile
            m_memAreaPointer = MapViewOfFile(m_memAreaHandle,
            SECTION_ALL_ACCESS, 0, 0, 0);

            // A last error of ERROR_ALREADY_EXISTS means the named mapping was created earlier,
            // which is treated as another full-screen instance already running.
            int err = Marshal.GetLastWin32Error();   // ErrorCodeを取得しておく

            // すでにプロセスが存在するか判定
            if (err != ERROR_ALREADY_EXISTS)
            {
                // 共有メモリ領域の初期化
                for (int i = 0; i < 32 * 24; i++)	// V1.8
                {
                    // Zeroes all 768 bytes, but only when this instance is the creator of the
                    // block.
                    Marshal.WriteByte(m_memAreaPointer, i, 0x00);
                }
            }
            else
            {
                // The constructor stops here, so no viewer is launched, the timer is never created
                // and none of the later settings are sent.
                this.Close();
                return;
            }

            //********** 2011.3.9 ***********
            // check IP life timer
            int intIPCheckCycleValue = 60000;	// 60秒デフォルト値
            // The interval is in milliseconds; with no valid IPCheckCycle key it stays 60000, one
            // check per minute.
            if (CheckXMLIntDataExist("IPCheckCycle"))
            {
                intIPCheckCycleValue = Lorvolin.Bus.Asx.FW.Common.ConstantManager.Instance.GetAsInt("IPCheckCycle");
            }
            // The timer is created here but enabled only at the end of the constructor, so its
            // Elapsed handler never runs while the viewers are still being started.
            this.ipLifeCheckTimer = new System.Timers.Timer();
            this.ipLifeCheckTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.ipLifeCheckTimer_Elapsed);  //　タイマー間隔をXMLに出す	タイマーイベント追加	
            ipLifeCheckTimer.Interval = (double)intIPCheckCycleValue; //タイマーイベント間隔
            //***************************************

            if (CheckXMLIntDataExist("IPRestartProcTimeout"))
            {
                _ipRestartProcTimeout = Lorvolin.Bus.Asx.FW.Common.ConstantManager.Instance.GetAsInt("IPRestartProcTimeout");
            }

            // Starts the viewers one after another; each createIP call blocks until that viewer's
            // window is visible and idle.
            for (idxIP = 0; idxIP < m_IP; idxIP++) // V1.8以前：すべて4。順序変更・処理集約でここに移動
            {
                createIP(idxIP);
                _SendMsgTimeout[idxIP] = false;
            }

            // Httpポートの使用チェック
            if (hclHttpCommand.CheckUsableListenePort(SettingData.Instance.HttpCommandPort))
            {
                hclHttpCommand.ListeningPort = SettingData.Instance.HttpCommandPort;
                _isListeningPort = true;
            }
            else if (System.Windows.Forms.MessageBox.Show(
                        _mainRM.GetString("FF_MSG_PORTCHACK"),
                        _mainRM.GetString("FF_MSG_PORTCHACK_TITLE"),
                        System.Windows.Forms.MessageBoxButtons.OKCancel,
                        System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
            {
                // OK continues without the HTTP command listener, and Cancel closes every viewer
                // window and ends the whole process.
                _isListeningPort = false;
            }
            else
            {
                allIP_SendMessage(WM_CLOSE, 0, IntPtr.Zero);	// WM_CLOSE

                Environment.Exit(0);
            }

            //起動時の再生音が途中で変わる不具合対応
            //音声連動と映像反転、映像回転の情報を設定
            if (SettingData.Instance.AudioLivePlay)
            {
                // AudioLivePlay gives volume 9 with mute off; otherwise volume 0 with mute on. The
                // values are sent to the viewers later, after the mode is set.
                iaVolume = 9;
                iaMute = 0;
            }
            else
            {
                iaVolume = 0;
                iaMute = 1;
            }
            // All three frame overlays are sent as 0 at start.
            this.allIP_SendMessage(WM_MAIN_P_AVMDFLAME_CHECK, 0, IntPtr.Zero);	// 6.2v g AvmdFrame表示
            this.allIP_SendMessage(WM_MAIN_P_AVMDTRACE_CHECK, 0, IntPtr.Zero);	// 6.2v AvmdFrame表示
            this.allIP_SendMessage(WM_MAIN_P_FACEFLAME_CHECK, 0, IntPtr.Zero);	// 6.2v NV faceFrame表示

            //2013.2.12 ライブフルスクリーンで表示されないことの対策
            String str = "";
            // Builds "flag,fontSize,position"; for example, titles on with size 2 and position 1
            // give "1,2,1".
            if (SettingData.Instance.SystemSettingData.CameraTitleUseFlag)
            {
                str += "1,";
            }
            else{
                str += "0,";
            }
            str += SettingData.Instance.SystemSettingData.CameraTitleFontSize.ToString("d");
            str += ",";
            str += SettingData.Instance.SystemSettingData.CameraTitlePosition.ToString("d");
            allIP_SendMessageString(WMP_FULL_P_SET_DISP_TEXT, str);

            ChageDesigner();

            this._cu950ControllerEventManager = new Cu950ControllerEventManager();  // 画像融合支援	// V1.7-4

            //** 設定情報の取得（画像表示優先情報、拡大エリア位置情報用）　2012.08.02
            Lorvolin.Bus.Asx.Logic.AsDB.SystemSetting systemSetting =
                new Lorvolin.Bus.Asx.Logic.AsDB.SystemSetting();
            // A nonzero result aborts construction with an exception; the screen component is
            // created only when none exists yet.
            if (systemSetting.GetSystemSetting(out _systemSettingModel) != 0)
            {
                throw new Exception("ライブ専用モニタ起動：設定情報の取得に失敗しました");
            }
            systemSetting.Dispose();
            systemSetting = null;
            if (this._screenComponent == null)
            {
                this._screenComponent = new Lorvolin.Bus.Asx.Logic.Equipments.Common.ScreenComponent(SettingData.Instance.OperationMaxScreenNumber);
            }

            // Chooses the full-screen mode; the viewers learn that mode only from the next
            // message, so the order must stay.
            PreprocessNonSequence();

            allIP_SendMessage(WM_FULL_P_SET_SEQ_MODE, (int)_fullScreenMode, IntPtr.Zero);	// シーケンス時の連画像の削除
            ExpirationStart(DateTime.Now);
            allIP_SendMessage(WM_MAIN_P_SET_VOL_INIT, iaVolume, IntPtr.Zero);	// 6.2v g volume情報の送信
            allIP_SendMessage(WM_MAIN_P_SET_MUTE, iaMute, IntPtr.Zero);	// 6.2v g mute情報の送信

            // 6.2v Xe 拡張モード
            double osVersion = (Environment.OSVersion.Version.Major * 10 + Environment.OSVersion.Version.Minor) / 10.0;
            // Major*10+Minor is integer arithmetic before the division, so version 6.1 gives
            // (60+1)/10.0 = 6.1 and 10.0 gives 10.0; EvMode is sent only when its key exists, the
            // display is not dot-by-dot and the value is at least 6.1.
            if (
                Lorvolin.Bus.Asx.FW.Common.ConstantManager.Instance.CheckKey("EvMode") &&
                SettingData.Instance.ImageDisplayMethod != SettingData.ImageDisplayMethodType.DotByDot &&
                osVersion >= 6.1
               )
            {
                _evModeValid = Lorvolin.Bus.Asx.FW.Common.ConstantManager.Instance.GetAsInt("EvMode");
                allIP_SendMessage(WM_MAIN_P_EVMODE_CHECK, _evModeValid, IntPtr.Zero);
            }

            // Turning the timer on last means life checks run only once every viewer has been
            // started and configured.
            ipLifeCheckTimer.Enabled = true;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FullScreenForm(
         bool seqStart,
         Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.SequenceListModel seqListModel,
         int seqInterval,
         Cu950ControllerEventManager cu950ControllerEventManager,
         DateTime totalExpiration,
         string parentWndText,
         int IPnum,
         StopReportEntry stopReportEntry,
         AutoFSMonitorShow autoFSMonitorShow,
         ChangeEnhancementEnableDelegate changeEnhanceEnable,
         SetEnhancementExclusionAreaDelegate setEnhancementMaskArea,
         SetVisibilityEnhancementDelegate setVisibilityEnhancent,
         ClearVisibilityEnhancementForNWErrorDelegate clearVisibilityEnhancementForNWError,
         ExDeviceLinkageDelegate exDeviceLinkage,
         int evMode,
         ExDeviceBuzzerDelegate alarmBuzzerLinkage,
         int lastGroupID,
         FaceAlarmDeleteDelegate faceAlarmDelete)
        {
            // Full start used by the main form: it can run a sequence and takes the audio,
            // overlay, group and external-device state passed in.
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("FullScreenForm",
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Debug, "FullScreenForm()");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(SettingData.Instance.Culture);

            int idxIP;

            //2011.12.21 IPの数をMainAPより取得する
            m_IP = IPnum;
            // Same array setup as the live-only constructor; createIP relies on it.
            appWin = new IntPtr[m_IP];
            appProc = new Process[m_IP];
            _IPLifeCheck = new int[m_IP];
            _SendMsgTimeout = new Boolean[m_IP];
            for (idxIP = 0; idxIP < m_IP; idxIP++)
            {
                appWin[idxIP] = IntPtr.Zero;
                appProc[idxIP] = null;
                _IPLifeCheck[idxIP] = 1;
            }

            InitializeComponent();
            _mainFromName = parentWndText;
            _exeName = "asm300liveIP.exe";

            //** Mutex開放
            m_MutexMessage = new Mutex(false, "FullMessageMutex");
            m_Mutex = new Mutex(false, "FullSharedMemMutex");	// V1.8
            m_IpRebootEventMutex = new Mutex(false, "FullIpRebootEventMutex");

            //Createfilemappingで共有メモリを生成
            m_memAreaHandle = CreateFileMapping((UIntPtr)0xFFFFFFFF,
                 IntPtr.Zero, PAGE_READWRITE, 0, 32 * 24, "FullSharedMem");	// V1.8

            //Mapviewoffile
            m_memAreaPointer = MapViewOfFile(m_memAreaHandle,
            SECTION_ALL_ACCESS, 0, 0, 0);

            // The same single-instance check as in the other constructor: an existing block closes
            // the form before any viewer starts.
            int err = Marshal.GetLastWin32Error();   // ErrorCodeを取得しておく

            // すでにプロセスが存在するか判定
            if (err != ERROR_ALREADY_EXISTS)
            {
                // 共有メモリ領域の初期化
                for (int i = 0; i < 32 * 24; i++)		// V1.8
                {
                    Marshal.WriteByte(m_memAreaPointer, i, 0x00);
                }
            }
            else
            {
                this.Close();
                return;
            }

            //********** 2011.3.9 ***********
            // check IP life timer
            int intIPCheckCycleValue = 60000;	// 60秒デフォルト値
            if (CheckXMLIntDataExist("IPCheckCycle"))
            {
                intIPCheckCycleValue = Lorvolin.Bus.Asx.FW.Common.ConstantManager.Instance.GetAsInt("IPCheckCycle");
            }
            this.ipLifeCheckTimer = new System.Timers.Timer();
            this.ipLifeCheckTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.ipLifeCheckTimer_Elapsed);  //　タイマー間隔をXMLに出す	タイマーイベント追加	
            ipLifeCheckTimer.Interval = (double)intIPCheckCycleValue; //タイマーイベント間隔
            //***************************************

            if (CheckXMLIntDataExist("IPRestartProcTimeout"))
            {
                _ipRestartProcTimeout = Lorvolin.Bus.Asx.FW.Common.ConstantManager.Instance.GetAsInt("IPRestartProcTimeout");
            }

            for (idxIP = 0; idxIP < m_IP; idxIP++) // V1.8以前：すべて4。順序変更・処理集約でここに移動
            {
                createIP(idxIP);
                _SendMsgTimeout[idxIP] = false;
            }

            // Clears the viewers' image areas right after launch, before any settings are sent.
            this.allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);	// 6.2v:IPの初期化。

            // 6.2v g 音声連動と映像反転、映像回転の情報を設定
            if ((int)Lorvolin.Bus.Asx.FW.Common.ConstantManager.Lineup == 190)		// V1.8 XH
            {
                // For lineup value 190, audio and overlays follow the same fixed rules as the
                // live-only start; any other lineup copies the main form's current volume, mute
                // and overlay flags.
                if (SettingData.Instance.AudioLivePlay)
                {
                    iaVolume = 9;
                    iaMute = 0;
                }
                else
                {
                    iaVolume = 0;
                    iaMute = 1;
                }

                this.allIP_SendMessage(WM_MAIN_P_AVMDFLAME_CHECK, 0, IntPtr.Zero);	// 6.2v g AvmdFrame表示
                this.allIP_SendMessage(WM_MAIN_P_AVMDTRACE_CHECK, 0, IntPtr.Zero);	// 6.2v AvmdFrame表示
                this.allIP_SendMessage(WM_MAIN_P_FACEFLAME_CHECK, 0, IntPtr.Zero);	// 6.2v NV faceFrame表示
            }
            else
            {
                iaVolume = MainForm.MainFormInstance.Volume;
                iaMute = MainForm.MainFormInstance.Mute;

                this.allIP_SendMessage(WM_MAIN_P_AVMDFLAME_CHECK, MainForm.MainFormInstance.AvmdFrameValid, IntPtr.Zero);	// 6.2v g AvmdFrame表示
                this.allIP_SendMessage(WM_MAIN_P_AVMDTRACE_CHECK, MainForm.MainFormInstance.TraceLineValid, IntPtr.Zero);	// 6.2v AvmdFrame表示
                this.allIP_SendMessage(WM_MAIN_P_FACEFLAME_CHECK, MainForm.MainFormInstance.FaceFrameValid, IntPtr.Zero);	// 6.2v NV faceFrame表示
            }

            ChageDesigner();

            // The event manager passed in by the caller is kept, unlike the live-only start, which
            // creates its own.
            this._cu950ControllerEventManager = cu950ControllerEventManager;  // 画像融合支援	// V1.7-4

            //** 設定情報の取得（画像表示優先情報、拡大エリア位置情報用）　2012.08.02
            Lorvolin.Bus.Asx.Logic.AsDB.SystemSetting systemSetting =
                new Lorvolin.Bus.Asx.Logic.AsDB.SystemSetting();
            if (systemSetting.GetSystemSetting(out _systemSettingModel) != 0)
            {
                throw new Exception("ライブ専用モニタ起動：設定情報の取得に失敗しました");
            }
            systemSetting.Dispose();
            systemSetting = null;
            if (this._screenComponent == null)
            {
                this._screenComponent = new Lorvolin.Bus.Asx.Logic.Equipments.Common.ScreenComponent(SettingData.Instance.OperationMaxScreenNumber);
            }

            // If PreprocessSequence returns false, the form falls back to the normal mode instead
            // of failing, and the mode that is actually chosen is what gets sent next.
            if (seqStart.Equals(true))
            {
                if (!PreprocessSequence(seqListModel, seqInterval))
                {
                    //シーケンスモードができない場合は通常モードで起動 2012.12.22
                    PreprocessNonSequence();
                }
            }
            else
            {
                PreprocessNonSequence();
            }

            allIP_SendMessage(WM_FULL_P_SET_SEQ_MODE, (int)_fullScreenMode, IntPtr.Zero);	// シーケンス時の連画像の削除
            // The expiration is counted from the deadline the caller passes in rather than from
            // now.
            ExpirationStart(totalExpiration);
            allIP_SendMessage(WM_MAIN_P_SET_VOL_INIT, iaVolume, IntPtr.Zero);	// 6.2v g volume情報の送信
            allIP_SendMessage(WM_MAIN_P_SET_MUTE, iaMute, IntPtr.Zero);	// 6.2v g mute情報の送信
            ResetFrameStart();

            // Callbacks are wrapped in new delegates of the same type; ExDeviceLinkage and
            // AlarmBuzzerLinakge are stored as given.
            this.StopElseImageArea = new StopReportEntry(stopReportEntry);
            this.AutoFSMShow = new AutoFSMonitorShow(autoFSMonitorShow);
            //**** NV added ****
            this.ChangeEnhancementEnable = new ChangeEnhancementEnableDelegate(changeEnhanceEnable);
            this.SetEnhancementMaskAreaForRC = new SetEnhancementExclusionAreaDelegate(setEnhancementMaskArea);
            this.SetVisibilityEnhancementForRC = new SetVisibilityEnhancementDelegate(setVisibilityEnhancent);
            this.ClearVisibilityEnhancementForNWError = new ClearVisibilityEnhancementForNWErrorDelegate(clearVisibilityEnhancementForNWError);
            //****

            if (Lorvolin.Bus.Asx.FW.Common.ConstantManager.OptionList.
                Contains(Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.OptionFunction.FaceRecognitionFunction))
            {
                SetVisibilityEnhancementText();
            }

            // 外部デバイス連動
            this.ExDeviceLinkage = exDeviceLinkage;
            this.AlarmBuzzerLinakge = alarmBuzzerLinkage;

            // The last group ID goes to the viewers as text and is kept in _lastGroupID; cropping
            // uses it only in LIVE cropping mode, otherwise "0".
            this.allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, lastGroupID.ToString());	// V1.3

            // ライブ時だけ、クロッピングエリアのグループ変更を有効にする
            if (MainForm.MainFormInstance.CroppingMode == CroppingModeType.LIVE)
            {
                this.allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, lastGroupID.ToString());	// クロッピングエリアのグループ変更
            }
            else
            {
                this.allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, "0");	// グループカメラではない場合、通常表示
            }
            _lastGroupID = lastGroupID;

            // PC-MORにて画像表示を行うかどうか
            this.allIP_SendMessageString(WMP_MAIN_P_PC_MOR_FLAG, MainForm.MainFormInstance.PcMorCheckFlag ? "1" : "0");

            // Xe 拡張モード
            this._evModeValid = evMode;	// 最小化-最大化で再取得するので保持
            // evMode is kept so that it can be sent again later, and it is sent unchanged here,
            // with no OS or key check.
            this.FaceAlarmDelete = new FaceAlarmDeleteDelegate(faceAlarmDelete);
            allIP_SendMessage(WM_MAIN_P_EVMODE_CHECK, evMode, IntPtr.Zero);

            ipLifeCheckTimer.Enabled = true;
        }

        //*1 Create IP window
        protected override void createIP(int idx)
        {
            // Window creation and reparenting must run on the UI thread, so calls from other
            // threads are forwarded synchronously and this invocation ends.
            if (this.InvokeRequired)	// 別スレッドからの呼び出し時は制御を委譲
            {
                this.Invoke(new DelegateCreateIP(createIP), idx);
                return;
            }
            //*1 Create IP

            Process appProcess = null;

            try
            {
                string _win;
                string _message;

                // create IP
                _win = _mainFromName;
                // For example, "Main Window" becomes "Main~Window", so it stays one argument on
                // the command line.
                _win = _win.Replace(" ", "~"); // spaceで分解されるのを防ぐためチルダで代用

                _message = "MonitorNo=11 " + "Idx=" + idx.ToString("d"); // フルスクリーンでIPの起動はかならずMonitorNo=11

                _message = _message + " MainFormName=" + _win;
                _message = _message + " Url=" + LiveIPUrl(idx);
                // With idx 2 the arguments read "MonitorNo=11 Idx=2 MainFormName=... Url=..."; the
                // monitor number is fixed for full screen.
                appProcess = Process.Start(_exeName, _message);


                //2011.7.14 リサイズ結果が悪いので変更
                while (appProcess.MainWindowHandle == IntPtr.Zero || !IsWindowVisible(appProcess.MainWindowHandle))
                {
                    // The handle is polled every 10 ms until it is nonzero and visible; a viewer
                    // that exits first ends the wait with an exception.
                    if (appProcess.HasExited)
                    {
                        throw new InvalidOperationException("The helper process exited before showing its window.");
                    }
                    Thread.Sleep(10);
                    appProcess.Refresh();
                }
                // Waits until the viewer's message loop is idle, so the messages sent after
                // startup are not sent before it can handle them.
                appProcess.WaitForInputIdle();

                // Handle and process are stored only on success, so after a failure the slot keeps
                // its earlier value.
                appWin[idx] = appProcess.MainWindowHandle;
                appProc[idx] = appProcess;

            }
            catch (Exception ex)
            {
                // A startup failure is only shown to the user and is not rethrown, so construction
                // goes on with the remaining viewers.
                MessageBox.Show(this, ex.Message, "Error");
            }

            // add IP to control
            SetParent(appWin[idx], this.Handle);

            // WS_VISIBLE | WS_CLIPSIBLINGS replaces the viewer's own caption and borders so it
            // sits inside this form.
            SetWindowLong(appWin[idx], GWL_STYLE, WS_VISIBLE | WS_CLIPSIBLINGS);
        }

        /// <summary>
        /// Reuses a hidden form and its running viewers: no process, mutex or mapping is created,
        /// only the mode, expiration and settings are sent again.
        /// </summary>
        public void Restart(
            bool seqStart,
            Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.SequenceListModel seqListModel,
            int seqInterval,
            Cu950ControllerEventManager cu950ControllerEventManager,
            DateTime totalExpiration,
            StopReportEntry stopReportEntry,
            int evMode,
            int lastGroupID)
        {
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("FullScreenForm",
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Debug, "FullScreenForm()");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(SettingData.Instance.Culture);

            // Clears the hidden state and any pending popup close request from the previous
            // session.
            _hiding = false;
            _closePopupMessage = ClosePopupMessage.None;

            // Audio and overlays always come from the main form here, with no lineup check.
            iaVolume = MainForm.MainFormInstance.Volume;
            iaMute = MainForm.MainFormInstance.Mute;

            this.allIP_SendMessage(WM_MAIN_P_AVMDFLAME_CHECK, MainForm.MainFormInstance.AvmdFrameValid, IntPtr.Zero);	// 6.2v g AvmdFrame表示
            this.allIP_SendMessage(WM_MAIN_P_AVMDTRACE_CHECK, MainForm.MainFormInstance.TraceLineValid, IntPtr.Zero);	// 6.2v AvmdFrame表示
            this.allIP_SendMessage(WM_MAIN_P_FACEFLAME_CHECK, MainForm.MainFormInstance.FaceFrameValid, IntPtr.Zero);	// 6.2v NV faceFrame表示

            ChageDesigner();
            this._cu950ControllerEventManager = cu950ControllerEventManager;
            // Stops viewer audio before the mode is chosen again, so no sound continues from the
            // previous session.
            allIP_SendMessage(WM_FULL_P_AUDIO_STOP, 0, IntPtr.Zero);

            if (seqStart.Equals(true))
            {
                if (!PreprocessSequence(seqListModel, seqInterval))
                {
                    //シーケンスモードができない場合は通常モードで起動 2012.12.22
                    PreprocessNonSequence();
                }
            }
            else
            {
                PreprocessNonSequence();
            }

            // As in the constructors, the mode goes out only after PreprocessSequence or
            // PreprocessNonSequence has set it.
            allIP_SendMessage(WM_FULL_P_SET_SEQ_MODE, (int)_fullScreenMode, IntPtr.Zero);	// シーケンス時の連画像の削除
            ExpirationStart(totalExpiration);
            ResetFrameStart();

            // Clears the images and lays the viewers out again before volume, mute and the
            // date/name flag are sent.
            allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);	// 6.2v:IPの初期化。
            liveMainFormIP_resize();
            allIP_SendMessage(WM_MAIN_P_SET_VOL_INIT, iaVolume, IntPtr.Zero);	// 6.2v g volume情報の送信
            allIP_SendMessage(WM_MAIN_P_SET_MUTE, iaMute, IntPtr.Zero);	// 6.2v g mute情報の送信
            // The date and name overlay is sent as 1 or 0 from iaImageInformation.
            if (iaImageInformation == true)
            {
                allIP_SendMessage(WM_MAIN_P_CAM_DATE_CHANGE, 1, IntPtr.Zero);	// 6.2v g 日時と名称の送信
            }
            else
            {
                allIP_SendMessage(WM_MAIN_P_CAM_DATE_CHANGE, 0, IntPtr.Zero);	// 6.2v g 日時と名称の送信
            }

            this.StopElseImageArea = new StopReportEntry(stopReportEntry);

            // 6.2v stop
            _tmrStatusFlg = true;
            // The status timer is turned back on for the new session.
            this.tmrGetStatus.Enabled = true;

            allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, lastGroupID.ToString());	// V1.3

            // ライブ時だけ、クロッピングエリアのグループ変更を有効にする
            if (MainForm.MainFormInstance.CroppingMode == CroppingModeType.LIVE)
            {
                this.allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, lastGroupID.ToString());	// クロッピングエリアのグループ変更
            }
            else
            {
                this.allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, "0");	// グループカメラではない場合、通常表示
            }

            // PC-MORにて画像表示を行うかどうか
            this.allIP_SendMessageString(WMP_MAIN_P_PC_MOR_FLAG, MainForm.MainFormInstance.PcMorCheckFlag ? "1" : "0");

            _lastGroupID = lastGroupID;
            // The new group ID is stored and sent before the viewers are told to reload their
            // extraction audio.
            this.allIP_SendMessageString(WMP_MAIN_P_RELOAD_EXTRACTION_AUDIO, "");

            this._evModeValid = evMode;	// 最小化-最大化で再取得するので保持
            allIP_SendMessage(WM_MAIN_P_EVMODE_CHECK, 0, IntPtr.Zero);	// XH/XVではEXTやN16以下ではVOIPからのSpeedとサイズが同時に指定できないため。
        }
        #endregion

        #region ■プライベートメソッド
        /// <summary>
        /// Every size change of the form lays out the hosted viewer windows again.
        /// </summary>
        private void FullScreenForm_Resize(object sender, EventArgs e)
        {
            liveMainFormIP_resize();	// 6.0アップデート範囲外
        }
        #endregion
    }
}
