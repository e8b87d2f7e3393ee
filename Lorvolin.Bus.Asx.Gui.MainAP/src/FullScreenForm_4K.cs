/*
 * Embeds one or more external helper processes as borderless child windows of a full-screen form,
 * shares a 768-byte named memory block and three named mutexes with them, and pushes display,
 * audio, overlay and mode settings to every helper through window messages. The first constructor
 * reads everything from settings, while the second takes a sequence list, delegates, group ID and
 * state from the main form. Restart reapplies the same kind of state to helpers that are already
 * running, without starting new processes. Both constructors follow the same order: mutexes and
 * shared memory first, then one createIP per helper, and only then the broadcasts. The helper
 * life-check timer is enabled as the very last step, so it cannot fire while setup is still
 * running.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.Resources;
using System.Runtime.InteropServices;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.HttpCommandLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public partial class FullScreenForm_4K : FullScreenFormBase
    {
        #region 変数

        /// <summary>シーケンスリストモデル </summary>
        private SequenceListModel _seqListModel = new SequenceListModel();

        /// <summary> ダイアログ画面に表示中の表示電文数 </summary>
        private int _dispPopupMessageCount = 1;

        /// <summary>
        /// Built while the fields are initialised, which happens before the constructor body runs,
        /// so the date format and time notation in SettingData must already be loaded when the form
        /// is created.
        /// </summary>
        private Lorvolin.Bus.Asx.FW.DateLib.AsDateFormatter _asDateformatter = new AsDateFormatter(SettingData.Instance.DateFormat, SettingData.Instance.TimeNotation);

        private Dictionary<int, ImageAreaUC.ImageInfo[]> _seqImageInfoDictionary = new Dictionary<int, ImageAreaUC.ImageInfo[]>();

        private Dictionary<int, int> _seqGrpIDDictionary = new Dictionary<int, int>();
        
        /// <summary>
        /// Default of 120 seconds, in milliseconds. It is replaced by the IPRestartProcTimeout
        /// setting only when that setting exists and parses as an integer.
        /// </summary>
        private int _ipRestartProcTimeout = 120 * 1000;

        private int _playMode = -1;
        
        private int _playSpeed = -1;

        /// <summary>既存の共有メモリのハンドル(ライブ専用監視の状態監視)</summary>
        private IntPtr m_memAreaHandle = IntPtr.Zero;

        /// <summary>既存の共有メモリのポインタ(ライブ専用監視の状態監視)</summary>
        private IntPtr m_memAreaPointer = IntPtr.Zero;

        /// <summary> システムリソース文字配置情報管理部を持つ  </summary>
        private ResourceManager _mainRM = new ResourceManager(
                        "Lorvolin.Bus.Asx.Gui.MainAP.StringResources.MainAPString",
                        typeof(FullScreenForm_4K).Assembly);


		/// <summary>監視IP数</summary>
		private int m_IP = 1;

		private Dictionary<int, int> _dicScreenCount = new Dictionary<int, int>();

		/// <summary> HttpCommand対象になるAlarmFrameInfo </summary>
		private SortedList<int, AlarmFrameInfo> _msgAlarmFrameList = new SortedList<int, AlarmFrameInfo>();


		#endregion

		#region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
		public FullScreenForm_4K(string parentWndText, int IPnum)
		{
            // Both constructors log the same text, so a log line does not show which of the two
            // was used.
            APLog.Print("FullScreenForm", APLog.LogLevel.DEBUG2, "FullScreenForm()");

            // Set before InitializeComponent, so designer resources load in the configured
            // culture. _mainRM.GetString, used later for the port dialog, also picks up this UI
            // culture.
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(SettingData.Instance.Culture);

            int i = 0;
            m_IP = IPnum;

            // All four arrays are indexed by helper number 0..IPnum-1, and slot i belongs to the
            // process started by createIP(i). With IPnum 0 the arrays are empty and no helper is
            // started.
            appWin = new IntPtr[m_IP];
            appProc = new Process[m_IP];
            _IPLifeCheck = new int[m_IP];
            _SendMsgTimeout = new bool[m_IP];
            for (i = 0; i < m_IP; i++ )
            {
                appWin[i] = IntPtr.Zero;
                appProc[i] = null;
                // Every helper's life-check counter starts at 1. Window handles and processes stay
                // empty until createIP fills them.
                _IPLifeCheck[i] = 1;
            }

            InitializeComponent();
            _mainFromName = parentWndText;

            _exeName = "asm300liveIP.exe";

            // 共有メモリのアクセスを排他するための、名前付き"Mutex"を取得します
            // Mutexはプロセス間で共有可能です
            m_MutexMessage = new Mutex(
                false,
                "FullMessageMutex");

			// The mutexes are named, so they are shared system-wide with the helpers. Passing
			// false means this process opens or creates them without owning them.
			m_Mutex = new Mutex(
				false,
				"FullSharedMemMutex");

			// This third named mutex is created alongside the other two and does not guard the
			// shared block here.
			m_IpRebootEventMutex =
				new Mutex(false, "FullIpRebootEventMutex");
			
            // 共有メモリのハンドルを作る
            // マッピング済みファイルは使わない(指定4GB)→ペイジングしないメモリ上に共有オブジェクト作る
            // プロセス内で共有する名称はlive専用動画の監視状態以外の管理領域も含めて作成する
            m_memAreaHandle = CreateFileMapping(
                                (UIntPtr)0xffffffff,
                                (IntPtr)0,
                                PAGE_READWRITE,
                                0,
                                768,
                                "FullSharedMem");

            // メモリ内にビューを作り、アドレスを貰う
            m_memAreaPointer = MapViewOfFile(
                                m_memAreaHandle,
                                SECTION_ALL_ACCESS,
                                0,
                                0,
                                0);

            // Windows関数のエラーコードを取る
            int laststatus = Marshal.GetLastWin32Error();

            // 既にwinmgrがハンドルを作って、共有オブジェクトを制御/管理していたか？
            if (laststatus != ERROR_ALREADY_EXISTS)
            {
                //独自エラーコードをクリアする
                // MC∧が書きません。IPが付けるフラグを見れるのが独自エラーコード(10,20,30)だからです。
                // 5.0計画査定事由№640からwPasdll.dllの共有領域を再利用する。⇒またMC∧が書く。消すな！そのためlaststatus != ERROR_ALREADY_EXISTS

                for (i = 0; i < 768; ++i)
                {
                    // The block is zeroed byte by byte only when this call created it, so the
                    // helpers start from an all-zero state.
                    Marshal.WriteByte(m_memAreaPointer, i, 0x00);
                }
            }
            else
            {
                // When the mapping already existed, the form closes and the constructor returns at
                // once. No helper is started, no timer is created, and the later settings are
                // never sent.
                this.Close();
                return;
            }

			// Defaults to 60 seconds. The IPCheckCycle value is read with GetAsInt only after
			// CheckXMLIntDataExist has confirmed it parses, so a missing or non-numeric entry
			// keeps the default.
			int checkCycle = 60 * 1000;
			if (CheckXMLIntDataExist("IPCheckCycle"))
			{
				checkCycle = ConstantManager.Instance.GetAsInt("IPCheckCycle");
			}
			// The timer gets its handler and interval here but stays disabled until the final line
			// of the constructor.
			ipLifeCheckTimer = new System.Timers.Timer();
			ipLifeCheckTimer.Elapsed += new System.Timers.ElapsedEventHandler(ipLifeCheckTimer_Elapsed);
			ipLifeCheckTimer.Interval = checkCycle;

			// The same parse guard applies here: a non-integer IPRestartProcTimeout leaves the 120
			// s default in place.
			if (CheckXMLIntDataExist("IPRestartProcTimeout"))
			{
				_ipRestartProcTimeout = ConstantManager.Instance.GetAsInt("IPRestartProcTimeout");
			}
			
			// Helpers start one after another, and each createIP blocks until its window is
			// visible. Startup time therefore grows with the number of helpers.
			for (i = 0; i < m_IP; i++)
			{
                // IP用プロセス起動
                createIP(i);
                _SendMsgTimeout[i] = false;
            }

			// If the configured HTTP command port cannot be used, the user chooses between OK and
			// Cancel. OK continues without listening, so _isListeningPort stays false, and Cancel
			// ends the whole process with exit code 0.
			if (hclHttpCommand.CheckUsableListenePort(SettingData.Instance.HttpCommandPort))
			{
				hclHttpCommand.ListeningPort = SettingData.Instance.HttpCommandPort;
				_isListeningPort = true;
			}
			else
			{
				DialogResult returnDr = MessageBox.Show(
				_mainRM.GetString("FF_MSG_PORTCHACK"),
				_mainRM.GetString("FF_MSG_PORTCHACK_TITLE"),
				MessageBoxButtons.OKCancel,
				MessageBoxIcon.Question);
				if (returnDr == DialogResult.OK)
				{
					_isListeningPort = false;
				}
				else
				{
					// Environment.Exit ends the process immediately, including the helpers'
					// parent, without returning to the caller.
					System.Environment.Exit(0);
				}
			}

            // Live audio on gives volume 9 unmuted, and off gives volume 0 muted. These two values
            // are sent to every helper further down, after the sequence mode.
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

            // バッファプロセスに共通機能通知：オペレーション透視フレーム表示フラグ
			allIP_SendMessage(WM_MAIN_P_AVMDFLAME_CHECK, 0, IntPtr.Zero);
            // バッファプロセスに共通機能通知：オペレーションＥＲＦ表示フラグ
            allIP_SendMessage(WM_MAIN_P_AVMDTRACE_CHECK, 0, IntPtr.Zero);
            // バッファプロセスに共通機能通知：オペレーション顔認証フレーム表示フラグ
			allIP_SendMessage(WM_MAIN_P_FACEFLAME_CHECK, 0, IntPtr.Zero);

            // Builds a comma-separated "flag,size,position" string. For example, titles on with
            // font size 2 and position 1 gives "1,2,1", and titles off gives "0,2,1".
            string jsonValue = "";
            if (SettingData.Instance.SystemSettingData.CameraTitleUseFlag)
            {
                jsonValue += "1,";
            }
            else
            {
                jsonValue += "0,";
            }
            jsonValue += SettingData.Instance.SystemSettingData.CameraTitleFontSize.ToString("d");
            jsonValue += ",";
            jsonValue += SettingData.Instance.SystemSettingData.CameraTitlePosition.ToString("d");
            allIP_SendMessageString(WMP_FULL_P_SET_DISP_TEXT, jsonValue);

			ChageDesigner();

            // CU950･コントローライベント管理部インスタンス
            _cu950ControllerEventManager = new Cu950ControllerEventManager_4K();

            // A non-zero return throws out of the constructor. By then the helpers are already
            // running and the timer exists but is not enabled.
            SystemSetting tmpSystemSetting = new SystemSetting();
            if (tmpSystemSetting.GetSystemSetting(out _systemSettingModel) != 0)
            {
                throw new Exception("ライブ専用モニタ起動：設定情報の取得に失敗しました");
            }
            // Only the model obtained through the out parameter is kept, and the settings reader
            // is disposed right after use.
            tmpSystemSetting.Dispose();
            tmpSystemSetting = null;
            
            // Created only when still null, so an instance that already exists at this point is
            // kept.
            if (_screenComponent == null)
            {
                _screenComponent = new ScreenComponent(SettingData.Instance.OperationMaxScreenNumber);
            }
            
            // This constructor has no sequence list, so it always goes to the non-sequence layout
            // before the full-screen mode is sent.
            PreprocessNonSequence();
            
            // フルスクリーンモード初期化
            allIP_SendMessage(WM_FULL_P_SET_SEQ_MODE, (int)_fullScreenMode, IntPtr.Zero);

			// The expiration period starts from the current time here, whereas the second
			// constructor uses the time the caller passes in.
			ExpirationStart(DateTime.Now);

			// 音量状態初期化（オペレーションへ通知）
			allIP_SendMessage(WM_MAIN_P_SET_VOL_INIT, iaVolume, IntPtr.Zero);
            allIP_SendMessage(WM_MAIN_P_SET_MUTE, iaMute, IntPtr.Zero);

            // Combines the major and minor OS version into one number, for example 6.1 gives 61/10
            // = 6.1 and 10.0 gives 100/10 = 10.0. EvMode is read and sent only when the key
            // exists, the display method is not dot-by-dot, and this number is at least 6.1.
            double maxMinOsVer = ((double)(System.Environment.OSVersion.Version.Major * 10
                    + System.Environment.OSVersion.Version.Minor) / 10);
            if (ConstantManager.Instance.CheckKey("EvMode") == true &&
                SettingData.Instance.ImageDisplayMethod != SettingData.ImageDisplayMethodType.DotByDot
                && maxMinOsVer >= 6.1)
            {
                _evModeValid = ConstantManager.Instance.GetAsInt("EvMode");
                allIP_SendMessage(WM_MAIN_P_EVMODE_CHECK, _evModeValid, IntPtr.Zero);
            }

            // Enabled last, so ipLifeCheckTimer_Elapsed only runs once every helper has been
            // started and configured.
            ipLifeCheckTimer.Enabled = true;
		}

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FullScreenForm_4K(bool seqStart, SequenceListModel seqListModel, int seqInterval,
            Cu950ControllerEventManager_4K cu950ControllerEventManager, DateTime totalExpiration, string parentWndText, int IPnum,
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
            // The steps up to the helper start match the first constructor. After that, audio,
            // overlay flags, controller manager, expiration and delegates come from the caller or
            // the main form instead of from settings.
            APLog.Print("FullScreenForm", APLog.LogLevel.DEBUG2, "FullScreenForm()");

            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(SettingData.Instance.Culture);

            int i = 0;
            m_IP = IPnum;

            appWin = new IntPtr[m_IP];
            appProc = new Process[m_IP];
            _IPLifeCheck = new int[m_IP];
            _SendMsgTimeout = new bool[m_IP];
            for (i = 0; i < m_IP; i++ )
            {
                appWin[i] = IntPtr.Zero;
                appProc[i] = null;
                _IPLifeCheck[i] = 1;
            }

            InitializeComponent();
            _mainFromName = parentWndText;

            _exeName = "asm300liveIP.exe";

            // 共有メモリのアクセスを排他するための、名前付き"Mutex"を取得します
            // Mutexはプロセス間で共有可能です
            m_MutexMessage = new Mutex(
                false,
                "FullMessageMutex");

			m_Mutex = new Mutex(
				false,
				"FullSharedMemMutex");

			m_IpRebootEventMutex =
				new Mutex(false, "FullIpRebootEventMutex");


            // 共有メモリのハンドルを作る
            // マッピング済みファイルは使わない(指定4GB)→ペイジングしないメモリ上に共有オブジェクト作る
            // プロセス内で共有する名称はlive専用動画の監視状態以外の管理領域も含めて作成する
            m_memAreaHandle = CreateFileMapping(
                                (UIntPtr)0xffffffff,
                                (IntPtr)0,
                                PAGE_READWRITE,
                                0,
                                768,
                                "FullSharedMem");

            // メモリ内にビューを作り、アドレスを貰う
            m_memAreaPointer = MapViewOfFile(
                                m_memAreaHandle,
                                SECTION_ALL_ACCESS,
                                0,
                                0,
                                0);

            // Windows関数のエラーコードを取る
            int laststatus = Marshal.GetLastWin32Error();

            // 既にwinmgrがハンドルを作って、共有オブジェクトを制御/管理していたか？
            if (laststatus != ERROR_ALREADY_EXISTS)
            {
                //独自エラーコードをクリアする
                // MC∧が書きません。IPが付けるフラグを見れるのが独自エラーコード(10,20,30)だからです。
                // 5.0計画査定事由№640からwPasdll.dllの共有領域を再利用する。⇒またMC∧が書く。消すな！そのためlaststatus != ERROR_ALREADY_EXISTS

                for (i = 0; i < 768; ++i)
                {
                    Marshal.WriteByte(m_memAreaPointer, i, 0x00);
                }
            }
            else
            {
                this.Close();
                return;
            }

			int checkCycle = 60 * 1000;
			if (CheckXMLIntDataExist("IPCheckCycle"))
			{
				checkCycle = ConstantManager.Instance.GetAsInt("IPCheckCycle");
			}
			ipLifeCheckTimer = new System.Timers.Timer();
			ipLifeCheckTimer.Elapsed += new System.Timers.ElapsedEventHandler(ipLifeCheckTimer_Elapsed);
			ipLifeCheckTimer.Interval = checkCycle;

			if (CheckXMLIntDataExist("IPRestartProcTimeout"))
			{
				_ipRestartProcTimeout = ConstantManager.Instance.GetAsInt("IPRestartProcTimeout");
			}
			
			for (i = 0; i < m_IP; i++)
			{
                // IP用プロセス起動
                createIP(i);
                _SendMsgTimeout[i] = false;
            }
            
            // バッファプロセスに共通機能通知：オペレーションフレーム表示フラグ
            allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);

            // For this one lineup value, audio comes from settings and all three overlay flags are
            // sent as 0. For any other lineup, volume, mute and the three flags are copied from
            // the main form instance.
            if ((int)ConstantManager.Lineup == (int)StringResources.LineUp.ASM200)
            {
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
		        // バッファプロセスに共通機能通知：オペレーション透視フレーム表示フラグ
				allIP_SendMessage(WM_MAIN_P_AVMDFLAME_CHECK, 0, IntPtr.Zero);
                // バッファプロセスに共通機能通知：オペレーションＥＲＦ表示フラグ
                allIP_SendMessage(WM_MAIN_P_AVMDTRACE_CHECK, 0, IntPtr.Zero);
                // バッファプロセスに共通機能通知：オペレーション顔認証フレーム表示フラグ
				allIP_SendMessage(WM_MAIN_P_FACEFLAME_CHECK, 0, IntPtr.Zero);
            }
            else
            {
                iaVolume = MainForm_4K.MainFormInstance.Volume;
                iaMute = MainForm_4K.MainFormInstance.Mute;
		        // バッファプロセスに共通機能通知：オペレーション透視フレーム表示フラグ
				allIP_SendMessage(WM_MAIN_P_AVMDFLAME_CHECK, MainForm_4K.MainFormInstance.AvmdFrameValid, IntPtr.Zero);
                // バッファプロセスに共通機能通知：オペレーションＥＲＦ表示フラグ
                allIP_SendMessage(WM_MAIN_P_AVMDTRACE_CHECK, MainForm_4K.MainFormInstance.TraceLineValid, IntPtr.Zero);
                // バッファプロセスに共通機能通知：オペレーション顔認証フレーム表示フラグ
				allIP_SendMessage(WM_MAIN_P_FACEFLAME_CHECK, MainForm_4K.MainFormInstance.FaceFrameValid, IntPtr.Zero);
            }

			ChageDesigner();

			// CU950･コントローライベント管理部インスタンス
            _cu950ControllerEventManager = cu950ControllerEventManager;

            SystemSetting tmpSystemSetting = new SystemSetting();
			if (tmpSystemSetting.GetSystemSetting(out _systemSettingModel) != 0)
			{
				throw new Exception("ライブ専用モニタ起動：設定情報の取得に失敗しました");
			}
            tmpSystemSetting.Dispose();
            tmpSystemSetting = null;
            
            if (_screenComponent == null)
            {
                _screenComponent = new ScreenComponent(SettingData.Instance.OperationMaxScreenNumber);
            }
            
            // When a sequence is requested but PreprocessSequence returns false, the form falls
            // back to the non-sequence layout, so _fullScreenMode is set on both paths before it
            // is broadcast.
            if (seqStart.Equals(true))
            {
                if (!PreprocessSequence(seqListModel, seqInterval))
                {
                    PreprocessNonSequence();
                }
            }
            else
            {
                PreprocessNonSequence();
            }

            // フルスクリーンモード初期化
            allIP_SendMessage(WM_FULL_P_SET_SEQ_MODE, (int)_fullScreenMode, IntPtr.Zero);

			// Uses the caller's totalExpiration instead of the current time.
			ExpirationStart(totalExpiration);

			// 音量状態初期化（オペレーションへ通知）
			allIP_SendMessage(WM_MAIN_P_SET_VOL_INIT, iaVolume, IntPtr.Zero);
            allIP_SendMessage(WM_MAIN_P_SET_MUTE, iaMute, IntPtr.Zero);

			ResetFrameStart();
            
            // Each delegate is wrapped in a new delegate of the same type, so a call goes through
            // to the same targets the caller supplied.
            this.StopElseImageArea = new StopReportEntry(stopReportEntry);
            
            this.AutoFSMShow = new AutoFSMonitorShow(autoFSMonitorShow);

            this.ChangeEnhancementEnable = new ChangeEnhancementEnableDelegate(changeEnhanceEnable);
            this.SetEnhancementMaskAreaForRC = new SetEnhancementExclusionAreaDelegate(setEnhancementMaskArea);
            this.SetVisibilityEnhancementForRC = new SetVisibilityEnhancementDelegate(setVisibilityEnhancent);
            this.ClearVisibilityEnhancementForNWError = new ClearVisibilityEnhancementForNWErrorDelegate(clearVisibilityEnhancementForNWError);
            // The visibility-enhancement text is set only when the EnhancementMapping licence
            // option is present.
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.EnhancementMapping)) 
            {
                SetVisibilityEnhancementText();
            }
            // These two delegates are stored as given, unlike the ones above, which are wrapped.
            this.ExDeviceLinkage = exDeviceLinkage;
            this.AlarmBuzzerLinakge = alarmBuzzerLinkage;
            // Octetカメラと連携して拡大する時には拡大対象となるカメラのＩＤをＢＰに通知する必要がある
            allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, lastGroupID.ToString());
            // The cropping group ID is lastGroupID only in LiveSyncCrop mode, and "0" in any other
            // mode. The audio-extraction group ID is always lastGroupID.
            if (MainForm_4K.MainFormInstance.CroppingMode == MainForm_4K.CroppingModeType.LiveSyncCrop)
            {
                allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, lastGroupID.ToString());
            }
            else
            {
                allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, "0");
            }
            _lastGroupID = lastGroupID;

            // The boolean is sent as the string "1" or "0".
            allIP_SendMessageString(WMP_MAIN_P_PC_MOR_FLAG, MainForm_4K.MainFormInstance.PcMorCheckFlag ? "1" : "0");
            
            this.FaceAlarmDelete = new FaceAlarmDeleteDelegate(faceAlarmDelete);

            // The caller's evMode is stored and sent without the OS-version and display-method
            // checks the first constructor applies.
            _evModeValid = evMode;
            allIP_SendMessage(WM_MAIN_P_EVMODE_CHECK, evMode, IntPtr.Zero);

            ipLifeCheckTimer.Enabled = true;
        }
        #endregion

		/// <summary>
		/// Returns true only when the key exists and its string value parses as an Int32. For
		/// example, "90000" gives true, while "60s" or a missing key gives false. Callers use it so
		/// that GetAsInt is reached only for parseable values.
		/// </summary>
		private bool CheckXMLIntDataExist(string xmlKeyName)
		{
			bool retV = ConstantManager.Instance.CheckKey(xmlKeyName);
			if (retV == true)
			{
				string confVal = ConstantManager.Instance.GetAsString(xmlKeyName);
				int convVal = 0;
				// The parsed number is discarded, and only whether the parse succeeded matters.
				if (int.TryParse(confVal, out convVal))
				{
					retV = true;
				}
				else
				{
					retV = false;
				}
			}
			else
			{
				retV = false;
			}
			return retV;
		}


        /// <summary>
        /// IP用プロセス起動
        /// </summary>
		protected override void createIP(int idx)
		{
            // Inv erkeChek
            if (this.InvokeRequired == true)
            {
				// When called from a non-UI thread, the call is marshalled with a synchronous
				// Invoke and this invocation returns. The rest always runs on the UI thread, which
				// owns this.Handle and the error dialog.
				DelegateCreateIP callback = new DelegateCreateIP(createIP);
				object[] objs = new object[1];
				objs[0] = idx;
                base.Invoke(callback, objs);
                return;
            }

            Process applProc = null;

            try
            {
                string parentWindowText = _mainFromName;
                // Spaces in the parent window text become "~" so it stays a single token on the
                // command line. For example, "Main Window" with index 0 gives "MonitorNo=11 Idx=0
                // MainFormName=Main~Window Url=...".
                parentWindowText = parentWindowText.Replace(" ", "~");
                string param = "MonitorNo=11 Idx=" + idx.ToString("d") + " " +
							   "MainFormName=" + parentWindowText + " Url=" + LiveIPUrl(idx);

				// Starts the helper with _exeName, which both constructors set before any createIP
				// call.
				applProc = Process.Start(_exeName, param); //実行
                
                // MainWindowHandle stays zero until the helper has created its window, and it can
                // exist before being shown, so the loop polls every 10 ms and calls Refresh to
                // reread the handle. There is no timeout; a helper that keeps running without
                // showing a window blocks this thread, while one that exits ends the loop.
                while (applProc.MainWindowHandle == IntPtr.Zero || IsWindowVisible(applProc.MainWindowHandle) == false)
                {
                    if (applProc.HasExited)
                    {
                        throw new InvalidOperationException("The helper process exited before showing its window.");
                    }
                    Thread.Sleep(10);
                    applProc.Refresh();
                }
                // Waits until the helper's message loop is idle, so messages sent to its window
                // afterwards are processed.
                applProc.WaitForInputIdle();

                // The handle and process are recorded only after the window has appeared. If an
                // exception occurs, slot idx keeps its earlier values.
                appWin[idx] = applProc.MainWindowHandle;
                appProc[idx] = applProc;
            }
            catch (Exception e)
            {
                // The exception message is shown with this form as owner instead of being
                // rethrown.
                MessageBox.Show(this, e.Message, "Error");
            }

            // Re-parents the helper's top-level window into this form, so it moves and clips with
            // the full-screen form.
            SetParent(appWin[idx], this.Handle);
            // Replaces the whole window style with only visible and clip-siblings, which removes
            // the caption and borders the helper's window had.
            SetWindowLong(appWin[idx], GWL_STYLE, WS_VISIBLE | WS_CLIPSIBLINGS);
        }

        #region カメラ表示切替用のメソッド
        /// <summary>
        /// パフォーマンスオペレーション用プロセス再始動
        /// </summary>
        /// <param name="seqStart">シーケンス開始フラグ</param>
        /// <param name="seqInterval">シーケンス表示間隔(秒)</param>
        public void Restart(bool seqStart, SequenceListModel seqListModel, int seqInterval,
            Cu950ControllerEventManager_4K cu950ControllerEventManager, DateTime totalExpiration, StopReportEntry stopReportEntry, 
            int evMode, int lastGroupID)
        {
            // Reuses the helper processes started by a constructor: no mutex, shared memory or
            // process setup is repeated, and only display state and delegates are reapplied.
            APLog.Print("FullScreenForm", APLog.LogLevel.DEBUG2, "FullScreenForm()");

            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(SettingData.Instance.Culture);

            // Clearing _hiding and the popup-close state lets the reused form show again from a
            // clean state.
            _hiding = false;

            // 表示をクリア
            _closePopupMessage = ClosePopupMessage.None;

            // Volume and mute are always taken from the main form here, whatever the lineup.
            iaVolume = MainForm_4K.MainFormInstance.Volume;
            iaMute = MainForm_4K.MainFormInstance.Mute;
            
            // オペレーションフレーム表示フラグ
			allIP_SendMessage(WM_MAIN_P_AVMDFLAME_CHECK, MainForm_4K.MainFormInstance.AvmdFrameValid, IntPtr.Zero);
            // バッファプロセスに共通機能通知：オペレーションＥＲＦ表示フラグ
            allIP_SendMessage(WM_MAIN_P_AVMDTRACE_CHECK, MainForm_4K.MainFormInstance.TraceLineValid, IntPtr.Zero);

            // バッファプロセスに共通機能通知：オペレーション顔認証フレーム表示フラグ
			allIP_SendMessage(WM_MAIN_P_FACEFLAME_CHECK, MainForm_4K.MainFormInstance.FaceFrameValid, IntPtr.Zero);

			ChageDesigner();

			// CU950･コントローライベント管理部インスタンス
            _cu950ControllerEventManager = cu950ControllerEventManager;

			// Audio is stopped before the new sequence or non-sequence layout is prepared.
			allIP_SendMessage(WM_FULL_P_AUDIO_STOP, 0, IntPtr.Zero);
			
            // Same fallback as the second constructor: a sequence that cannot be prepared becomes
            // the non-sequence layout.
            if (seqStart.Equals(true))
            {
                if (!PreprocessSequence(seqListModel, seqInterval))
                {
                    PreprocessNonSequence();
                }
            }
            else
            {
                PreprocessNonSequence();
            }

            // フルスクリーンモード初期化
            allIP_SendMessage(WM_FULL_P_SET_SEQ_MODE, (int)_fullScreenMode, IntPtr.Zero);

			// Restarts the expiration period from the caller's time.
			ExpirationStart(totalExpiration);

			// The frame reset runs before the area-image-off message and the resize.
			ResetFrameStart();

            // 破線表示なし
            allIP_SendMessage(WM_MAIN_P_AREA_IMAGEOFF, 0, IntPtr.Zero);

			// MainFormで行っているライブ画像整列処理をMainFormのSizeChangedイベント発火前に
			// 予め行っておくことでスライドの表示ズレを防止する
            liveMainFormIP_resize();

			// 音量状態初期化（オペレーションへ通知）
			allIP_SendMessage(WM_MAIN_P_SET_VOL_INIT, iaVolume, IntPtr.Zero);
            allIP_SendMessage(WM_MAIN_P_SET_MUTE, iaMute, IntPtr.Zero);

            // The camera date setting is sent as 1 or 0 depending on iaImageInformation.
            if (iaImageInformation)
            {
                allIP_SendMessage(WM_MAIN_P_CAM_DATE_CHANGE, 1, IntPtr.Zero);
            }
            else
            {
                allIP_SendMessage(WM_MAIN_P_CAM_DATE_CHANGE, 0, IntPtr.Zero);
            }

            // Only StopElseImageArea is replaced on restart, and the other delegates set by the
            // second constructor are kept.
            this.StopElseImageArea = new StopReportEntry(stopReportEntry);

			// The flag is set before tmrGetStatus is enabled, so the flag already holds true when
			// the status timer first fires.
			_tmrStatusFlg = true;

            tmrGetStatus.Enabled = true;
            // Octetカメラと連携して拡大する時には拡大対象となるカメラのＩＤをＢＰに通知する必要がある
            allIP_SendMessageString(WMP_MAIN_P_SET_EXTRACTION_AUDIO_GROUP_ID, lastGroupID.ToString());
            if (MainForm_4K.MainFormInstance.CroppingMode == MainForm_4K.CroppingModeType.LiveSyncCrop)
            {
                allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, lastGroupID.ToString());
            }
            else
            {
                allIP_SendMessageString(WMP_MAIN_P_SET_CROPPING_GROUP_ID, "0");
            }
            allIP_SendMessageString(WMP_MAIN_P_PC_MOR_FLAG, MainForm_4K.MainFormInstance.PcMorCheckFlag ? "1" : "0");
            _lastGroupID = lastGroupID;
            // The reload is sent after both group IDs and the PC flag, so the helpers have the new
            // IDs when they reload.
            allIP_SendMessageString(WMP_MAIN_P_RELOAD_EXTRACTION_AUDIO, "");

            // The caller's evMode is stored in _evModeValid, while the value broadcast to the
            // helpers is 0.
            _evModeValid = evMode;
            allIP_SendMessage(WM_MAIN_P_EVMODE_CHECK, 0, IntPtr.Zero);
		}
        #endregion

        #region イベント・ハンドラ

        /// <summary>
        /// Resize event handler. Called by FullScreenForm_4K for resize events.
        /// </summary>
        private void FullScreenForm_Resize(object sender, EventArgs e)
        {
            // 要素を最大化表示
            liveMainFormIP_resize();
        }
        #endregion
    }
}
