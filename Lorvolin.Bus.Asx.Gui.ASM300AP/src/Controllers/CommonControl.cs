/*
 * Builds and runs the shared state of one operation tab. The constructor reads licence options,
 * registry limits and constants into the tab's common data (_G), and fills the AUX combo box and
 * the map camera list. It also binds the notification managers to their mutexes and prepares the
 * IP life-check timer. The controller objects are then supplied through the Init overloads, and
 * the main Init connects the notification handlers on first start, sends audio, AVMD and server
 * settings over WCF, and starts the timer. Most UI and timer callbacks do not do their work in
 * place: they wrap the matching *Wcf method in a logged try/catch and hand it to WcfCtl.SetAction,
 * or run it with Task.Run. Handlers connected in Init are removed again through
 * DisconnectEventHandlers when the tab closes.
 */
using System;
using System.ServiceModel;
using System.Collections.Generic;
using System.Collections.Concurrent;	//facematching FMPanel 2015/06/12
using System.Collections.ObjectModel;


using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;


using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Parts;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;

using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.RemoteObjects;

using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;

using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;

using System.Threading.Tasks;
using System.Windows;
using Lorvolin.Bus.Asx.Logic.Equipments;

using System.Windows.Interop;


namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers
{
    /// <summary>
    /// Controller that holds the operation tab's common data (_G) and routes UI, timer and
    /// notification events into it; create it with the owner constructor, then call the Init
    /// overloads before any event can arrive.
    /// </summary>
    public class CommonControl : CommonControlEvent  // Upd
    {
        #region 生成
        /// <summary>
        /// Leaves _owner and _G unassigned, so methods that use them need an instance built with
        /// the owner constructor.
        /// </summary>
        public CommonControl()
        {
        }
        /// <summary>
        /// Order matters in this constructor: the registry limits are written first, then read back
        /// into _G._operationMaxScreenNumber, and only then is ScreenComponent built from that
        /// value.
        /// </summary>
        public CommonControl(object owner, int startMonitorStatus = 0, int startGroupSeq = 0, int startSequenceSeq = 0, AdminType adminFlg = AdminType.Admin)
        {
            // The cast throws InvalidCastException unless owner is an OperationContent; _G is that
            // tab's shared data object, so every controller given the same tab sees the same
            // state.
            _owner = (TabItems.ItemContents.OperationContent)owner;
            _G = _owner._commonData;

            // The system-limit option decides whether per-user monitor limits come from the
            // database instead of the values already in the registry.
            var op = ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.SystemLimitOperation); //MainForm.cs finishing_.cs LiveIP_Asist.cs 追加2014/04/15

            //システム制限(画面分割数、保存機能、PCMOR機能、スピードダイアル情報)
            if (op == true)
            {
                //Create New RemoteObject Request ID 2014/04/15
                UserDataModel userInfoModel = null;
                // The user's monitor limits are copied into the registry only when AdminFlag is
                // not 1; for an admin user the registry values stay as they were and are still
                // read back below.
                var resultGetUserInfo = ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref userInfoModel);

                //テナント制・テナント制限	レジストリ保存しない    20160823
                if (userInfoModel.AdminFlag != 1)
                {
                    //レジストリ登録(操作" MaxScreenNumberレジストリ抹殺
                    RegistryAssistant.Instance.OperationMaxScreenNumber = userInfoModel.MaxMonitorInfo.OpeMonitorMax;
                    //ライブ "AsmMonitor"の"MaxScreenNumber"レジストリ廃止
                    RegistryAssistant.Instance.LiveMaxScreenNumber = userInfoModel.MaxMonitorInfo.LiveMonitorMax;
                    RegistryAssistant.Instance.Live1MaxScreenNumber = userInfoModel.MaxMonitorInfo.Live1MonitorMax;
                    RegistryAssistant.Instance.Live2MaxScreenNumber = userInfoModel.MaxMonitorInfo.Live2MonitorMax;
                    RegistryAssistant.Instance.Live3MaxScreenNumber = userInfoModel.MaxMonitorInfo.Live3MonitorMax;
                }
            }
            //システム制限----------------------------------------------------------

            _G._operationMaxScreenNumber = RegistryAssistant.Instance.OperationMaxScreenNumber;

            // Stored so later code in this tab can check the privilege it was opened with.
            _G._adminFlg = adminFlg;

            //OPTION CUT
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.PCMultiMonitor) && _G._operationMaxScreenNumber > 16)

            {
                _G.m_IP = 4;
            }
            else
            {
                _G.m_IP = 1;
            }

            _G.appWin = new IntPtr[4];
            _G.appProc = new System.Diagnostics.Process[4];
            _G._IPLifeCheck = new int[4];
            _G._SendMsgTimeout = new bool[4];
            _G.m_IP = 0;
            // Both area tables have 64 entries, and they are indexed by _G._selectArea, which
            // starts at 0 here.
            _G._areaInfo = new Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaInfo[64];
            _G._playAreaInfo = new Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaInfo[64];

            _G._selectArea = 0;

            // Captures the construction time once; it is not refreshed by anything in this
            // constructor.
            _CamDateTime = new FW.DateLib.AsDateTime(DateTime.Now);

            //EvAPI初期化
            _G._evAPI = new CALRIVEX.Lib.EvApi.UserEvAPI();

            // ScreenComponent receives the maximum screen number read from the registry just
            // above, so it sees the user limit written in the system-limit branch.
            _G._screenComponent = new ScreenComponent(_G._operationMaxScreenNumber);

            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.POS))

            {
                // With the POS option licensed, the POS command category is queried from the
                // permission controller; Init queries it again when it runs.
                PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_POS);
            }

            // AUX count defaults to 3; VideoTecMode=1 forces 4, otherwise AUXNum replaces it only
            // when larger than 3 (AUXNum=6 gives six entries, AUXNum=2 still gives three).
            int auxEnableNum = 3;
            if (ConstantManager.Instance.GetAsInt("VideoTecMode") == 1)
            {
                auxEnableNum = 4;
            }
            else if (ConstantManager.Instance.GetAsInt("AUXNum") > 3)
            {
                auxEnableNum = ConstantManager.Instance.GetAsInt("AUXNum");
            }

            // Clearing first keeps a repeated construction from appending a second set; entries
            // are 1-based text ("1", "2", ...).
            _owner.AuxComboBox.Items.Clear();
            for (int i = 0; i < auxEnableNum; i++)
            {
                _owner.AuxComboBox.Items.Add((i + 1).ToString());
                
            }
            // Index 0 selects the entry "1".
            _owner.AuxComboBox.SelectedIndex = 0;

            // No area mode is active until the user chooses one.
            _G._areaMode = LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.Non;

            // Fills _G._mapIconCameraList, so it must run after _G is assigned; the list is not
            // cleared here, so ids already present stay.
            MakeMapCameraList();
            //---------------------Scene Control 追加処理 開始------------------------
            _G._startMonitorStatus = startMonitorStatus;
            // The scene-control start state is only stored here; nothing in this constructor acts
            // on it.
            _G._startGroupSeq = startGroupSeq;
            _G._startSequenceSeq = startSequenceSeq;
            //---------------------Scene Control 追加処理 終了------------------------
            
            ErrorEventManager.Instance.NoticeEventMutex = AsmMutex.NoticeEventMutex;               //ErrorEvnet // change 20120322   receiveStreamの処理変更（WCFの通知スレッドに変更）に伴い修正、後で通知スレッドのMutexを使用するように変更
            // Face-track, enhancement, return and PC-MOR notifications share one mutex, so their
            // notices are serialized against each other, while error and alarm-delete use their
            // own.
            FaceTrackEventManager.Instance.NoticeEventMutex = AsmMutex.NoticeFaceTrackResultMutex; //20121201 ReceiveStreamの処理変更に伴い修正
            VisibilityEnhancementEventManager.Instance.NoticeEventMutex = AsmMutex.NoticeFaceTrackResultMutex;//映像強化設定完了通知
            ReturnEventManager.Instance.NoticeEventMutex = AsmMutex.NoticeFaceTrackResultMutex; //20121201 ReceiveStreamの処理変更に伴い修正
            PcMorRectEditEventManager.Instance.NoticeEventMutex = AsmMutex.NoticeFaceTrackResultMutex;   //DisplayPartsRectEditEventManager//NoticeDisplayPartsRectSettingMutex
            AlarmDeleteEventManager.Instance.NoticeEventMutex = AsmMutex.NoticeAlarmDeleteMutex;         //AlarmDeleteEvnet Mutex 2014/04/11

            // The life-check period in milliseconds is 60000 unless the IPCheckCycle constant
            // exists in the XML.
            int ipLifeTimout = 60000;

            if (this.CheckXMLIntDataExist("IPCheckCycle") == true)
            {
                ipLifeTimout = ConstantManager.Instance.GetAsInt("IPCheckCycle");
            }
            // The timer is created but not enabled; Init starts it, so no life check runs before
            // the WCF controller is assigned.
            ipLifeCheckTimer = new System.Timers.Timer();
            ipLifeCheckTimer.Elapsed += ipLifeCheckTimer_Elapsed;
            ipLifeCheckTimer.Interval = ipLifeTimout;

            if (this.CheckXMLIntDataExist("IPRestartProcTimeout") == true)
            {
                // The restart timeout is replaced only when the constant exists; otherwise the
                // field keeps its declared value.
                _ipRestartProcTimeout = ConstantManager.Instance.GetAsInt("IPRestartProcTimeout");
            }

            // Camera id table is built once the tab state above is ready.
            FromMain.ControllerCollection.Instance.SetCamIdTable();
        }

        #endregion 生成

        #region 破棄
        /// <summary>
        /// デストラクタ
        /// </summary>
        ~CommonControl()
        {
            //PCMOR
            PcMorRectEditEventManager.Instance.DisconnectGetSnapShotEventHandler(GetSnapShotEventHandler);
        }

        /// <summary>
        /// タブを閉じる時: Init で通知マネージャーに登録したハンドラを外す
        /// （外さないとマネージャーが参照を持ち続け、閉じたタブにも通知が届き、ファイナライザも走らない）
        /// </summary>
        public void DisconnectEventHandlers()
        {
            AlarmDeleteEventManager.Instance.DisconnectAlarmDeleteEventHandler(AlarmDeleteEventHandler);
            ReturnEventManager.Instance.DisconnectReturnEventHandler(ReturnEventHandler);
            PcMorRectEditEventManager.Instance.DisconnectGetSnapShotEventHandler(GetSnapShotEventHandler);
        }
        #endregion 破棄

        #region メッソッド

        /// <summary>
        /// Each Init overload stores one controller; _displayControl must be set before a snapshot
        /// notification arrives, because GetSnapShotEventHandler calls it.
        /// </summary>
        public void Init(DisplayControl displayControl)
        {
            _displayControl = displayControl;
        }
        public void Init(CameraControl cameraControl)
        {
            _cameraControl = cameraControl;
        }
        public void Init(HddControl hddControl)
        {
            _hddControl = hddControl;
        }
        public void Init(CU950Control cu950Control)	//0525
        {
            _cu950Control = cu950Control;
        }
        public void Init(SdControl sdControl)   //addSD2015/10/06
        {
            _sdControl = sdControl;
        }

        public void Init(MORControl morControl)	//0525
        {
            _morControl = morControl;
        }
        /// <summary>
        /// IPシステム動作に必要な情報の初期化を行います
        /// </summary>
        /// <param name="reboot">起動時、再起動時のフラグ（true=再起動）</param>
        public void Init(LiveIpProcessAssistant liveIP_Assist, bool reboot, int startMonitorStatus = 0, int startGroupSeq = 0, int startSequenceSeq = 0, AdminType adminFlg = AdminType.Admin)
        {

            // Handlers are connected only on first start, so a reboot call of Init does not add a
            // second registration of the same handlers.
            if (reboot == false)
            {
                AlarmDeleteEventManager.Instance.ConnectAlarmDeleteEventHandler(AlarmDeleteEventHandler);   //AlarmDeleteEvnet 2014/04/11
                FaceTrackEventManager.Instance.ConnectFaceTrackEventHandler(FaceTrackEventHandler);   // 20121201 ReceiveStreamの処理変更に伴い修正
                ReturnEventManager.Instance.ConnectReturnEventHandler(ReturnEventHandler);
                // These are disconnected when the tab closes (DisconnectEventHandlers); the
                // face-track manager has no disconnect, so that handler stays registered.
                PcMorRectEditEventManager.Instance.ConnectGetSnapShotEventHandler(GetSnapShotEventHandler);   //DisplayPartsRectEditEventManager
            }


            // Both references must be set before the volume and mute notices below, which go
            // through ClientWcfCtlDic.
            this.LiveIP_Assist = liveIP_Assist;
            this.ClientWcfCtlDic = liveIP_Assist.WcfCtl;

            //サウンド・シリアルポートレジストリ登録    20160823
            if (RegistryAssistant.Instance.AudioLivePlay)
            {
                // Live-play audio on starts at volume 9 unmuted; off means volume 0 and mute 1,
                // and both values are sent over WCF straight after.
                _G._volume = 9;
                _G._mute = 0;
            }

            else
            {
                _G._volume = 0;
                _G._mute = 1;
            }

            this.ClientWcfCtlDic.VolumeNty(SvVolumeNtyData.VolumeType.LivePlay, (ushort)_G._volume);
            this.ClientWcfCtlDic.ResetSelNty(SvResetSelNtyData.ResetType.Mute, _G._mute);
            // Save dialogs start in the current user's desktop folder.
            _G._saveFileDialogSaveDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            this.NonDisplayAudioIcon();

            //レジストリの情報を表示
            _G._avmdFrameValid = RegistryAssistant.Instance.OpeData.OpeFrameDisplay;
            // The AVMD frame and trace settings come from the registry; frame mode 1 checks
            // Before/After, 2 checks After, and any other value clears both.
            _G._traceLineValid = RegistryAssistant.Instance.OpeData.OpeTraceDisplay;
            // The first-load flags are raised only while the menu checks are written and lowered
            // right after, so code reading them during these assignments sees the initial-load
            // state.
            _G._firstAvmdFrame = true;
            _G._firstAvmdTraceLine = true;
            if (_G._avmdFrameValid == 1)
            {
                ((MasterWindow)Application.Current.MainWindow).menuFlyout.OpeViewSettingFlyout.DisplayFrameBeforeAfter.IsChecked = true;
                ((MasterWindow)Application.Current.MainWindow).menuFlyout.OpeViewSettingFlyout.DisplayFrameAfter.IsChecked = false;
            }
            else if (_G._avmdFrameValid == 2)
            {
                ((MasterWindow)Application.Current.MainWindow).menuFlyout.OpeViewSettingFlyout.DisplayFrameBeforeAfter.IsChecked = false;
                ((MasterWindow)Application.Current.MainWindow).menuFlyout.OpeViewSettingFlyout.DisplayFrameAfter.IsChecked = true;
            }
            else
            {
                ((MasterWindow)Application.Current.MainWindow).menuFlyout.OpeViewSettingFlyout.DisplayFrameBeforeAfter.IsChecked = false;
                ((MasterWindow)Application.Current.MainWindow).menuFlyout.OpeViewSettingFlyout.DisplayFrameAfter.IsChecked = false;
            }
            ((MasterWindow)Application.Current.MainWindow).menuFlyout.OpeViewSettingFlyout.DisplayTrajectory.IsChecked = (_G._traceLineValid == 1) ? true : false;
            _G._firstAvmdFrame = false;
            _G._firstAvmdTraceLine = false;
            // The registry values, not the menu state, are what get sent to the live IP side.
            LiveIP_Assist.WcfCtl.AvmdCheckNty(SvAvmdCheckNtyData.AvmdType.FramePlay, _G._avmdFrameValid);
            LiveIP_Assist.WcfCtl.AvmdCheckNty(SvAvmdCheckNtyData.AvmdType.TraceLine, _G._traceLineValid);
            

            //顔検出枠表示・過去映像画像顔検出枠はレジストリに保存しない
            this.SetFaceFrame();

            //EV
            this.SetEvMode();

            //RandomUdpPortクラスの設定                      
            int portDuration = ConstantManager.Instance.GetAsInt("MPEG4Port_MaxValue") - ConstantManager.Instance.GetAsInt("MPEG4Port_MinValue");

            // The UDP port span shrinks with the screen count: 1, 3 or 4 screens take 20%, 7, 9,
            // 10 or 13 take 50%, 16 takes 80%, and any other count keeps the full span.
            switch (_G._operationMaxScreenNumber)
            {
                case 1:
                case 3:
                case 4:
                    portDuration = (int)(portDuration * 0.2);
                    
                    break;
                case 7:
                case 9:
                case 10:
                case 13:
                    portDuration = (int)(portDuration * 0.5);
                    
                    break;
                case 16:
                    portDuration = (int)(portDuration * 0.8);
                    
                    break;
            }

            // An odd span is lowered by one to make it even; for example Min 5000 and Max 6001
            // give 1001, four screens give (int)200.2 = 200, and the range passed below is 5000 to
            // 5198.
            if (portDuration % 2 == 1) portDuration--;
            // The upper bound is min + span - 2, so the top two ports of the computed span are
            // left out.
            RandomUdpPort.setPortDuration(ConstantManager.Instance.GetAsInt("MPEG4Port_MinValue"), portDuration + ConstantManager.Instance.GetAsInt("MPEG4Port_MinValue") - 2);

            //_svServerSetupNty送信
            XMLServerSetup();

            // The face-matching panel resources follow the culture name stored in the registry;
            // GetCultureInfo throws CultureNotFoundException for a name it does not know.
            CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties.Resources.Culture =
                                                    System.Globalization.CultureInfo.GetCultureInfo(RegistryAssistant.Instance.Culture); //facematching FMPanel 2015/06/12
            // The face-matching window's previous tab starts from the registry value.
            _G._fmWinPrevTab = RegistryAssistant.Instance.FSMonitorStarter;

            //ConstantListから値取得
            string strData = ConstantManager.Instance.GetAsString("FaceImageThreshold");
            // Parsed with the invariant culture so "1.5" reads the same under any locale;
            // non-numeric text throws FormatException.
            _G._faceImageThreshold = (float)Convert.ToDouble(strData, System.Globalization.CultureInfo.InvariantCulture);

            // Values outside 0 to 3 fall back to 0; for example "3.5" becomes 0, while "1.2" is
            // kept.
            if ((_G._faceImageThreshold < 0.0) || (_G._faceImageThreshold > 3.0))
            {
                _G._faceImageThreshold = 0;
            }

            #region ExDeviceControl
            _G.m_ExDeviceSetting = this._G.m_ExDeviceInfoModule.GetExDeviceSetting();
            // An ExDeviceControl is created only on tab 0, and only when both the stored setting
            // and the ExDevice constant enable it.
            if (_owner.TabId == 0 && this._G.m_ExDeviceSetting.ExDeviceUse == true && ConstantManager.Instance.GetAsInt("ExDevice") == 1) // ExDevice
            {
                _G.m_ExDeviceControl = new ExDeviceControl();
            }
            #endregion ExDeviceControl
            
            // Category list and microphone health icons are initialized after the WCF controller
            // is set.
            this.SetCategoryList();
            //マイクのアイコンを初期化
            MicHealthStateManager.Instance.SetHealthStateInitialize();   //0610

            /// PCMOR表示削除対応
            if (_owner.TabName == OperationContent.TabNameType.OPE)
            {
                // Face thumbnail completion is handled only on the OPE tab.
                FaceThumbThreadManager.Instance.GetFaceThumbCompleted += this.GetFaceThumbCompleted;
            }

            #region POS
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.POS))
            #endregion POS
            {
                PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_POS);
            }

            // The life-check timer starts here; each Elapsed event queues
            // ipLifeCheckTimer_ElapsedWcf through WcfCtl.SetAction.
            ipLifeCheckTimer.Enabled = true;

            // Cropping toolbar buttons are hidden for dot-by-dot display and for the DummyFace and
            // DummyPcmor editions, and shown otherwise.
            if (RegistryAssistant.Instance.ImageDisplayMethod == RegistryAssistant.ImageDisplayMethodType.DotByDot
                || ConstantManager.Edition == ConstantManager.EditionType.DummyFace
                || ConstantManager.Edition == ConstantManager.EditionType.DummyPcmor)
            {
                _owner.ToolbarCropping01.Visibility = Visibility.Collapsed;
                _owner.ToolbarCropping05.Visibility = Visibility.Collapsed;
                ((MasterWindow)Application.Current.MainWindow).menuFlyout.OpeViewSettingFlyout.DisplayCroppingFrame.Visibility = Visibility.Collapsed;
            }
            else
            {
                _owner.ToolbarCropping01.Visibility = Visibility.Visible;
                _owner.ToolbarCropping05.Visibility = Visibility.Visible;
            }

            // 標準表示・表示画面数 / 未接続・処理中非表示
            this.SetDefaultPCMORMenuEnableMode();

            //RemoteObjectClientの登録
            RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject");

            // A null user sequence is only written to the trace log; Init still returns normally.
            var userId = PermissionController.Instance.LogOnUserInfo.UserSeq;
            if (null == userId)
            {
                APLog.Print("Program.Main()", APLog.LogLevel.Trace,
                            "ユーザIDの取得に失敗したため終了");
            }
        }

        /// <summary>
        /// 映像強化設定確認結果を処理します
        /// </summary>
        /// <param name="res"></param>
        public void GetEnhancementNtyEvent(ClGetEnhancementNtyData res)
        {
            // The cropping and image judgement from the notice are stored first, because the
            // enable test below reads _judgeCroppingMode.
            _G._judgeCroppingMode = res.judgeCropping;
            _G._JudgeImage = res.judgeImage;

        bool enableEnhancementEquipment = true;

        // Equipment support is decided from the icon type of the selected area: HD300 and VI never
        // qualify, ASR500 qualifies only when getTarget is 2 during live play, and any other type
        // qualifies.
        switch (_G._areaInfo[_G._selectArea].imageInfo.iconType)
        {
            case "HD300":
                    enableEnhancementEquipment = false;
                break;
            case "ASR500":
                    if ((_G._areaInfo[_G._selectArea].imageInfo.getTarget == 2) && (_G.PlayState == LiveMonitorIP.FromMain.ImageAreaUC.PlayStateType.LivePlay))
                    {
                        enableEnhancementEquipment = true;
                    }
                    else
                    {
                        enableEnhancementEquipment = false;
                    }
                break;
            case "VI":
                    enableEnhancementEquipment = false;
                break;
            default:
                    enableEnhancementEquipment = true;
                break;
        }

            // The enhancement text is refreshed only for equipment that qualifies.
            if (enableEnhancementEquipment == true)
            {
                VisibilityEnhancementControl.Instance.SetVisibilityEnhancementText();
            }
            //映像強化設定ツールバーボタンの使用可不可判定
            APLog.Print("CommonControl", APLog.LogLevel.Trace, "GetEnhancementNtyEvent() enable = " + res.enable + ", enableEnhancementEquipment = " + enableEnhancementEquipment + ", _JudgeImage = " + _G._JudgeImage + ", _currentState = " + _G._currentState + ", _currentSpeed = " + _G._currentSpeed + ", areaMode" + res.areaMode);

            // Control updates are marshalled to the tab's dispatcher; the delegate reads the _G
            // fields when it runs, not when it is queued, so only enableEnhancementEquipment is
            // fixed at this point.
            _ =_owner.Dispatcher.BeginInvoke(new Action(delegate()
            {
                // The button is enabled only when every condition holds: the notice allows it, the
                // equipment qualifies, state and speed are at most 1, area mode is 0, EV mode is
                // not 1, cropping judgement is -1 and no PC-MOR check is active; anything else
                // disables it.
                if (res.enable == true && enableEnhancementEquipment == true
                    && _G._currentState <= 1
                    && _G._currentSpeed <= 1
                    && res.areaMode == 0
                    && _G._evModeValid != 1
                    && _G._judgeCroppingMode == -1
                    && _G._pcMorCheckFlag == false)
                {
                    if (_owner.ToolbarVisibilityEnhancement.IsEnabled == false)
                    {
                        _owner.ToolbarVisibilityEnhancement.IsEnabled = true;
                    }
                    VisibilityEnhancementControl.Instance.ControlEnable(true);
                    // ImageEnhanecementSettingMode mirrors the toolbar decision, so other code can
                    // test it without reading the button.
                    _G.ImageEnhanecementSettingMode = true;
                }
                else
                {
                    if (_owner.ToolbarVisibilityEnhancement.IsEnabled == true)
                    {
                        _owner.ToolbarVisibilityEnhancement.IsEnabled = false;
                    }
                    VisibilityEnhancementControl.Instance.ControlEnable(false);
                    _G.ImageEnhanecementSettingMode = false;
                }
            }));
        }

        /// <summary>
        /// 映像強化設定のツールバーボタン有効無効を設定
        /// </summary>
        /// <param name="enable"></param>
        public void ChangeEnhancementEnable(bool enable, LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType areaMode, int selectArea)
        {
            APLog.Print("MainForm", APLog.LogLevel.Trace, "ChangeEnhancementEnable() enable=" + enable + " areaMode=" + areaMode
                + " selectArea=" + selectArea);

            // Only builds and sends the request; the toolbar state is not changed here, and the
            // closing log shows ImageEnhanecementSettingMode as it stands.
            var data = new SvGetEnhancementNtyData();

            data.areaMode = (int)areaMode;
            data.selectArea = selectArea;
            data.enable = enable;
            _owner.LiveIPAssist.WcfCtl.GetEnhancement(data);

            APLog.Print("MainForm", APLog.LogLevel.Trace, "ChangeEnhancementEnable() END ImageEnhanecementSettingMode = " + _G.ImageEnhanecementSettingMode);
        }

        /// <summary>
        /// 地図IconMap機能操作で表示可能カメラ一覧を作成する
        /// </summary>
        private void MakeMapCameraList()
        {

            CommandInfo commandinfo;

            // The map camera list is built only when the map-monitor command returns status Ok;
            // any other result leaves the list untouched.
            PermissionController.Instance.QueryCommand(PermissionController.COMMAND_MapMonitor_PATH, null, out commandinfo);

            if (commandinfo != null && commandinfo.CommandStatus == CommandStatus.Ok)
            {

                Collection<MapMonitorInfoModel> MapList = new Collection<MapMonitorInfoModel>();
                ASDBRemoteObjectManager.Instance.ASDB.GetMapList(ref MapList);

                if (MapList.Equals(null))
                {
                    return;
                }

                // A camera is added when both its equipment id and its camera id appear in the
                // user's enabled camera partition; each id is checked against its own column, and
                // an id already in the list is skipped, so no id appears twice.
                foreach (var mapInfo in MapList)
                {
                    foreach (var cameraInfo in mapInfo.MapCameraData)
                    {
                        if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(
                            CameraInfoXmlIndex.EquipmentId, cameraInfo.EquipmentId)
                            && PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(
                            CameraInfoXmlIndex.CameraId, cameraInfo.CameraId)
                            && !_G._mapIconCameraList.Contains(cameraInfo.CameraId))
                        {
                            _G._mapIconCameraList.Add(cameraInfo.CameraId);
                        }
                    }
                }
                MapList = null;
            }
            commandinfo = null;
        }

        /// <summary>
        /// IPスレッドからのコールバック
        /// XMLに変更
        /// </summary>
        public void ReturnEventHandler(object sender, ReturnEventArgs e)
        {
            // The returned-event work runs on a thread-pool task that is not awaited, so this
            // handler returns at once and errors from ReturnEventHandlerWcf are logged inside the
            // task.
            APLog.Print("OperationContent", APLog.LogLevel.Trace, "ReturnEventHandlerCall()");
            try
            {

                Task ReturnEventHandlerWcfT = Task.Run(() =>
                {
                    try
                    {
                        var currentThId = " [" + System.Threading.Thread.CurrentThread.ManagedThreadId + "]";
                        APLog.Print("TRACE", APLog.LogLevel.Trace, "→WcfCtlCall Action開始" + currentThId);
                        ReturnEventHandlerWcf(sender, e);
                    }
                    catch (Exception wcf)
                    {
                        APLog.Print("ERROR", APLog.LogLevel.Trace, "WCFサービスでエラー発生。" + wcf);
                    }
                });
            }
            finally
            { }
        }

        public void tbrCroppingArea_Click(object sender, EventArgs e)
        {
            APLog.Print("OperationContent", APLog.LogLevel.Trace, "ReturnEventHandlerCall()");
            try
            {
                // Work is not done on the calling thread: the action wraps
                // tbrCroppingArea_ClickWcf in a logged catch and is handed to WcfCtl.SetAction,
                // which decides when it runs.
                Action clientWcfCrtlAction = () =>
                {

                    try
                    {
                        var currentThId = " [" + System.Threading.Thread.CurrentThread.ManagedThreadId + "]";
                        APLog.Print("TRACE", APLog.LogLevel.Trace, "→WcfCtlCall Action開始" + currentThId);
                        tbrCroppingArea_ClickWcf(sender, e);
                    }
                    catch (Exception Wcf)
                    {
                        APLog.Print("ERROR", APLog.LogLevel.Trace, "WCFサービスでエラー発生。" + Wcf);
                    }
                    ;
                };
                this.LiveIP_Assist.WcfCtl.SetAction(clientWcfCrtlAction);
            }
            finally
            { }
        }

        #region モニタごとのSelect
        
        public void picMicReturn_MouseClick(object sender, System.Windows.Input.MouseEventArgs e)
        {
            APLog.Print("OperationContent", APLog.LogLevel.Trace, "ReturnEventHandlerCall()");
            try
            {
                // Same pattern as the cropping click: picMicReturn_MouseClickWcf runs through
                // WcfCtl.SetAction, with exceptions logged inside the action.
                Action clientWcfCrtlAction = () =>
               {

                   try
                   {
                       var currentThId = " [" + System.Threading.Thread.CurrentThread.ManagedThreadId + "]";
                       APLog.Print("TRACE", APLog.LogLevel.Trace, "→WcfCtlCall Action開始" + currentThId);
                       picMicReturn_MouseClickWcf(sender, e);
                   }
                   catch (Exception Wcf)
                   {
                       APLog.Print("ERROR", APLog.LogLevel.Trace, "WCFサービスでエラー発生。" + Wcf);
                   }
                   ;
               };
                this.LiveIP_Assist.WcfCtl.SetAction(clientWcfCrtlAction);
            }
            finally
            { }
        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so the life-check work is
        /// passed to WcfCtl.SetAction rather than run here.
        /// </summary>
        private void ipLifeCheckTimer_Elapsed(object sender, EventArgs e)
        {
            APLog.Print("OperationContent", APLog.LogLevel.Trace, "ReturnEventHandlerCall()");
            try
            {
                Action clientWcfCrtlAction = () =>
                {

                    try
                    {
                        var currentThId = " [" + System.Threading.Thread.CurrentThread.ManagedThreadId + "]";
                        APLog.Print("TRACE", APLog.LogLevel.Trace, "→WcfCtlCall Action開始" + currentThId);
                        ipLifeCheckTimer_ElapsedWcf(sender, e);
                    }
                    catch (Exception Wcf)
                    {
                        APLog.Print("ERROR", APLog.LogLevel.Trace, "WCFサービスでエラー発生。" + Wcf);
                    }
                    ;
                };
                this.LiveIP_Assist.WcfCtl.SetAction(clientWcfCrtlAction);
            }
            finally
            { }
        }

        //facematching
        //facematchingボタンクリック
        private void mnuFaceMatching_Click(object sender, EventArgs e)
        {
            APLog.Print("OperationContent", APLog.LogLevel.Trace, "ReturnEventHandlerCall()");
            try
            {
                // mnuFaceMatching_ClickWcf runs through WcfCtl.SetAction; exceptions are logged
                // inside the action and do not reach the menu event.
                Action clientWcfCrtlAction = () =>
                {

                    try
                    {
                        var currentThId = " [" + System.Threading.Thread.CurrentThread.ManagedThreadId + "]";
                        APLog.Print("TRACE", APLog.LogLevel.Trace, "→WcfCtlCall Action開始" + currentThId);
                        mnuFaceMatching_ClickWcf(sender, e);
                    }
                    catch (Exception Wcf)
                    {
                        APLog.Print("ERROR", APLog.LogLevel.Trace, "WCFサービスでエラー発生。" + Wcf);
                    }
                    ;
                };
                this.LiveIP_Assist.WcfCtl.SetAction(clientWcfCrtlAction);
            }
            finally
            { }
        }

        //FacematchingForm上から操作するビデオ制御部毎には対応しない
        private void FaceMatchingForm_VideoControl(object sender, CALRIVEX.control.GUI.FMPanel.FaceMatching.Pages.clsVideoControlEventArgs e)
        {
            APLog.Print("OperationContent", APLog.LogLevel.Trace, "ReturnEventHandlerCall()");
            try
            {
                // Video-control events from the face-matching form are routed the same way, with
                // exceptions logged inside the action.
                Action clientWcfCrtlAction = () =>
                {

                    try
                    {
                        var currentThId = " [" + System.Threading.Thread.CurrentThread.ManagedThreadId + "]";
                        APLog.Print("TRACE", APLog.LogLevel.Trace, "→WcfCtlCall Action開始" + currentThId);
                        FaceMatchingForm_VideoControlWcf(sender, e);
                    }
                    catch (Exception Wcf)
                    {
                        APLog.Print("ERROR", APLog.LogLevel.Trace, "WCFサービスでエラー発生。" + Wcf);
                    }
                    ;
                };
                this.LiveIP_Assist.WcfCtl.SetAction(clientWcfCrtlAction);
            }
            finally
            { }
        }


        private void m_VideoControlTimer_Tick(object sender, EventArgs e)
        {
            APLog.Print("OperationContent", APLog.LogLevel.Trace, "ReturnEventHandlerCall()");
            try
            {
                // Each timer tick queues one call of m_VideoControlTimer_TickWcf through
                // WcfCtl.SetAction.
                Action clientWcfCrtlAction = () =>
                {

                    try
                    {
                        var currentThId = " [" + System.Threading.Thread.CurrentThread.ManagedThreadId + "]";
                        APLog.Print("TRACE", APLog.LogLevel.Trace, "→WcfCtlCall Action開始" + currentThId);
                        m_VideoControlTimer_TickWcf(sender, e);
                    }
                    catch (Exception Wcf)
                    {
                        APLog.Print("ERROR", APLog.LogLevel.Trace, "WCFサービスでエラー発生。" + Wcf);
                    }
                    ;
                };
                this.LiveIP_Assist.WcfCtl.SetAction(clientWcfCrtlAction);
            }
            finally
            { }
        }

        private void mnuEvMode_CheckedChanged(object sender, EventArgs e)
        {
            APLog.Print("OperationContent", APLog.LogLevel.Trace, "ReturnEventHandlerCall()");
            try
            {
                // EV mode changes go through WcfCtl.SetAction, and failures are logged inside the
                // action.
                Action clientWcfCrtlAction = () =>
                {

                    try
                    {
                        var currentThId = " [" + System.Threading.Thread.CurrentThread.ManagedThreadId + "]";
                        APLog.Print("TRACE", APLog.LogLevel.Trace, "→WcfCtlCall Action開始" + currentThId);
                        mnuEvMode_CheckedChangedWcf(sender, e);
                    }
                    catch (Exception Wcf)
                    {
                        APLog.Print("ERROR", APLog.LogLevel.Trace, "WCFサービスでエラー発生。" + Wcf);
                    }
                    ;
                };
                this.LiveIP_Assist.WcfCtl.SetAction(clientWcfCrtlAction);
            }
            finally
            { }
        }
        #endregion Selectイベント部

        #region PCMOR
        /// <summary>
        /// スナップショットイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void GetSnapShotEventHandler(object sender, GetSnapShotEventArgs e)
        {
            System.Windows.Media.Imaging.BitmapImage morImage = null;
            // The cast assumes the first child of MORGrid is the MORDisplayPart; an empty grid
            // throws before anything else runs.
            MORDisplayPart mor = (MORDisplayPart)_owner.MORGrid.Children[0];

            // With no image bytes, morImage stays null and the display part still receives the
            // settings and names; a conversion failure is rethrown to the caller.
            if (e.SnapShotResult.SpanShotImage != null)
            {
                try
                {
                    morImage = ImageAssistant.ConvertBytesToBitmapImage(e.SnapShotResult.SpanShotImage);
                }
                catch
                {
                    throw;
                }
            }

            // PC-MOR settings, equipment name and camera name are all looked up from the camera id
            // in the snapshot.
            List<PCMORSettingModel> pcMorSettingModelList =
                PCMORComponent.Instance.GetPcMorSettingModelList(e.SnapShotResult.CameraID);

            //取得したカメラIDからカメラ名、装置名を取得
            string equipmentName = DisplayControl.GetEquipmentName(DisplayControl.GetEquipmentID(e.SnapShotResult.CameraID));
            string cameraName = DisplayControl.GetCameraName(e.SnapShotResult.CameraID);
            mor.SetImageInfo(morImage, pcMorSettingModelList, equipmentName, cameraName, e.SnapShotResult.CameraID);
            // The grid is shown before the area layout is redrawn, and the previous area mode
            // saved for rectangle editing is restored into the display controller afterwards.
            _owner.MORGrid.Visibility = Visibility.Visible;
            _displayControl.ChangeRaiseNumberOfArea(_G._areaMode, _G._selectArea);
            _displayControl.liveMainFormIP_resize();
            _displayControl.PrevAreaMode = _G._morRectEditPrevAreaMode;
        }
        #endregion PCMOR
        #endregion メソッド

    }
}
