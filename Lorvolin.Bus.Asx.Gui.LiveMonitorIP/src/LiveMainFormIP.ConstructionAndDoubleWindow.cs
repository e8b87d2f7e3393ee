/*
 * Builds one live-monitor window process: the constructor starts a WCF endpoint, reads user and
 * system settings, then configures the shared image-area control for the monitor kind chosen by
 * LiveMonitorIdx. The per-user and per-monitor screen maxima written into the SettingData
 * singleton drive the screen-count limits, the right-click menus, the shared-memory and mutex
 * names, and the UDP port range this process may use. The port range comes from splitting one
 * configured span between five monitor kinds by their screen counts, then, for large layouts, into
 * quarters by LiveMonitorIPIdx. After construction the form sits off-screen at 100 by 100, and WCF
 * notifications such as the fisheye-clear event act on the image area.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using System.Windows.Forms;
using System.Threading;

using System.Drawing;
using System.Resources;
using System.Reflection;
using original = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC;

using uicommon = Lorvolin.Bus.Asx.Gui.LiveMonitorIP;

using FW = Lorvolin.Bus.Asx.FW;

using LOGIC = Lorvolin.Bus.Asx.Logic;



namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    public partial class LiveMainFormIP : Form
    {
        #region Fields

        /// <summary>
        /// Live専用モニタのリソースキー
        /// </summary>
        System.Resources.ResourceManager LocRM = new ResourceManager("Lorvolin.Bus.Asx.Gui.LiveMonitorIP.StringResources.LiveMonitorString", typeof(LiveMainFormIP).Assembly);

        #region フィールド

        /// <summary>
        /// Field initializers run before the constructor body, so this formatter takes the date
        /// format and time notation that SettingData holds before the constructor updates anything.
        /// </summary>
        FW.DateLib.AsDateFormatter _asDateformatter = new FW.DateLib.AsDateFormatter(SettingData.Instance.DateFormat, SettingData.Instance.TimeNotation);

        /// <summary>
        /// Maps an int key to the image-info array of the image area control; it starts empty.
        /// </summary>
        Dictionary<int, uicommon.FromMain.ImageAreaUC.ImageInfo[]> SeqImageInfoDictionary = new Dictionary<int, uicommon.FromMain.ImageAreaUC.ImageInfo[]>();

        int _fishEyeFormCloseCount = 3;
        string _stillErrorMessageCaption = string.Empty;
        string _stillErrorMessageText = string.Empty;
        /// <summary>
        /// Default for the restart retry timeout; the constructor replaces it only when the
        /// "IPRestartProcTimeout" key exists in the configuration.
        /// </summary>
        int _ipRestartProcTimeout = 120000;

        /// <summary>
        /// ログオンユーザー情報
        /// </summary>
        Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.UserDataModel _userInfo = new Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.UserDataModel();
        #endregion

        #endregion

        #region Main Methods

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="LiveMonitorIdx">モニタインデックス</param>
        public LiveMainFormIP(int LiveMonitorIdx, int LiveMonitorIPIdx, string LiveMonitorUrl)
        {
            // Instance is assigned first, so it already refers to this form even if a later step,
            // such as the settings read below, throws.
            Instance = this;
            /*
             * 起動開始
             */
            FW.APLogLib.APLog.Print(FW.APLogLib.APLog.TRACE,
                FW.APLogLib.APLog.BASIC,
                "LiveMainFormIP.LiveMainFormIP()");

            #region WCFの起動をする
            // A failure while creating the WCF controller is only logged; construction carries on,
            // and the window opens without that endpoint.
            try
            {
                //wcf開始
                _wcfCtl = new ServerWcfCtrl(this, LiveMonitorUrl);
                FW.APLogLib.APLog.Print(FW.APLogLib.APLog.TRACE, FW.APLogLib.APLog.BASIC, "[WCF] call Open() " + LiveMonitorUrl);
            }
            catch (Exception e)
            {
                FW.APLogLib.APLog.Print(FW.APLogLib.APLog.TRACE, FW.APLogLib.APLog.INTERNAL_FAILURE, "[WCF] " + e.Message);
            }

            #endregion

            #region グループライブ権限チェック
            // Only with the GroupLive licence option is the logged-on user's record fetched;
            // without it _userInfo keeps its freshly constructed default values.
            if (FW.Common.ConstantManager.OptionList.Contains(FW.Common.LicenceKeyManage.OptionFunction.GroupLive))
            {
                Lorvolin.Bus.Asx.Logic.ASDBRemoteObject.ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(
                    FW.Account.PermissionController.Instance.LogOnUserInfo.UserSeq,
                    ref _userInfo);

                // For non-admin users the per-user monitor maxima overwrite the SettingData
                // singleton, which must happen here, before the MaxScreenNumber switch, the
                // _liveMaxScreenNumber switch and the port split below read those values.
                if (_userInfo.AdminFlag != 1)
                {
                    //グループ表示の最大モニタ数の取得
                    SettingData.Instance.OperationMaxScreenNumber = _userInfo.MaxMonitorInfo.OpeMonitorMax;
                    SettingData.Instance.LiveMaxScreenNumber = _userInfo.MaxMonitorInfo.LiveMonitorMax;
                    SettingData.Instance.Live1MaxScreenNumber = _userInfo.MaxMonitorInfo.Live1MonitorMax;
                    SettingData.Instance.Live2MaxScreenNumber = _userInfo.MaxMonitorInfo.Live2MonitorMax;
                    SettingData.Instance.Live3MaxScreenNumber = _userInfo.MaxMonitorInfo.Live3MonitorMax;
                }
            }
            #endregion

            // DB情報の取得
            if (Lorvolin.Bus.Asx.Logic.ASDBRemoteObject.ASDBRemoteObjectManager.Instance.ASDB.GetSystemSetting(ref _systemSettingModel) != 0)
            {
                // A non-zero return from GetSystemSetting aborts construction by throwing, so no
                // GUI setup after this point runs.
                throw new Exception("ライブ専用モニタ起動：設定情報の取得に失敗しました");
            }

            #region メンバ変数初期化と画面生成

            // The two indexes are stored before the Name and every later switch use them.
            this._LiveMonitorIdx = LiveMonitorIdx;

            //IPowerのフォームでのの呼び出すときのidxを引数にもつ。
            this._LiveMonitorIPIdx = LiveMonitorIPIdx;

            //プロジェクトのモニタのnumberを付けます
            this.Name += _LiveMonitorIdx.ToString();
            // Name gets "<monitor index>-<IP index>" appended, for example monitor 1 with IP index
            // 2 adds "1-2".
            this.Name += "-";
            this.Name += _LiveMonitorIPIdx.ToString();

            // Starts with an empty group-menu collection and single-area mode.
            this._GroupListItems = new Collection<GroupListMenuItem>();
            this._groupAreaMode = original.AreaModeType.OneMode;
            // MaxScreenNumber is a static property on the ImageAreaUC type, so this choice applies
            // to every image area in the process; any other index leaves it unchanged, and it is
            // set before InitializeComponent builds the designer controls.
            switch (LiveMonitorIdx)
            {
                case 10: //操作モニタ
                case 11: //全面モニタ
                    original.MaxScreenNumber = SettingData.Instance.OperationMaxScreenNumber;
                    break;
                case 0:
                    original.MaxScreenNumber = SettingData.Instance.LiveMaxScreenNumber;
                    break;
                case 1:
                    original.MaxScreenNumber = SettingData.Instance.Live1MaxScreenNumber;
                    break;
                case 2:
                    original.MaxScreenNumber = SettingData.Instance.Live2MaxScreenNumber;
                    break;
                case 3:
                    original.MaxScreenNumber = SettingData.Instance.Live3MaxScreenNumber;
                    break;
                default:
                    break;

            }

            // Designer controls exist only after this call, so every uiaImageArea and menu access
            // must come after it.
            InitializeComponent();

            // The wheel handler is attached in code rather than by the designer and gets no
            // matching removal in this constructor.
            uiaImageArea.MouseWheel += new MouseEventHandler(uiaImageArea_AreaMouseWheel);

            // Picks one of three right-click menus: ParticularPerson, Play, and all other monitor
            // kinds each get their own strip.
            if (this._LiveMonitorIdx == (int)FW.Common.CrimsonWindow.ParticularPerson)
            {
                this.uiaImageArea.ContextMenuStrip = this.cmnImageArea;
            }
            else if (this._LiveMonitorIdx == (int)FW.Common.CrimsonWindow.Play)
            {
                this.uiaImageArea.ContextMenuStrip = this.mnuPopUp;
            }
            else
            {
                this.uiaImageArea.ContextMenuStrip = this.mnuLiveMainPopUp;
            }

            // The Live to Live3 range check relies on those four CrimsonWindow values being
            // contiguous; an index inside the range that matches no case leaves Monitor unchanged.
            if (LiveMonitorIdx >= (int)FW.Common.CrimsonWindow.Live &&
                LiveMonitorIdx <= (int)FW.Common.CrimsonWindow.Live3)
            {
                // ライブモニタはモードを設定する
                switch (LiveMonitorIdx)
                {
                    case (int)FW.Common.CrimsonWindow.Live:
                        #region GUI生成-ライブ
                        uiaImageArea.Monitor = Logic.AsDB.AsLogicMain.AppType.Live;
                        break;
                        #endregion

                    case (int)FW.Common.CrimsonWindow.Live1:
                        #region GUI生成-ライブ1
                        uiaImageArea.Monitor = Logic.AsDB.AsLogicMain.AppType.Live1;
                        break;
                        #endregion

                    case (int)FW.Common.CrimsonWindow.Live2:
                        #region GUI生成-ライブ２
                        uiaImageArea.Monitor = Logic.AsDB.AsLogicMain.AppType.Live2;
                        break;
                        #endregion

                    case (int)FW.Common.CrimsonWindow.Live3:
                        #region GUI生成-ライブ３
                        uiaImageArea.Monitor = Logic.AsDB.AsLogicMain.AppType.Live3;
                        break;
                        #endregion

                    default:
                        break;
                }
            }
            else if (LiveMonitorIdx == (int)FW.Common.CrimsonWindow.ParticularPerson)
            {
                #region GUI生成-特定人物
                uiaImageArea.Monitor = Logic.AsDB.AsLogicMain.AppType.ParticularPerson;
                #endregion
            }
            else if (LiveMonitorIdx == (int)FW.Common.CrimsonWindow.Play)
            {
                #region GUI生成-操作
                uiaImageArea.Monitor = Logic.AsDB.AsLogicMain.AppType.Play;
                #endregion
            }
            else
            {
                #region GUI生成-全面
                // Any index not matched above, including 10 and 11, is treated as the front
                // monitor.
                uiaImageArea.Monitor = Logic.AsDB.AsLogicMain.AppType.Front;
                #endregion
            }

            // 共有メモリ名とMutex名の設定
            string memName = "";
            // Each monitor kind gets its own shared-memory name and named mutex, so processes
            // showing the same kind coordinate on the same memory; ParticularPerson and Play use
            // the "Main" and "Full" mutex names.
            switch (LiveMonitorIdx)
            {
                case (int)FW.Common.CrimsonWindow.Live:
                    m_memName = FW.Common.SharedMemoryName.Live;
                    memName = "LiveSharedMemMutex";
                    break;
                case (int)FW.Common.CrimsonWindow.Live1:
                    m_memName = FW.Common.SharedMemoryName.Live1;
                    memName = "Live1SharedMemMutex";
                    break;
                case (int)FW.Common.CrimsonWindow.Live2:
                    m_memName = FW.Common.SharedMemoryName.Live2;
                    memName = "Live2SharedMemMutex";
                    break;
                case (int)FW.Common.CrimsonWindow.Live3:
                    m_memName = FW.Common.SharedMemoryName.Live3;
                    memName = "Live3SharedMemMutex";
                    break;
                case (int)FW.Common.CrimsonWindow.ParticularPerson:
                    m_memName = FW.Common.SharedMemoryName.ParticularPerson;
                    memName = "MainSharedMemMutex";
                    break;
                case (int)FW.Common.CrimsonWindow.Play:
                    m_memName = FW.Common.SharedMemoryName.Play;
                    memName = "FullSharedMemMutex";
                    break;
            }

            // Init Mutex.
            m_shareMemMutex = new Mutex(false, memName);
            // The image area receives the shared-memory name, the mutex created just above and
            // this process's IP index, so it can work with the shared region of its monitor kind.
            uiaImageArea.ShareMemName = m_memName;
            uiaImageArea.ShareMemMutex = m_shareMemMutex;
            uiaImageArea.ProcNo = this._LiveMonitorIPIdx;

            // This mutex name is the same for every monitor kind and IP index, so all processes
            // share one mutex, and the ErrorEventManager singleton is given it.
            m_NoticeEventMutex = new Mutex(false, "NoticeEventMutex");    // Add for IPower
            LOGIC.Equipments.Common.ErrorEventManager.Instance.NoticeEventMutex = m_NoticeEventMutex;   // Add for IPower

            #region 再起動的な意味のリトライのタイムアウト時間
            // The timeout is read only when the integer key exists, so a missing key keeps the
            // 120000 default instead of whatever GetAsInt would return.
            if(CheckXMLIntDataExist("IPRestartProcTimeout"))
            {
                _ipRestartProcTimeout = Lorvolin.Bus.Asx.FW.Common.ConstantManager.Instance.GetAsInt("IPRestartProcTimeout");
            }
            #endregion
            #endregion
            // Copies display preferences from SettingData onto the image area; these come after
            // GetSystemSetting, so they use the values present once the settings read has
            // succeeded.
            this.uiaImageArea.Sequence = false;
            this.uiaImageArea.DateFormat = SettingData.Instance.DateFormat;
            this.uiaImageArea.TimeNotation = SettingData.Instance.TimeNotation;
            this.uiaImageArea.ImageDisplayMethod = (int)SettingData.Instance.ImageDisplayMethod;
            this.uiaImageArea.SmoothFastPlayModeReg = (int)SettingData.Instance.SmoothFastPlayModeReg;
            this.uiaImageArea.DotByDot = SettingData.Instance.DotbyDot;
            this.uiaImageArea.SmoothView = SettingData.Instance.SmoothView;
            this.uiaImageArea.HalfTone = SettingData.Instance.HalfTone;
            this.uiaImageArea.Fullrange = SettingData.Instance.Fullrange;
            this.uiaImageArea.Drawmode = SettingData.Instance.Drawmode;
            this.uiaImageArea.MicVolume = SettingData.Instance.MicVolume;

            #region DOUBLEWINDOWMODE
            // In Double display mode, ordinary live monitors go single (0) only when
            // "LiveMonitorDoubleMode" is not 1; ParticularPerson and Play are always forced to 1.
            // Outside Double mode the field keeps the value it already had.
            if (SettingData.Instance.UseDisplaySize == SettingData.UseDisplaySizeType.Double)
            {
                _doubleWindowMode = (LiveMonitorIdx != (int)FW.Common.CrimsonWindow.ParticularPerson &&
                                     LiveMonitorIdx != (int)FW.Common.CrimsonWindow.Play &&
                                     FW.Common.ConstantManager.Instance.GetAsInt("LiveMonitorDoubleMode") != 1) ? 0 : 1;
            }
            // The image area gets the final mode, which also decides the info-bar height and the
            // menu font sizes below.
            this.uiaImageArea.UseDisplaySize = _doubleWindowMode;
            #endregion

            // 情報バー高さを変更する
            if (_doubleWindowMode == 1)
            {
                // Doubles the current info-bar height once, so the height must not already have
                // been doubled before this constructor runs.
                uiaImageArea.INFOBAR_HIGHT = uiaImageArea.INFOBAR_HIGHT * 2;
            }

            // Fisheye data is set up after the info-bar height has been adjusted.
            SetFishEyeData(LiveMonitorIdx);

            // 顔認証
            if (FW.Common.ConstantManager.OptionList.Contains(FW.Common.LicenceKeyManage.OptionFunction.FaceDetection) &&
                FW.Account.PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION) &&
                this._LiveMonitorIdx == (int)FW.Common.CrimsonWindow.ParticularPerson)
            {
                // 右クリックにメニューを追加
                this.cmnImageAreaSep1.Visible = true;
                // [顔画像を選択]
                this.cmnFaceImageSelect.Visible = true;
                this.cmnFaceImageSelect.Enabled = false;
                // [顔探索]-[1枚探索]
                this.cmnFaceSearchSetFilter1.Visible = true;
                this.cmnFaceSearchSetFilter1.Enabled = false;
                // [顔探索]-[1枚探索[特定人物へ登録]]
                this.cmnFaceSearchSetFilter2.Visible = true;
                this.cmnFaceSearchSetFilter2.Enabled = false;
                // 特定人物か判断
                this._particularPersonServerFlag = CheckParticularPersonServer();

                // The search entries for the particular-person server need both the server check
                // and the search permission; otherwise all three are hidden even though the
                // face-search entries stay visible.
                if (this._particularPersonServerFlag &&
                    FW.Account.PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_PARTICULAR_PERSON_SEARCH))
                {
                    // [クイック探索]
                    this.cmnParticularPersonQuickSearch.Visible = true;
                    this.cmnParticularPersonQuickSearch.Enabled = false;
                    // [DB探索]-[1枚探索]
                    this.cmnParticularPersonSetFilter1.Visible = true;
                    this.cmnParticularPersonSetFilter1.Enabled = false;
                    // [DB探索]-[1枚探索[特定人物へ登録]]
                    this.cmnParticularPersonSetFilter2.Visible = true;
                    this.cmnParticularPersonSetFilter2.Enabled = false;
                }
                else
                {
                    this.cmnParticularPersonQuickSearch.Visible = false;
                    this.cmnParticularPersonSetFilter1.Visible = false;
                    this.cmnParticularPersonSetFilter2.Visible = false;
                }

                this.cmnImageAreaSep2.Visible = true;
                // Face detection is initialized only on the ParticularPerson monitor when the
                // licence option and face permission are both present; every other case hides the
                // face and particular-person menu entries instead.
                this.uiaImageArea.FaceDetectInitialize();
            }
            else
            {
                // 右クリックにメニューを追加
                this.cmnImageAreaSep1.Visible = false;
                // [顔画像を選択]
                this.cmnFaceImageSelect.Visible = false;
                // [クイック探索]
                this.cmnParticularPersonQuickSearch.Visible = false;
                // [DB探索]-[1枚探索]
                this.cmnParticularPersonSetFilter1.Visible = false;
                // [DB探索]-[1枚探索[特定人物へ登録]]
                this.cmnParticularPersonSetFilter2.Visible = false;
                // [顔探索]-[1枚探索]
                this.cmnFaceSearchSetFilter1.Visible = false;
                // [顔探索]-[1枚探索[特定人物へ登録]]
                this.cmnFaceSearchSetFilter2.Visible = false;
                this.cmnImageAreaSep2.Visible = false;
            }

            // 【2in1機能】
            this.uiaImageArea.VisibilityEnhancementInitialize();
            // The 2-in-1 feature and the PTZ frame timer are initialized for every monitor kind,
            // after the face-detection menus are set.
            this.uiaImageArea.Draw4PtzFrameTimerInitialize();

            // モニタ状態切り替え
            ChangeMonitaState(MonitaStateType.NothingState);

            // Monitor index 0 and all non-live indexes fall to the default LiveMaxScreenNumber;
            // the next block overrides this for ParticularPerson and Play.
            switch (LiveMonitorIdx)
            {
                case 1:
                    this._liveMaxScreenNumber = SettingData.Instance.Live1MaxScreenNumber;
                    break;
                case 2:
                    this._liveMaxScreenNumber = SettingData.Instance.Live2MaxScreenNumber;
                    break;
                case 3:
                    this._liveMaxScreenNumber = SettingData.Instance.Live3MaxScreenNumber;
                    break;
                default:
                    this._liveMaxScreenNumber = SettingData.Instance.LiveMaxScreenNumber;
                    break;
            }

            // 操作モニタ or 全面モニタ の場合
            if (_LiveMonitorIdx == (int)FW.Common.CrimsonWindow.ParticularPerson ||
                _LiveMonitorIdx == (int)FW.Common.CrimsonWindow.Play)
            {
                // ParticularPerson and Play ignore the configured maxima and allow 64 screens.
                this._liveMaxScreenNumber = 64;

                // LiveActiveプロセスの場合には、フレーム選択状態にする
                if (_LiveMonitorIPIdx == 0 && _LiveMonitorIdx == (int)FW.Common.CrimsonWindow.ParticularPerson)
                {
                    // Only the ParticularPerson monitor in the process with IP index 0 starts with
                    // frame selection on.
                    uiaImageArea.SelectFrame = true;
                    FW.APLogLib.APLog.Print(FW.APLogLib.APLog.TRACE, FW.APLogLib.APLog.BASIC, "LiveMainFormIP.LiveMainFormIP(selectframe=true)");
                }
            }

            //START MAINTENANCE CHECK FOR AVMD FRAME
            MaintenanceData.Instance.ReadMaintenanceData(_LiveMonitorIdx);

            // MaintenanceData has to be read above before the AVMD defaults below use it. The
            // release timer's Elapsed event fires on a thread-pool thread, not the UI thread.
            _releaseMemorytimer = new System.Timers.Timer();

            _releaseMemorytimer.Elapsed += _releaseMemorytimer_Elapsed;

            // Interval is in milliseconds, so the handler runs every 600000 ms, which is 10
            // minutes, repeating until the timer is stopped.
            _releaseMemorytimer.Interval = 600000;

            _releaseMemorytimer.Start();

            // AVMDの初期値をMaintenanceから取得する
            if (this._LiveMonitorIdx == (int)FW.Common.CrimsonWindow.ParticularPerson ||
                this._LiveMonitorIdx == (int)FW.Common.CrimsonWindow.Play)
            {
                // ParticularPerson and Play take the operation-monitor display flags; all others
                // take the live flags and also sync the menu checks.
                uiaImageArea.AvmdFrameValid = MaintenanceData.Instance.OpeFrameDisplay;
                uiaImageArea.TraceLineValid = MaintenanceData.Instance.OpeTraceDisplay;
            }
            else
            {
                uiaImageArea.AvmdFrameValid = MaintenanceData.Instance.LiveFrameDisplay;
                uiaImageArea.TraceLineValid = MaintenanceData.Instance.LiveTraceDisplay;

                // These flags are true only while the menu Checked values below are being set, and
                // are cleared straight afterwards.
                _firstAvmdFrame = true;
                _firstAvmdTraceLine = true;
                //プロジェクトのモニタのの時はコントローラで設定したものを有効にする

                if (uiaImageArea.AvmdFrameValid == 1)
                {
                    // AvmdFrameValid 1 checks the first frame item, 2 the second, and any other
                    // value clears both, so at most one of the two is ever checked here.
                    mnuAvmdFrame.Checked = true;
                    mnuAvmdFrame2.Checked = false;
                    FW.APLogLib.APLog.PrintEx("AVMD情報変更", FW.APLogLib.APLog.BASIC, string.Format( "mnuAvmdFrame = {0}", this.mnuAvmdFrame.Checked.ToString()));
                    FW.APLogLib.APLog.PrintEx("AVMD情報変更", FW.APLogLib.APLog.BASIC, string.Format( "mnuAvmdFrame2 = {0}", this.mnuAvmdFrame2.Checked.ToString()));
                }
                else if (uiaImageArea.AvmdFrameValid == 2)
                {
                    mnuAvmdFrame.Checked = false;
                    mnuAvmdFrame2.Checked = true;
                    FW.APLogLib.APLog.PrintEx("AVMD情報変更", FW.APLogLib.APLog.BASIC, string.Format( "mnuAvmdFrame = {0}", this.mnuAvmdFrame.Checked.ToString()));
                    FW.APLogLib.APLog.PrintEx("AVMD情報変更", FW.APLogLib.APLog.BASIC, string.Format( "mnuAvmdFrame2 = {0}", this.mnuAvmdFrame2.Checked.ToString()));
                }
                else
                {
                    mnuAvmdFrame.Checked = false;
                    mnuAvmdFrame2.Checked = false;
                    FW.APLogLib.APLog.PrintEx("AVMD情報変更", FW.APLogLib.APLog.BASIC, string.Format( "mnuAvmdFrame = {0}", this.mnuAvmdFrame.Checked.ToString()));
                    FW.APLogLib.APLog.PrintEx("AVMD情報変更", FW.APLogLib.APLog.BASIC, string.Format( "mnuAvmdFrame2 = {0}", this.mnuAvmdFrame2.Checked.ToString()));
                }
                // Only a value of exactly 1 checks the trace-line item.
                if (uiaImageArea.TraceLineValid == 1)
                {
                    this.mnuAvmdTraceLine.Checked = true;
                }
                else
                {
                    this.mnuAvmdTraceLine.Checked = false;
                }
                // Cleared once the menu states match the maintenance values.
                _firstAvmdFrame = false;
                _firstAvmdTraceLine = false;
            }

            //END MAINTENANCE CHECK FOR AVMD FRAME

            uiaImageArea.AvmdAreaMode = FW.Common.ConstantManager.Instance.GetAsInt("LiveMonitor_AvmdAreaMode");
            uiaImageArea.AvmdFrameColorBefore = FW.Common.ConstantManager.Instance.GetAsInt("AvmdFrameColorBefore");
            uiaImageArea.AvmdFrameColorAfter = FW.Common.ConstantManager.Instance.GetAsInt("AvmdFrameColorAfter");
            uiaImageArea.AvmdFrameSize = FW.Common.ConstantManager.Instance.GetAsInt("AvmdFrameSize");
            uiaImageArea.AvmdTraceLineColor = FW.Common.ConstantManager.Instance.GetAsInt("AvmdTraceLineColor");
            // Integer division truncates, for example 2500 gives 2 and 999 gives 0.
            uiaImageArea.TraceLineTime = FW.Common.ConstantManager.Instance.GetAsInt("AvmdTraceLineTime") / 1000;    // msec→secに変換
            uiaImageArea.AvmdTraceLineSize = FW.Common.ConstantManager.Instance.GetAsInt("AvmdTraceLineSize");

            // Two keys select one of four categories: category 1 with id 1 gives 0, category 1
            // with another id gives 1, another category with id 1 gives 2, and otherwise 3.
            if (FW.Common.ConstantManager.Instance.GetAsInt("AvmdFrameCategory") == 1)
            {
                if (FW.Common.ConstantManager.Instance.GetAsInt("AvmdFrameId") == 1)
                {
                    uiaImageArea.AvmdFrameConfigIdCategory = 0;   // 従来設定
                }
                else
                {
                    uiaImageArea.AvmdFrameConfigIdCategory = 1;   // 領域認識で動体、顔、顔が横向きか不明
                }
            }
            else
            {
                if (FW.Common.ConstantManager.Instance.GetAsInt("AvmdFrameId") == 1)
                {
                    uiaImageArea.AvmdFrameConfigIdCategory = 2;   // 通過配線検知
                }
                else
                {
                    uiaImageArea.AvmdFrameConfigIdCategory = 3;   // 領域認識で人物(全身が写っている場合)、顔、顔が横向きか不明
                }
            }


            #region デモ版表示

            // On the demo edition the title suffix is added when the logo key is missing or set to
            // 1; any other value suppresses it.
            if (FW.Common.ConstantManager.Edition == FW.Common.ConstantManager.EditionType.Demo)
            {
                if (!FW.Common.ConstantManager.Instance.CheckKey("DemoLicenceLogoVisible") ||
                    FW.Common.ConstantManager.Instance.GetAsInt("DemoLicenceLogoVisible") == 1)
                {
                    // Version
                    this.Text = this.Text + " [90 days demo version]";
                }
            }

            #endregion


            // must be placed before SetPopupMenuDisable for SetPopupMenuDisable will trigger mnuMenuPanel_CheckChanged
            this.mnuMenuPanel.CheckedChanged -= this.mnuMenuPanel_CheckedChanged;
            // Unhooking before setting Checked keeps mnuMenuPanel_CheckedChanged from running for
            // this setup change; it is reattached immediately after.
            this.mnuMenuPanel.Checked = false;
            this.mnuMenuPanel.CheckedChanged += this.mnuMenuPanel_CheckedChanged;

            // Face frame and EV mode are applied after the menu panel is reset.
            this.SetFaceFrame();
            this.SetEvMode();

            // ---- START IF ----
            double numPortMax = (double)FW.Common.ConstantManager.Instance.GetAsInt("MPEG4Port_MaxValue");//ライブMPEG4ポートの最大値
            double numPortMin = (double)FW.Common.ConstantManager.Instance.GetAsInt("MPEG4Port_MinValue");//ライブMPEG4ポートの最小値
            // The UDP port span is shared by the five monitor kinds in proportion to their maximum
            // screen counts, each taking an even-aligned slice.
            double numPortRange = numPortMax - numPortMin; //ライブMPEG4ポートの最小値と最大値の幅

            // div moniter maxscreennumのコピー
            double MonitorDivArea00 = (double)SettingData.Instance.OperationMaxScreenNumber;
            double MonitorDivArea01 = (double)SettingData.Instance.LiveMaxScreenNumber;
            double MonitorDivArea02 = (double)SettingData.Instance.Live1MaxScreenNumber;
            double MonitorDivArea03 = (double)SettingData.Instance.Live2MaxScreenNumber;
            double MonitorDivArea04 = (double)SettingData.Instance.Live3MaxScreenNumber;

            // 操作モニタと全面モニタは[1]と[4]の分割をしない
            // 1画面の分割は4画面に切り替えます
            if (MonitorDivArea00 == 1) { MonitorDivArea00 = 4; }
            if (MonitorDivArea01 == 1) { MonitorDivArea01 = 4; }
            if (MonitorDivArea02 == 1) { MonitorDivArea02 = 4; }
            if (MonitorDivArea03 == 1) { MonitorDivArea03 = 4; }
            if (MonitorDivArea04 == 1) { MonitorDivArea04 = 4; }

            int OpeStartPortNumber = (int)numPortMin;                                                                                      // 操作モニタのポート開始番号
            // Each slice end is start plus range times its weight over the sum of all five
            // weights, rounded down to even, then reduced by 2 so the next slice can start 2
            // higher. For example min 10000, max 18000 and five weights of 16 give a share of
            // 1600: operation 10000 to 11598, live 11600 to 13198, live1 13200 to 14798, live2
            // 14800 to 16398, live3 16400 to 17998.
            int OpeEndPortNumber = (int)(OpeStartPortNumber + numPortRange * MonitorDivArea00 / (MonitorDivArea00 + MonitorDivArea01 + MonitorDivArea02 + MonitorDivArea03 + MonitorDivArea04));   // 操作モニタのポート終了番号
            // An odd end is dropped by one, so 11601 becomes 11600 and then 11598 after the next
            // line.
            if (OpeEndPortNumber % 2 == 1) { OpeEndPortNumber--; }
            OpeEndPortNumber -= 2;

            int LiveStartPortNumber = OpeEndPortNumber + 2;                                                                                // ライブモニタのポート開始番号
            int LiveEndPortNumber = (int)(LiveStartPortNumber + numPortRange * MonitorDivArea01 / (MonitorDivArea00 + MonitorDivArea01 + MonitorDivArea02 + MonitorDivArea03 + MonitorDivArea04));   // ライブモニタのポート終了番号
            if (LiveEndPortNumber % 2 == 1) { LiveEndPortNumber--; }
            LiveEndPortNumber -= 2;
            // A kind with weight 0 takes over the previous kind's range instead of getting an
            // empty slice, and the next kind then starts just past that shared range.
            if (MonitorDivArea01 == 0) { LiveStartPortNumber = OpeStartPortNumber; LiveEndPortNumber = OpeEndPortNumber; }

            int Live1StartPortNumber = LiveEndPortNumber + 2;                                                                              // ライブモニタ1のポート開始番号
            int Live1EndPortNumber = (int)(Live1StartPortNumber + numPortRange * MonitorDivArea02 / (MonitorDivArea00 + MonitorDivArea01 + MonitorDivArea02 + MonitorDivArea03 + MonitorDivArea04));  // ライブモニタ1のポート終了番号
            if (Live1EndPortNumber % 2 == 1) { Live1EndPortNumber--; }
            Live1EndPortNumber -= 2;
            // Same zero-weight fallback for live1, reusing the live range.
            if (MonitorDivArea02 == 0) { Live1StartPortNumber = LiveStartPortNumber; Live1EndPortNumber = LiveEndPortNumber; }

            int Live2StartPortNumber = Live1EndPortNumber + 2;                                                                             // ライブモニタ2のポート開始番号
            int Live2EndPortNumber = (int)(Live2StartPortNumber + numPortRange * MonitorDivArea03 / (MonitorDivArea00 + MonitorDivArea01 + MonitorDivArea02 + MonitorDivArea03 + MonitorDivArea04));  // ライブモニタ2のポート終了番号
            if (Live2EndPortNumber % 2 == 1) { Live2EndPortNumber--; }
            Live2EndPortNumber -= 2;
            if (MonitorDivArea03 == 0) { Live2StartPortNumber = Live1StartPortNumber; Live2EndPortNumber = Live1EndPortNumber; }

            int Live3StartPortNumber = Live2EndPortNumber + 2;                                                                             // ライブモニタ3のポート開始番号
            // Live3 gets whatever remains up to the maximum minus 2, rather than a proportional
            // share.
            int Live3EndPortNumber = (int)numPortMax - 2;                                                                                  // ライブモニタ3のポート終了番号

            // 本体のモニタのポート番号保存用
            int PortStartNumber = 0;
            int PortEndNumber = 0;
            // Only a monitor kind with more than 16 screens has its slice split further between IP
            // processes; otherwise every process of that kind uses the whole slice.
            bool dividesPortRange = false;   // DLLへ渡さない場合も考慮して
            // Indexes 0 to 3 select the live slices; all other indexes, including
            // ParticularPerson, Play, 10 and 11, use the operation slice.
            switch (LiveMonitorIdx)
            {
                case 0:
                    PortStartNumber = LiveStartPortNumber;
                    PortEndNumber = LiveEndPortNumber;
                    if (MonitorDivArea01 > 16)
                        dividesPortRange = true;
                    break;
                case 1:
                    PortStartNumber = Live1StartPortNumber;
                    PortEndNumber = Live1EndPortNumber;
                    if (MonitorDivArea02 > 16)
                        dividesPortRange = true;
                    break;
                case 2:
                    PortStartNumber = Live2StartPortNumber;
                    PortEndNumber = Live2EndPortNumber;
                    if (MonitorDivArea03 > 16)
                        dividesPortRange = true;
                    break;
                case 3:
                    PortStartNumber = Live3StartPortNumber;
                    PortEndNumber = Live3EndPortNumber;
                    if (MonitorDivArea04 > 16)
                        dividesPortRange = true;
                    break;
                default:
                    PortStartNumber = OpeStartPortNumber;
                    PortEndNumber = OpeEndPortNumber;
                    if (MonitorDivArea00 > 16)
                        dividesPortRange = true;
                    break;
            }


            // 自分自身のモニタの分割数が１６分割以上ならば、４等分する
            // FWも１６分割未満では対応しないようにしましたが、１６分割以上では対応するようにしたためです
            if (dividesPortRange)
            {
                // The slice is cut into four even-sized quarters, one per IP index. For example
                // 11600 to 13198 gives (13198 - 11600) / 4 = 399, made even to 398, so index 0
                // gets 11600 to 11996, 1 gets 11998 to 12394, 2 gets 12396 to 12792 and 3 gets
                // 12794 to 13198.
                int Divport = (PortEndNumber - PortStartNumber) / 4;  // 4分割
                int backupPS = PortStartNumber;

                // The quarter width is kept even so every quarter start stays on an even port.
                if (Divport % 2 == 1) { Divport--; }
              
                // 4等分してMonitorIPIdxに従ってポートを決定する
                switch (LiveMonitorIPIdx)
                {
                    // Index 0 keeps the slice start and index 3 keeps the slice end, so the four
                    // quarters together cover the whole slice.
                    case 0:
                        PortEndNumber = (backupPS + Divport) - 2;
                        break;
                    case 1:
                        PortStartNumber = (backupPS + Divport);
                        PortEndNumber = (backupPS + Divport * 2) - 2;
                        break;
                    case 2:
                        PortStartNumber = (backupPS + Divport * 2);
                        PortEndNumber = (backupPS + Divport * 3) - 2;
                        break;
                    case 3:
                        PortStartNumber = (backupPS + Divport * 3);
                        break;
                    // IP indexes outside 0 to 3 keep the whole undivided slice.
                    default:
                        break;
                }
            }

            // Every branch passes the same start and end, so the range handed to RandomUdpPort
            // does not depend on which IPower ID matched.
            switch (LiveMonitorIPIdx)
            {  // プロジェクトのモニタのポート数
                case (int)FW.Common.IPowerID.IPower1:
                    LOGIC.Equipments.Common.RandomUdpPort.setPortDuration(PortStartNumber, PortEndNumber);
                    break;
                case (int)FW.Common.IPowerID.IPower2:
                    LOGIC.Equipments.Common.RandomUdpPort.setPortDuration(PortStartNumber, PortEndNumber);
                    break;
                case (int)FW.Common.IPowerID.IPower3:
                    LOGIC.Equipments.Common.RandomUdpPort.setPortDuration(PortStartNumber, PortEndNumber);
                    break;
                case (int)FW.Common.IPowerID.IPower4:
                    LOGIC.Equipments.Common.RandomUdpPort.setPortDuration(PortStartNumber, PortEndNumber);
                    break;
                default:
                    LOGIC.Equipments.Common.RandomUdpPort.setPortDuration(PortStartNumber, PortEndNumber);
                    break;
            }
            // ---- END IF ----

            // マーカー選択色取得
            // メイン側のマーカー色と合わせるため、それぞれの優先順位を決める
            this.uiaImageArea.MarkerModeArea = FW.Common.ConstantManager.Instance.GetAsInt("MarkerModeArea");
            // Marker mode and the per-layout marker sizes come from the configuration, so they
            // match the main application's marker appearance.
            this.uiaImageArea.MarkerSize1 = FW.Common.ConstantManager.Instance.GetAsInt("MarkerSize_1");
            this.uiaImageArea.MarkerSize4 = FW.Common.ConstantManager.Instance.GetAsInt("MarkerSize_4");
            this.uiaImageArea.MarkerSize6 = FW.Common.ConstantManager.Instance.GetAsInt("MarkerSize_6");
            this.uiaImageArea.MarkerSize9 = FW.Common.ConstantManager.Instance.GetAsInt("MarkerSize_9");
            this.uiaImageArea.MarkerSize16 = FW.Common.ConstantManager.Instance.GetAsInt("MarkerSize_16");

            // 操作以外はデータモード不可
            if (_LiveMonitorIPIdx != 0)
            {
                // Only the process with IP index 0 keeps the audio area; every other IP process
                // stops it.
                this.uiaImageArea.AudioAreaStop = 1;
            }

            uiaImageArea.LiveMonitorIdx = this._LiveMonitorIdx;

            // The CroppingComponent singleton holds a single delegate, and assigning it here makes
            // clicks call this form's SetPopupBringToFront; a form constructed later in the same
            // process replaces it.
            LOGIC.Equipments.Common.CroppingComponent.Instance.ClickEvent = new LOGIC.Equipments.Common.CroppingComponent.ClickEventDelegate(this.SetPopupBringToFront);
            #region ダブルウィンドウ処理  ContextMenuStripのフォントを２倍のする。 sizeはなおしていない
            if (_doubleWindowMode == 1)
            {
                // In double mode each of these six menus gets a new font at twice its current size
                // while keeping family and style; item sizes are left as they are.
                mnuLiveMainPopUp.Font = new System.Drawing.Font(mnuLiveMainPopUp.Font.FontFamily, mnuLiveMainPopUp.Font.Size * 2, mnuLiveMainPopUp.Font.Style);
                cmnImageArea.Font = new System.Drawing.Font(cmnImageArea.Font.FontFamily, cmnImageArea.Font.Size * 2, cmnImageArea.Font.Style);
                cmnVolume.Font = new System.Drawing.Font(cmnVolume.Font.FontFamily, cmnVolume.Font.Size * 2, cmnVolume.Font.Style);
                cmnEquipment.Font = new System.Drawing.Font(cmnEquipment.Font.FontFamily, cmnEquipment.Font.Size * 2, cmnEquipment.Font.Style);
                cmnSearchResult.Font = new System.Drawing.Font(cmnSearchResult.Font.FontFamily, cmnSearchResult.Font.Size * 2, cmnSearchResult.Font.Style);
                mnuCloseToolStripMenuItem.Font = new System.Drawing.Font(mnuCloseToolStripMenuItem.Font.FontFamily, mnuCloseToolStripMenuItem.Font.Size * 2, mnuCloseToolStripMenuItem.Font.Style);

            }
            #endregion ダブルウィンドウ処理

            // The image area needs both indexes, so it can tell which monitor kind and which IP
            // process it belongs to.
            uiaImageArea.LiveIndex = this._LiveMonitorIdx;
            uiaImageArea.LiveIPIndex = this._LiveMonitorIPIdx;

            // The Resize handler is detached so the size and location changes below do not run
            // LiveMainFormIP_Resize, and it is reattached afterwards.
            this.Resize -= new System.EventHandler(this.LiveMainFormIP_Resize); // Add for IPower
            this.ClientSize = new System.Drawing.Size(100, 100);
            this.Size = new System.Drawing.Size(100, 100);
            // A location of -100,-100 with a 100 by 100 size puts the whole form outside the
            // top-left edge of the screen.
            this.Location = new System.Drawing.Point(-100, -100);
            this.Resize += new System.EventHandler(this.LiveMainFormIP_Resize); // Add for IPower
        }

        /// <summary>
        /// 歪み補正クリアメッセージを一定時間後クリアする
        /// </summary>
        /// <param name="data"></param>
        public void SvClearFisheyeDecNtyEvent(Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data.SvClearFisheyeDecNtyData data)
        {
            // Runs as a WCF notification; any exception is logged and swallowed, so the caller
            // never sees a failure.
            try
            {
                FW.APLogLib.APLog.Print(FW.APLogLib.APLog.TRACE, FW.APLogLib.APLog.BASIC, "[WCF] SvClearFisheyeDecNtyEvent() ");
                FW.APLogLib.APLog.Print("WCF   ←", FW.APLogLib.APLog.BASIC, System.Reflection.MethodBase.GetCurrentMethod().Name + " START");

                // A null payload only writes the START and END log lines; otherwise the camera at
                // selectPos is switched back to plain FishEye decode mode.
                if (data != null)
                {
                    uiaImageArea.OperatesCameraFishEyeDecodeMode(data.selectPos, uicommon.FromMain.ImageAreaUC.FishEyeDecodeModeType.FishEye);
                }
                FW.APLogLib.APLog.Print("WCF   \u3000", FW.APLogLib.APLog.BASIC, System.Reflection.MethodBase.GetCurrentMethod().Name + " END");
            }
            catch (Exception e)
            {
                FW.APLogLib.APLog.Print(FW.APLogLib.APLog.TRACE, FW.APLogLib.APLog.INTERNAL_FAILURE, "[WCF] SvClearFisheyeDecNtyEvent()" + e.Message);
            }
        }
        #endregion

    }
}
