/*
 * Drives one live monitor's reaction to camera alarms and its return to normal viewing. The
 * constructor reads the system settings, narrows the screen limits for non-admin users, picks this
 * monitor's maximum screen count, sets the random UDP port range from that count, and enters
 * NothingState. AlarmEventHandler is the main entry point. It filters each alarm, ranks the live
 * tabs in `_alarmDispRankArray` to choose where the camera goes, and keeps the per-tab camera
 * lists in `alarmCameraIDList`. It then sends layout and camera notices over the WCF assist
 * controls. Alarm mode ends through mnuAlarmModeCancelToolStripMenuItem_Click or tmrAlarm_Tick,
 * which call ChangeMonitaState to restore the remembered group or sequence. Most notices go
 * through `_masterWindow.Live1TabItem`, and the alarm image itself goes to the chosen tab.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using System.ServiceModel;
// 2015/08/18T35-004852 Phase3.5 設置性向上対応 追加 START
using System.Windows.Media.Effects;
// 2015/08/18T35-004852 Phase3.5 設置性向上対応 追加 END

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;

using Lorvolin.Bus.Asx.Gui.ASM300AP.Parts;
using Lorvolin.Bus.Asx.Gui.ASM300AP;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using static Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers
{
    /// <summary>
    /// アラーム、イベント処理クラス
    /// </summary>
    public class LiveMonitorAlarmEventControl
    {
        #region Private変数
        /// <summary>
        /// メインウィンドウ
        /// </summary>
        private MasterWindow _masterWindow;
        /// <summary>
        /// Sequenceモードで選択されたSequence
        /// </summary>
        private SequenceTreeViewItem _sequenceTreeViewItem;
        /// <summary>
        /// ライブモニタの状態管理用
        /// </summary>
        private MonitaStateType _monitaStateType;
        /// <summary>
        /// 1つ前のライブモニタの状態管理用
        /// </summary>
        private MonitaStateType _prevMonitaState;
        /// <summary>
        /// システム設定情報格納先
        /// </summary>
        private SystemSettingModel _systemSettingModel;
        /// <summary>
        /// アラーム自動解除格納先
        /// </summary>
        private int _alarmTimerCount;
        /// <summary>
        /// ライブモニタの表示位置格納先
        /// </summary>
        private int _displayedLastAreaNo;

        /// <summary>
        /// ライブモニタの最小化状態の取得
        /// </summary>
        private System.Windows.WindowState _liveFormWindowState;
        /// <summary>
        /// ライブウィンドウの同時表示画数格納先
        /// </summary>
        private int _liveMaxScreenNumber;
        /// <summary>
        /// 各タブのライブ
        /// </summary>
        private LiveTabItem[] liveTabItem;
        /// <summary>
        /// アラーム発信ライブモニタの表示順位
        /// </summary>
        private int[] _alarmDispRankArray;
        /// <summary>
        /// アラームカメラリストの数をセキュリティライン上回らないようにする
        /// </summary>
        private List<int> alarmCameraAllIDList;

        /// <summary>
        /// アラーム表示をリナンバーフラグ
        /// </summary>
        private bool _renumberFlg;
        /// <summary>
        /// 同時表示画数
        /// </summary>
        private int screenCount;
        /// <summary>
        /// 選択順位
        /// </summary>
        private int iaSelectPositon;
        /// <summary>
        /// ImageAreaの表示モード
        /// </summary>
        private AreaModeType iaAreaMode;
        /// <summary>
        /// モニタNo
        /// </summary>
        private int _monitorNo;
        /// <summary>
        /// カメラ有り
        /// </summary>
        private bool cameraExists;
        /// <summary>
        /// アラーム時の表示カメラリスト
        /// </summary>
        private List<int>[] alarmCameraIDList;

        /// <summary>
        /// アラーム連動フラグ
        /// </summary>
        private bool _alarmLinkageFlg;
        /// <summary>
        /// アラーム連動用アラームメッセージ
        /// </summary>
        private bool _alarmLinkageMsgFlg;
        /// <summary>
        /// アラーム連動用アラームメッセージ
        /// </summary>
        private string _alarmMsg = "";
        /// <summary>
        /// アラーム発生時に自動切り替えタイマー
        /// </summary>
        private System.Windows.Forms.Timer tmrAlarm;
        /// <summary>
        /// アラーム時のライブ切り替え待ち用タイマ
        /// </summary>
        private System.Windows.Forms.Timer tmrAlarmLiveRefreshWait;
        /// <summary>
        /// 画面コンポーネント管理クラス
        /// </summary>
        private ScreenComponent _screenComponent;

        #endregion

        #region 定数定義

        /// <summary>
        /// 権限カテゴリ:システム管理
        /// </summary>
        private const string CATEGORY_TYPE_DEFAULT = "default";
        /// <summary>
        /// 権限カテゴリ:アラームログ管理画面
        /// </summary>
        private const string CATEGORY_TYPE_ALARMLOG = "alarmLog";

        /// <summary>
        /// 権限カテゴリ:顔動態表示
        /// </summary>
        private const string CATEGORY_TYPE_FACEOPERATION = "faceOperation";   // 2012/11/14 追加

        /// <summary>
        /// 権限コマンド種別：IP取得
        /// </summary>
        private const string COMMAND_TYPE_LIVE = "NW"; // 2016/09/29 追加

        /// <summary>
        /// 権限コマンド種別：機器情報取得
        /// </summary>
        private const string COMMAND_TYPE_EQUIPMENTINFO = "EquipmentInfo";
        /// <summary>
        /// 権限コマンド種別：カメラグループ取得
        /// </summary>
        private const string COMMAND_TYPE_CAMERAGROUP = "CameraGroup";
        /// <summary>
        /// 権限コマンド種別：シーケンス情報取得
        /// </summary>
        private const string COMMAND_TYPE_SEQUENCELIST = "SequenceList";
        /// <summary>
        /// 操作履歴時画面フォーム名
        /// </summary>
        private const string OPELOG_FORM_LIVE = "OPE_LOG_FORMNAME_LIVEMAIN";

        #endregion

        #region Public変数
        /// <summary>
        /// モニタ番号
        /// </summary>
        public int monitorNo
        {
            // Returns the number given to the constructor. That number also indexes the
            // four-element `alarmCameraIDList` in ChangeMonitaState, so only 0 to 3 let
            // construction finish.
            get { return _monitorNo; }
        }
        /// <summary>
        /// Sequenceの各BankのCameraID格納用
        /// </summary>
        Dictionary<int, ImageInfo[]> SeqImageInfoDictionary = new Dictionary<int, ImageInfo[]>();

        /// <summary>
        /// ライブモニタの状態
        /// </summary>
        public enum MonitaStateType
        {
            /// <summary>
            /// Default value of the enum, so a fresh field already reads NothingState. Entering it
            /// through ChangeMonitaState also resets the layout to a single area.
            /// </summary>
            NothingState = 0,               // なし
            /// <summary>
            /// Set directly by mnuGroupToolStripMenuItem_Click, which does not stop the alarm timer
            /// itself.
            /// </summary>
            GroupState,                     // グループ
            /// <summary>
            /// Set directly by mnuSequenceToolStripMenuItem_Click once a sequence tree item has
            /// been chosen.
            /// </summary>
            SequenceState,                  // シーケンス
            /// <summary>
            /// Only ChangeMonitaState enters this state. While it holds, tmrAlarm counts toward the
            /// automatic return, and new alarms fill the next free area instead of resetting the
            /// layout.
            /// </summary>
            AlarmState,                     // アラーム
        }
        #endregion

        #region 初期化処理
        /// <summary>
        /// コンストラクタ
        /// 処理概要：フィールド変数の初期化等
        /// </summary>
        public LiveMonitorAlarmEventControl(MasterWindow masterWindow, int monitorNo)
        {
            // The constructor needs a monitor number from 0 to 3, because the ChangeMonitaState
            // call near its end indexes the per-tab alarm lists with it.
            APLog.Print(APLog.TRACE, APLog.DEBUG, "LiveMonitorAlarmEventControl.LiveMonitorAlarmEventControl()");

            try
            {
                // Every notice this class sends by default goes through this window's
                // Live1TabItem. It is dereferenced in later checks without a null test.
                _masterWindow = masterWindow;

                // システム設定情報取得
                _systemSettingModel = new SystemSettingModel();
                // A nonzero result from the settings read aborts construction with an exception.
                // The catch below rethrows it, so the caller receives it.
                if (ASDBRemoteObjectManager.Instance.ASDB.GetSystemSetting(ref _systemSettingModel) != 0)
                {
                    throw new Exception("ライブ専用モニタ起動：設定情報の取得に失敗しました");
                }

                // 2014/06/26 su08以降フェーズ3対応開発(アラーム分割表示) 追加 START
                // 管理者権限以外はオペ画面/ライブ最大画数よりオーバーしないように設定
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.SuperLowBitRate))
                {
                    // Per-user limits apply only when the SuperLowBitRate option is licensed. The
                    // user record is looked up by the logged-on user's sequence number.
                    UserDataModel userDataInfo = null;
                    ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref userDataInfo);

                    // Non-admin users (AdminFlag other than 1) get their own monitor limits
                    // written over the system-wide ones. The change is made only in this
                    // instance's copy of the settings.
                    if (userDataInfo.AdminFlag != 1)
                    {
                        // The operation-screen limit and the general live limit are replaced
                        // first. The three per-monitor live limits follow.
                        _systemSettingModel.OpeMonitorMax = userDataInfo.MaxMonitorInfo.OpeMonitorMax;
                        _systemSettingModel.LiveMonitorMax = userDataInfo.MaxMonitorInfo.LiveMonitorMax;
                        //2015/8/18 フェーズ3.5対応　+障害管理No.HDSM07740　START
                        _systemSettingModel.LiveMonitor1Max = userDataInfo.MaxMonitorInfo.Live1MonitorMax;
                        // These per-monitor values feed the switch on `_monitorNo` just below.
                        _systemSettingModel.LiveMonitor2Max = userDataInfo.MaxMonitorInfo.Live2MonitorMax;
                        _systemSettingModel.LiveMonitor3Max = userDataInfo.MaxMonitorInfo.Live3MonitorMax;
                        //2015/8/18 フェーズ3.5対応　+障害管理No.HDSM07740　END
                    }
                }
                // 2014/06/26 su08以降フェーズ3対応開発(アラーム分割表示) 追加 END

                _monitorNo = monitorNo;

                // 2015/8/18 フェーズ3.5対応　+障害管理No.HDSM07740　START
                switch (_monitorNo)
                {
                    // Monitors 1, 2 and 3 use their own limit. Any other number, including 0,
                    // falls to the default and uses LiveMonitorMax.
                    case 1:
                        _liveMaxScreenNumber = _systemSettingModel.LiveMonitor1Max;
                        break;
                    case 2:
                        _liveMaxScreenNumber = _systemSettingModel.LiveMonitor2Max;
                        break;

                    case 3:
                        _liveMaxScreenNumber = _systemSettingModel.LiveMonitor3Max;
                        break;

                    default:
                        _liveMaxScreenNumber = _systemSettingModel.LiveMonitorMax;
                        break;
                }
                //2015/8/18 フェーズ3.5対応　+障害管理No.HDSM07740　END

                // 2017/5/9 TI11対応 修正 START
                liveTabItem = new LiveTabItem[4];        // 表示位置Noの格納先（保証/防犯、公共/稼働、アラーム無し、飲食店呼び出しの4個）
                // 2017/5/9 TI11対応 修正 END

                _alarmDispRankArray = new int[4];
                // There is one camera list per live tab, four in all. Indexes match `liveTabItem`
                // and `_alarmDispRankArray`, so index i always refers to the same tab in all three
                // arrays.
                alarmCameraIDList = new List<int>[4];
                for (int i = 0; i < alarmCameraIDList.Length; i++)
                {
                    // Every slot gets an empty list here, so later Clear, Add and foreach calls
                    // never meet a null list.
                    alarmCameraIDList[i] = new List<int>();
                }
                alarmCameraAllIDList = new List<int>();

                // ScreenComponent is sized by this monitor's limit. SpecifiedAlarmImageDisplayArea
                // asks it for the area numbers of the current layout.
                _screenComponent = new ScreenComponent(_liveMaxScreenNumber);
                // This must run before ChangeMonitaState below, which sets tmrAlarm.Enabled.
                // Swapping the two lines would throw a NullReferenceException.
                InitializeComponent();

                // The view starts as one screen. The NothingState reset below sets the same value
                // again when no group or sequence is restored.
                screenCount = 1;

                // At startup this stops the alarm timer, clears this monitor's alarm list and
                // switches off all video. If the first live tab already holds a group or sequence,
                // that selection is reapplied and the method returns early.
                ChangeMonitaState(MonitaStateType.NothingState);

                // 2014/06/26 su08以降フェーズ3対応開発 同時表示数更新対応(START)
                // チャネル値を取得
                int portMax = ConstantManager.Instance.GetAsInt("MPEG4Port_MaxValue") - ConstantManager.Instance.GetAsInt("MPEG4Port_MinValue");
                // 表示ウィンドウのレイアウトに基づいて、チャネル値を設定
                switch (_liveMaxScreenNumber)
                {
                    // Each listed screen count scales the span by a fixed factor. With a span of
                    // 1000, counts 1 to 4 give 800, 16 gives 200, 25 gives 130 and 64 gives 50.
                    // Counts not listed, such as 8 or 12, keep the full span.
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                        portMax = (int)(portMax * 0.8);
                        break;

                    case 5:
                    case 6:
                    case 7:
                    case 9:
                    case 10:
                    case 13:
                        portMax = (int)(portMax * 0.5);
                        break;

                    case 16:
                        portMax = (int)(portMax * 0.2);
                        break;

                    case 25:
                        portMax = (int)(portMax * 0.13);
                        break;

                    case 36:
                        portMax = (int)(portMax * 0.09);
                        break;

                    case 49:
                        portMax = (int)(portMax * 0.07);
                        break;

                    case 64:
                        portMax = (int)(portMax * 0.05);
                        break;
                }

                // RTPパケット数は偶数である必要があるため、
                if (portMax % 2 == 1)
                {
                    // An odd result is rounded up to the next even number. For example, a span of
                    // 999 with 6 screens gives (int)(499.5) = 499, which becomes 500.
                    portMax++;
                }
                // 算出した値をRandomUdpPortクラスに設定
                RandomUdpPort.setPortDuration(portMax + ConstantManager.Instance.GetAsInt("MPEG4Port_MinValue"), ConstantManager.Instance.GetAsInt("MPEG4Port_MaxValue") - 2);
                // 2014/06/26 su08以降フェーズ3対応開発 同時表示数更新対応(END)
            }
            catch
            {
                // A bare throw keeps the original stack trace, so a settings failure surfaces
                // unchanged to whoever constructs the monitor.
                throw;
            }
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void InitializeComponent()
        {
            // tmrAlarm
            tmrAlarm = new System.Windows.Forms.Timer();
            tmrAlarmLiveRefreshWait = new System.Windows.Forms.Timer();

            tmrAlarm.Interval = 1000;
            tmrAlarm.Tick += new System.EventHandler(tmrAlarm_Tick);
            tmrAlarmLiveRefreshWait.Tick += new System.EventHandler(tmrAlarmLiveRefreshWait_Tick);
        }

        /// <summary>
        /// 初期化処理（ライブIP用、瞬断対応用）
        /// </summary>
        public void Init()
        {
            // The body only writes a trace line. Nothing is reset, so calling it has no effect on
            // timers or state.
            APLog.Print(APLog.TRACE, APLog.DEBUG, "Init()");
        }
        #endregion

        #region 終了処理
        /// <summary>
        /// 終了処理（ライブIP用、瞬断対応用）
        /// </summary>
        ~LiveMonitorAlarmEventControl()
        {
            // The finalizer only logs. It runs on the garbage collector's thread whenever the
            // instance is collected.
            APLog.Print(APLog.TRACE, APLog.DEBUG, "~LiveMonitorAlarmEventControl()");
        }
        #endregion



        #region パラメータ設定イベント処理
        /// <summary>
        /// グループモードイベント処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void mnuGroupToolStripMenuItem_Click(object sender, AlarmEventArgs e)
        {
            // Three callers use this handler: the group menu, ChangeMonitaState when restoring a
            // group (args are null), and AlarmEventHandler for an alarm-linked group (args carry
            // the alarm message).
            APLog.Print(APLog.TRACE, APLog.DEBUG, "LiveMonitorAlarmEventControl.mnuGroupToolStripMenuItem_Click()");

            try
            {
                // 操作履歴
                OperationLogWriter.Write("OPE_LOG_LIVE_CHANGE_GROUP", 0, 0, OPELOG_FORM_LIVE);
                // Every WCF notice in this class is wrapped in the same null test. When the first
                // live tab or its LiveIP_Assist is missing, the notice is skipped silently and the
                // remaining steps still run.
                if((_masterWindow.Live1TabItem != null) && (_masterWindow.Live1TabItem.LiveTabItemContent.displayControl.LiveIP_Assist != null))
                {
                    // Area image notices are turned off before anything else changes.
                    // ChangeMonitaState turns them back on at the end of its non-restoring path.
                    _masterWindow.Live1TabItem.LiveTabItemContent.displayControl.LiveIP_Assist.WcfCtl.AreaImageNty(false);
                }
                // The state is assigned directly and does not go through ChangeMonitaState.
                // tmrAlarm and the alarm camera lists are therefore left as they are.
                _monitaStateType = MonitaStateType.GroupState;

                //自動シーケンス切換チェック
                if ((_masterWindow.Live1TabItem != null) && (_masterWindow.Live1TabItem.LiveTabItemContent.displayControl.LiveIP_Assist != null))
                {
                    // Any running sequence is stopped on the assist side and locally, so a
                    // sequence step cannot overwrite the group that is about to be shown.
                    _masterWindow.Live1TabItem.LiveTabItemContent.displayControl.LiveIP_Assist.WcfCtl.SequenceStateNty(false);
                }
                if ((_masterWindow.Live1TabItem != null) && (_masterWindow.Live1TabItem.LiveTabItemContent.displayControl.SequenceTimer != null))
                {
                    _masterWindow.Live1TabItem.LiveTabItemContent.displayControl.SequenceTimer.IsEnabled = false;
                }

                string message = "";
                GroupTreeViewItem groupTreeViewItem;

                // A sender that is not a GroupTreeViewItem makes this null, and everything below
                // is skipped. The log entry, image-off notice, state change and sequence stop have
                // already happened.
                groupTreeViewItem = sender as GroupTreeViewItem;
                if (groupTreeViewItem != null)
                {
                    // The group's screen count can be a plain count such as 4 or a layout code
                    // such as 401, where the hundreds digit is the count.
                    screenCount = groupTreeViewItem.GroupInfo.ScreenCount;

                    if ((_masterWindow.Live1TabItem != null) && (_masterWindow.Live1TabItem.LiveTabItemContent.displayControl.LiveIP_Assist != null))
                    {
                        // All areas are stopped before the new layout is chosen, so no area keeps
                        // streaming a camera from the previous view.
                        _masterWindow.Live1TabItem.LiveTabItemContent.displayControl.LiveIP_Assist.WcfCtl.StopAllAreaNty(0);
                    }

                    // ScreenCntToAreaMode falls back to Single for any count it does not list. For
                    // example, a plain 2 or 3 becomes a single area.
                    iaAreaMode = ScreenCntToAreaMode(groupTreeViewItem.GroupInfo.ScreenCount);

                    message += "AreaMode:";
                    message += ((int)iaAreaMode).ToString("d");
                    message += ":AreaMode";

                    // 2014/06/26 su08以降フェーズ3対応開発(アラーム分割表示) 追加 START
                    cameraExists = false;
                    // The flag becomes true if at least one entry has a positive EquipmentId. A
                    // group whose entries all have 0, or no entries at all, counts as having no
                    // camera.
                    foreach (CameraGroupDataModel camera_group in groupTreeViewItem.GroupInfo.CameraGroupData)
                    {
                        if (camera_group.EquipmentId > 0)
                        {
                            cameraExists = true;
                        }
                    }
                    if (cameraExists)
                    {
                        if ((_masterWindow.Live1TabItem != null) && (_masterWindow.Live1TabItem.LiveTabItemContent.displayControl.LiveIP_Assist != null))
                        {
                            // CamLayoutNty receives 1 when the group holds a camera and 0
                            // otherwise. The two branches differ only in this argument.
                            _masterWindow.Live1TabItem.LiveTabItemContent.displayControl.LiveIP_Assist.WcfCtl.CamLayoutNty(1);
                        }
                    }
                    else
                    {
                        if ((_masterWindow.Live1TabItem != null) && (_masterWindow.Live1TabItem.LiveTabItemContent.displayControl.LiveIP_Assist != null))
                        {
                            _masterWindow.Live1TabItem.LiveTabItemContent.displayControl.LiveIP_Assist.WcfCtl.CamLayoutNty(0);
                        }
                    }
                    // 2014/06/26 su08以降フェーズ3対応開発(アラーム分割表示) 追加 END

                    // 表示カメラ情報の設定
                    if ((_masterWindow.Live1TabItem != null) && (_masterWindow.Live1TabItem.LiveTabItemContent.displayControl.LiveIP_Assist != null))
                    {
                        //ライブ表示処理(グループ)
                        if (e != null)
                        {
                            // The alarm message reaches GroupSelect only when called from
                            // AlarmEventHandler. Menu and restore calls pass null args, so the
                            // empty string is sent instead.
                            _masterWindow.Live1TabItem.LiveTabItemContent.cu950Control.GroupSelect(groupTreeViewItem.GroupInfo, e.Message);
                        }
                        else
                        {
                            _masterWindow.Live1TabItem.LiveTabItemContent.cu950Control.GroupSelect(groupTreeViewItem.GroupInfo, "");
                        }
                    }



                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// フルモードのエリアNoから表示中のグループ番号へ変換する
        /// </summary>
        /// <param name="screenCnt">グループ番号、全モード時は特殊な数値</param>
        /// <param name="fullAreaNo">フルモードのエリアNo</param>
        /// <param name="areaNo">表示中のグループエリアNo</param>
        /// <param name="newLayoutFlag">フルモードから変更になったかチェック</param>
        /// <returns>表示中のグループ番号、表示対象が無い場合は-1</returns>
        private int fullAreaNoToGroupLayoutNo(int screenCnt, int fullAreaNo, int[] areaNo, out bool newLayoutFlag)
        {
            // -1 is returned whenever no rule below matches. newLayoutFlag stays false unless the
            // multi-area search finds a match.
            int groupLayoutNo = -1;
            newLayoutFlag = false;

            // Layout codes are reduced to plain counts. 301 and 302 give 3, and any other code of
            // 100 or more is divided by 100, so 201 gives 2, 405 gives 4 and 999 gives 9.
            if ((screenCnt == 301) || (screenCnt == 302))
            {
                screenCnt = 3;
            }
            else if (screenCnt >= 100)
            {
                screenCnt = screenCnt / 100;
            }
            switch (screenCnt)
            {
                case 1:
                    // In a single-area layout, only full-mode area 0 has a group position. It maps
                    // to itself.
                    if (fullAreaNo == 0)
                    {
                        groupLayoutNo = fullAreaNo;
                    }
                    break;

                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 9:
                case 10:
                case 13:
                case 16:
                    // For these counts the position is the index at which `areaNo` holds the
                    // full-mode number. If the number appears twice, the last match wins. An empty
                    // array leaves -1.
                    for (int i = 0; i < areaNo.Length; i++)
                    {
                        if (areaNo[i] == fullAreaNo)
                        {
                            groupLayoutNo = i;
                            newLayoutFlag = true;
                        }
                    }
                    break;

                case 25:
                    // Full-mode numbers step by 8 per row, and a 25-area view uses five per row.
                    // Each later row subtracts 3 more, so full number 17 (row 2, column 1) gives
                    // 17 - 6 = 11 = 2*5 + 1.
                    if ((fullAreaNo >= 0) && (fullAreaNo <= 4))
                    {
                        groupLayoutNo = fullAreaNo;
                    }
                    else if ((fullAreaNo >= 8) && (fullAreaNo <= 12))
                    {
                        groupLayoutNo = fullAreaNo - 3;
                    }
                    else if ((fullAreaNo >= 16) && (fullAreaNo <= 20))
                    {
                        groupLayoutNo = fullAreaNo - 6;
                    }
                    else if ((fullAreaNo >= 24) && (fullAreaNo <= 28))
                    {
                        groupLayoutNo = fullAreaNo - 9;
                    }
                    else if ((fullAreaNo >= 32) && (fullAreaNo <= 36))
                    {
                        groupLayoutNo = fullAreaNo - 12;
                    }
                    break;

                case 36:
                    // With six per row, each row subtracts 2 more. Full number 41 (row 5, column
                    // 1) gives 41 - 10 = 31 = 5*6 + 1. Numbers 6, 7, 14 and so on lie outside the
                    // view and return -1.
                    if ((fullAreaNo >= 0) && (fullAreaNo <= 5))
                    {
                        groupLayoutNo = fullAreaNo;
                    }
                    else if ((fullAreaNo >= 8) && (fullAreaNo <= 13))
                    {
                        groupLayoutNo = fullAreaNo - 2;
                    }
                    else if ((fullAreaNo >= 16) && (fullAreaNo <= 21))
                    {
                        groupLayoutNo = fullAreaNo - 4;
                    }
                    else if ((fullAreaNo >= 24) && (fullAreaNo <= 29))
                    {
                        groupLayoutNo = fullAreaNo - 6;
                    }
                    else if ((fullAreaNo >= 32) && (fullAreaNo <= 37))
                    {
                        groupLayoutNo = fullAreaNo - 8;
                    }
                    else if ((fullAreaNo >= 40) && (fullAreaNo <= 45))
                    {
                        groupLayoutNo = fullAreaNo - 10;
                    }
                    break;

                case 49:
                    // With seven per row, each row subtracts 1 more. Full number 50 (row 6, column
                    // 2) gives 50 - 6 = 44 = 6*7 + 2. Numbers such as 7 or 15 return -1.
                    if ((fullAreaNo >= 0) && (fullAreaNo <= 6))
                    {
                        groupLayoutNo = fullAreaNo;
                    }
                    else if ((fullAreaNo >= 8) && (fullAreaNo <= 14))
                    {
                        groupLayoutNo = fullAreaNo - 1;
                    }
                    else if ((fullAreaNo >= 16) && (fullAreaNo <= 22))
                    {
                        groupLayoutNo = fullAreaNo - 2;
                    }
                    else if ((fullAreaNo >= 24) && (fullAreaNo <= 30))
                    {
                        groupLayoutNo = fullAreaNo - 3;
                    }
                    else if ((fullAreaNo >= 32) && (fullAreaNo <= 38))
                    {
                        groupLayoutNo = fullAreaNo - 4;
                    }
                    else if ((fullAreaNo >= 40) && (fullAreaNo <= 46))
                    {
                        groupLayoutNo = fullAreaNo - 5;
                    }
                    else if ((fullAreaNo >= 48) && (fullAreaNo <= 54))
                    {
                        groupLayoutNo = fullAreaNo - 6;
                    }
                    break;
                case 64:
                    // In the 64-area layout, full-mode and group numbering are the same for 0 to
                    // 63.
                    if ((fullAreaNo >= 0) && (fullAreaNo <= 63))
                    {
                        groupLayoutNo = fullAreaNo;
                    }
                    break;
            }

            // Counts handled by none of the cases, such as 8 or 12, return -1 without setting
            // newLayoutFlag.
            return groupLayoutNo;
        }

        /// <summary>
        /// ImageAreaの表示状態を文字列で取得
        /// </summary>
        /// <param name="childIdx">エリアのインデックス</param>
        /// <param name="areaInfo">エリア情報</param>
        /// <returns>表示状態の文字列</returns>
        private string imageInfoToString(int childIdx, AreaInfo[] areaInfo)
        {
            string	send_string;

            // The text is framed by "AreaNNST:" and ":AreaNNED", with the index padded to two
            // digits. Index 3 gives "Area03ST:" … ":Area03ED". An index outside `areaInfo` throws
            // IndexOutOfRangeException.
            send_string = "Area" + childIdx.ToString("d2") + "ST:";

            // Between the markers are nine comma-separated fields: width, height, X, Y, equipment
            // ID, camera ID, get target, type and alarm message. Integers are written with the "d"
            // format, with no padding.
            send_string += areaInfo[childIdx].width.ToString("d") + ","					// 親のエリアサイズに対する比率
                        +  areaInfo[childIdx].height.ToString("d") + ","
                        +  areaInfo[childIdx].locationX.ToString("d") + ","
                        +  areaInfo[childIdx].locationY.ToString("d") + ","
                        +  areaInfo[childIdx].imageInfo.equipmentID.ToString("d") + ","
                        +  areaInfo[childIdx].imageInfo.cameraID.ToString("d") + ","
                        +  areaInfo[childIdx].imageInfo.getTarget.ToString("d") + ","
                        +  areaInfo[childIdx].imageInfo.type + ","
                        +  areaInfo[childIdx].imageInfo.additionImageInfo.alarmMessage
                        +  ":Area" + childIdx.ToString("d2") + "ED";

            // The caller gets a single string. No separator follows the closing marker.
            return send_string;
        }


        /// <summary>
        /// 同時表示数をImageAreaUCの表示モードへ変換する。
        /// </summary>
        /// <param name="screenCnt">同時表示数</param>
        /// <returns>ImageAreaUCの表示モード</returns>
        private AreaModeType ScreenCntToAreaMode(int screenCnt)
        {
            // Single is both the starting value and the answer for any count not listed, such as
            // 2, 3 or 8.
            AreaModeType area_mode = AreaModeType.Single;

            switch (screenCnt)
            {
                // Plain counts (1, 4, 5, 6, 7, 9, 10, 13, 16, 25, 36, 49, 64) pick the first
                // layout of that size. Codes of 100 or more pick a variant, with the count in the
                // hundreds digit.
                case 1:
                    area_mode = AreaModeType.Single;
                    break;

                case 201:
                    area_mode = AreaModeType.Two_Left1_Right1;
                    break;

                case 202:
                    area_mode = AreaModeType.Two_Upper1_Lower1;
                    break;

                case 301:
                    area_mode = AreaModeType.Three_Left1_RightUpper1Lower1;
                    break;

                case 302:
                    area_mode = AreaModeType.Three_Upper1_LowerRight1Left1;
                    break;

                case 303:
                    area_mode = AreaModeType.Three_Left1_RightUpper1Center1;
                    break;

                case 4:
                    area_mode = AreaModeType.Four;
                    break;

                case 401:
                    area_mode = AreaModeType.Four_Left3_Right1;
                    break;

                case 402:
                    area_mode = AreaModeType.Four_Left1_Right3;
                    break;

                case 403:
                    area_mode = AreaModeType.Four_Upper3_Lower1;
                    break;

                case 404:
                    area_mode = AreaModeType.Four_Upper1_Lower3;
                    break;

                case 405:
                    area_mode = AreaModeType.Four_Left1_RightUpper1Center2;
                    break;

                case 5:
                    area_mode = AreaModeType.Five;
                    break;

                case 6:
                    area_mode = AreaModeType.Six;
                    break;

                case 601:
                    area_mode = AreaModeType.Six_Left3Upper1_Right1Lower3;
                    break;

                case 602:
                    area_mode = AreaModeType.Six_Left1Upper3_Right3Lower1;
                    break;

                case 603:
                    area_mode = AreaModeType.Six_Left1Center4_Right1;
                    break;

                case 7:
                    area_mode = AreaModeType.Seven_First;
                    break;

                case 701:
                    area_mode = AreaModeType.Seven_Three;
                    break;

                case 9:
                    area_mode = AreaModeType.Nine_First;
                    break;

                // 999 is the code for the second nine-area variant. AreaModeToScreenCnt maps
                // Nine_Three back to the same 999.
                case 999:
                    area_mode = AreaModeType.Nine_Three;
                    break;

                case 10:
                    area_mode = AreaModeType.Ten_Left8_RightUpper1Lower1;
                    break;

                case 13:
                    area_mode = AreaModeType.Thirteen_Left9_RightUpper1Center3Lower1;
                    break;

                case 16:
                    area_mode = AreaModeType.Sixteen_First;
                    break;

                case 25:
                    area_mode = AreaModeType.Twentyfive_First;
                    break;

                case 36:
                    area_mode = AreaModeType.Thirtysix_First;
                    break;

                case 49:
                    area_mode = AreaModeType.Fortynine_First;
                    break;

                case 64:
                    area_mode = AreaModeType.Sixtyfour_First;
                    break;
            }

            // Each value listed here has its exact inverse in AreaModeToScreenCnt, so the round
            // trip returns the starting mode.
            return area_mode;
        }

        /// <summary>
        /// シーケンスモードｲﾍﾞﾝﾄ処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void mnuSequenceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Called from the sequence menu and from ChangeMonitaState when a remembered sequence
            // is restored. In both cases the args are unused.
            APLog.Print(APLog.TRACE, APLog.DEBUG, "LiveMonitorAlarmEventControl.mnuSequenceToolStripMenuItem_Click()");

            try
            {
                // 操作履歴
                OperationLogWriter.Write("OPE_LOG_LIVE_CHANGE_SEQUENCE", 0, 0, OPELOG_FORM_LIVE);
                // Like the group handler, this sets the state directly, so the alarm timer and
                // alarm lists stay as they were.
                _monitaStateType = MonitaStateType.SequenceState;
                // This is a hard cast, so a sender of another type throws InvalidCastException,
                // which the catch rethrows. The stored item feeds SetSeqImageInfoDictionary and
                // the SequenceNty call below.
                _sequenceTreeViewItem = (SequenceTreeViewItem)sender;

                // The per-bank camera table is rebuilt before the sequence timer is started.
                SetSeqImageInfoDictionary();

                if ((_masterWindow.Live1TabItem != null) && (_masterWindow.Live1TabItem.LiveTabItemContent.displayControl.SequenceTimer != null))
                {
                    // The local sequence timer is set to a one-second interval before it is
                    // enabled.
                    _masterWindow.Live1TabItem.LiveTabItemContent.displayControl.SequenceTimer.Interval = new TimeSpan(0, 0, 1);
                }

                if ((_masterWindow.Live1TabItem != null) && (_masterWindow.Live1TabItem.LiveTabItemContent.displayControl.LiveIP_Assist != null))
                {
                    // The assist is told a sequence is running. The timer is then enabled, and the
                    // first step is requested with the sequence's number.
                    _masterWindow.Live1TabItem.LiveTabItemContent.displayControl.LiveIP_Assist.WcfCtl.SequenceStateNty(true);
                }

                if ((_masterWindow.Live1TabItem != null) && (_masterWindow.Live1TabItem.LiveTabItemContent.displayControl.SequenceTimer != null))
                {
                    _masterWindow.Live1TabItem.LiveTabItemContent.displayControl.SequenceTimer.IsEnabled = true;
                }

                if ((_masterWindow.Live1TabItem != null) && (_masterWindow.Live1TabItem.LiveTabItemContent.displayControl.LiveIP_Assist != null))
                {
                    // FIRST starts the sequence from its beginning on the assist side, using the
                    // SequenceSeq of the selected tree item.
                    _masterWindow.Live1TabItem.LiveTabItemContent.displayControl.LiveIP_Assist.WcfCtl.SequenceNty(SvSequenceNtyData.SequenceType.FIRST, _sequenceTreeViewItem.SequenceInfo.SequenceSeq);
                }

            }
            catch
            {
                throw;
            }
        }

        #endregion

        #region アラーム発生時に自動切り替えタイマーに表示させる
        /// <summary>
        /// アラームモードキャンセルイベント処理
        /// </summary>
        public void mnuAlarmModeCancelToolStripMenuItem_Click()
        {
            // This is the public way out of alarm mode. It performs the same steps as the
            // automatic return in tmrAlarm_Tick, plus an operation-log entry.
            APLog.Print(APLog.TRACE, APLog.DEBUG, "LiveMonitorAlarmEventControl.mnuAlarmModeCancelToolStripMenuItem_Click()");

            // 操作履歴
            OperationLogWriter.Write("OPE_LOG_LIVE_CANCEL_ALARM", 0, 0, OPELOG_FORM_LIVE);

            if ((_masterWindow.Live1TabItem != null) && (_masterWindow.Live1TabItem.LiveTabItemContent.displayControl.LiveIP_Assist != null))
            {
                // Area images are turned off first. ChangeMonitaState either restores a group or
                // sequence, or ends by turning them back on.
                _masterWindow.Live1TabItem.LiveTabItemContent.displayControl.LiveIP_Assist.WcfCtl.AreaImageNty(false);
            }
            // The 1, 2 or 0 result (group restored, sequence restored, nothing) is not used here.
            ChangeMonitaState(MonitaStateType.NothingState);
            // The linkage flag is cleared after the state change. While it was still set,
            // CheckPossibleToAdd could still skip its unlinked search.
            _alarmLinkageFlg = false;
            // Clearing the shared linked-group message stops CheckPossibleToAdd from matching a
            // previously linked camera and message pair as already shown.
            AlarmLinkageDataManager.Instance.GrpAlarmMsg = "";
        }

        /// <summary>
        /// アラーム用タイマー(1秒周期)
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void tmrAlarm_Tick(object sender, EventArgs e)
        {
            APLog.Print(APLog.TRACE, APLog.DEBUG, "LiveMainForm.tmrAlarm_Tick()");

            // The count is reset to 0 when AlarmState is entered and on every accepted alarm. It
            // therefore measures seconds since the last alarm. With the 1000 ms interval and
            // AutoRetTime 30000, the return happens on the 31st tick, when 31000 > 30000.
            _alarmTimerCount++;

            // 自動切り替えタイマーの値を超えた時
            if (_alarmTimerCount * tmrAlarm.Interval > _systemSettingModel.AutoRetTime)
            {
                // 取得画像情報を一旦シャットダウン
                if ((_masterWindow.Live1TabItem != null) && (_masterWindow.Live1TabItem.LiveTabItemContent.displayControl.LiveIP_Assist != null))
                {
                    // Images are switched off before leaving alarm mode, as the cancel handler
                    // does.
                    _masterWindow.Live1TabItem.LiveTabItemContent.displayControl.LiveIP_Assist.WcfCtl.AreaImageNty(false);
                }

                // ChangeMonitaState disables tmrAlarm on this path, so no further ticks arrive
                // until the next alarm re-enables it.
                ChangeMonitaState(MonitaStateType.NothingState);
                _alarmLinkageFlg = false;
                AlarmLinkageDataManager.Instance.GrpAlarmMsg = "";
            }
        }

        /// <summary>
        /// ウィンドウサイズ変更イベント処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        public void Resize(object sender, EventArgs e)
        {
            // 最小化した直後に実行されないように設定
            if (_masterWindow.WindowState != System.Windows.WindowState.Minimized)
            {
                // Only non-minimized states are remembered. AlarmEventHandler writes this value
                // back to the window, so an alarm brings a minimized window back to its last size.
                // Before the first resize the value is Normal, the enum default.
                _liveFormWindowState = _masterWindow.WindowState;
            }
        }

        /// <summary>
        /// ライブ表示切り替え用タイマー
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void tmrAlarmLiveRefreshWait_Tick(object sender, EventArgs e)
        {
            // The timer disables itself first, so each arming from AlarmEventHandler leads to
            // exactly one resize and refresh.
            tmrAlarmLiveRefreshWait.Enabled = false;
            if ((_masterWindow.Live1TabItem != null) && (_masterWindow.Live1TabItem.LiveTabItemContent.displayControl.LiveIP_Assist != null))
            {
                // The layout is resized before the assist is asked to refresh, so the refresh
                // draws into the new area sizes.
                _masterWindow.Live1TabItem.LiveTabItemContent.displayControl.liveMainFormIP_resize();
                _masterWindow.Live1TabItem.LiveTabItemContent.displayControl.LiveIP_Assist.WcfCtl.AreaRefleshNty(true);
            }
        }

        #endregion

        /// <summary>
        /// Sequenceの各BankのCameraﾘｽﾄを取得し格納する
        /// </summary>
        private void SetSeqImageInfoDictionary()
        {

            // Clearing first removes banks left from a previously selected sequence. It also keeps
            // the sequential Add calls below from meeting a duplicate key.
            SeqImageInfoDictionary.Clear();

            // Keys are bank positions starting at 0, in the order of SeqCameraGroupData.
            int count = 0;
            foreach (CameraGroupModel group in _sequenceTreeViewItem.SequenceInfo.SeqCameraGroupData)
            {
                int cnt = 0;
                // The array holds one slot per camera entry of the bank. An empty bank gives an
                // empty array, which is still stored under its key.
                ImageInfo[] imageInfo = new ImageInfo[group.CameraGroupData.Count];

                  foreach (CameraGroupDataModel cameraInfo in group.CameraGroupData)
                  {
                    //BankﾃﾞｰﾀのｶﾒﾗﾘｽﾄをImage情報に設定する
                    imageInfo[cnt].equipmentID = cameraInfo.EquipmentId;
                    imageInfo[cnt].cameraID = cameraInfo.CameraId;
                    imageInfo[cnt].cameraCH = cameraInfo.ChannelId;
                    // 機器名、カメラ名を取得して設定する。
                    imageInfo[cnt].cameraName = cameraInfo.CameraName;
                    // Every image in a sequence uses the same type value, COMMAND_TYPE_LIVE.
                    imageInfo[cnt].type = COMMAND_TYPE_LIVE; // "NW";

                    // Only entries with a nonzero equipment ID are looked up. Entries with ID 0
                    // get an empty name, type 0 and an empty icon type.
                    if (cameraInfo.EquipmentId != 0)
                    {
                      EquipmentModel equipmentModel = null;

                      // ASDBから機器情報抽出
                      EquipmentInfo equipmentInfo = new EquipmentInfo();
                      // A nonzero result from ASDB discards the model, so the image gets an empty
                      // equipment name and type 0.
                      if (ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(cameraInfo.EquipmentId, ref equipmentModel) != 0)
                      {
                        equipmentModel = null;
                      }
                      equipmentInfo.Dispose();

                      imageInfo[cnt].equipmentName = (equipmentModel != null) ? equipmentModel.EquipmentName : "";
                      imageInfo[cnt].equipmentType = (equipmentModel != null) ? equipmentModel.EquipmentType : 0;

                      // The icon type comes from EquipmentManager whether or not the ASDB lookup
                      // succeeded.
                      imageInfo[cnt].iconType = EquipmentManager.Instance.GetInfo(cameraInfo.EquipmentId, "IconType", null);

                    }
                    else
                    {
                      imageInfo[cnt].equipmentName = "";
                      imageInfo[cnt].equipmentType = 0;
                      imageInfo[cnt].iconType = "";
                    }

                    // getTarget is filled only when the camera ID is nonzero and the ASDB lookup
                    // returns 0. Otherwise the slot keeps whatever the array element started with.
                    if (imageInfo[cnt].cameraID != 0)
                    {
                      CameraModel cameraModel = null;
                      if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(imageInfo[cnt].cameraID, ref cameraModel) == 0)
                      {
                        imageInfo[cnt].getTarget = cameraModel.GetTarget;
                      }
                      cameraModel = null;
                    }
                    cnt++;
                }
                // The bank's array is stored whole under its position. The counter advances once
                // per bank, not once per camera.
                SeqImageInfoDictionary.Add(count, imageInfo);
                count++;
            }

        }

        #region ライブモニタの状態ﾁｪﾝｼﾞ処理

        /// <summary>
        /// ライブモニタの状態ﾁｪﾝｼﾞ処理
        /// </summary>
        /// <param name="monitaStateType">ライブモニタの状態判別用</param>
        /// <returns>処理結果(0:正常終了、1:グループ復帰、2:シーケンス復帰)</returns>
        private int ChangeMonitaState(MonitaStateType monitaStateType)
        {
            // Returns 1 when a group was restored, 2 when a sequence was restored, and 0
            // otherwise, including for AlarmState.
            APLog.Print(APLog.TRACE, APLog.DEBUG, "LiveMainForm.ChageMonitaState()");

            // The requested state is stored first. A restored group or sequence then overwrites it
            // through its handler, even when NothingState was requested.
            _monitaStateType = monitaStateType;

            switch (_monitaStateType)
            {
                // NothingState, GroupState and SequenceState share this path: stop the alarm
                // timer, clear this monitor's alarm camera list, switch off all video, then try to
                // restore a selection.
                case MonitaStateType.NothingState:                  // なし
                //　自動シーケンス切換え
                case MonitaStateType.GroupState:
                case MonitaStateType.SequenceState:
                    tmrAlarm.Enabled = false;

                    // Only this monitor's list is cleared. Cameras recorded for other tabs still
                    // count as displayed in CheckPossibleToAdd.
                    alarmCameraIDList[_monitorNo].Clear();

                    //全表示を終了
                    if ((_masterWindow.Live1TabItem != null) && (_masterWindow.Live1TabItem.LiveTabItemContent.displayControl.LiveIP_Assist != null))
                    {
                        // The ALL variant switches off every video area before any selection is
                        // reapplied.
                        _masterWindow.Live1TabItem.LiveTabItemContent.displayControl.LiveIP_Assist.WcfCtl.VideoOffNty(SvVideoOffNtyData.VideoOffType.ALL, 0);
                    }

                    if ((_masterWindow.Live1TabItem != null) && (_masterWindow.Live1TabItem.LiveTabItemContent.displayControl.LiveIP_Assist != null))
                    {
                        // The first group tree item whose GroupSeq equals the tab's current
                        // GroupSeq is reapplied with null args, so no alarm message is passed on.
                        foreach (GroupTreeViewItem itemGroup in _masterWindow.Live1TabItem.LiveTabItemContent.GroupTreeView.Items)
                        {
                            if ((itemGroup != null) && (itemGroup.GroupInfo.GroupSeq == _masterWindow.Live1TabItem.LiveTabItemContent.GroupSeq))
                            {
                                _masterWindow.Live1TabItem.LiveTabItemContent.displayControl.LiveIP_Assist.WcfCtl.AlarmAutoRetNty(1);
                                mnuGroupToolStripMenuItem_Click(itemGroup, null);
                                // Returning here skips the NothingState reset and the closing
                                // image-on notice. In that case the group handler has sent the
                                // image-off notice and selected the group.
                                return 1;
                            }
                        }

                        // Reached only when no group matched. The tab's current SequenceSeq is
                        // looked for in the sequence tree in the same way.
                        foreach (SequenceTreeViewItem itemSequence in _masterWindow.Live1TabItem.LiveTabItemContent.SequenceTreeView.Items)
                        {
                            if ((itemSequence != null) && (itemSequence.SequenceInfo.SequenceSeq == _masterWindow.Live1TabItem.LiveTabItemContent.SequenceSeq))
                            {
                                _masterWindow.Live1TabItem.LiveTabItemContent.displayControl.LiveIP_Assist.WcfCtl.AlarmAutoRetNty(2);
                                mnuSequenceToolStripMenuItem_Click(itemSequence, null);

                                // A resize follows the sequence restart, because the alarm layout
                                // may still be in effect on screen.
                                _masterWindow.Live1TabItem.LiveTabItemContent.displayControl.liveMainFormIP_resize();

                                return 2;
                            }
                        }

                        // 0 tells the assist that nothing was restored. The reset below then runs
                        // for NothingState.
                        _masterWindow.Live1TabItem.LiveTabItemContent.displayControl.LiveIP_Assist.WcfCtl.AlarmAutoRetNty(0);
                    }

                    // Only a plain NothingState request resets the alarm position, layout and
                    // screen count. Group and sequence requests that found nothing to restore
                    // leave them as they are.
                    if (_monitaStateType == MonitaStateType.NothingState)
                    {
                        // ﾄﾞﾗｯｸﾞ状態ﾘｾｯﾄ
                        iaSelectPositon = 0;
                        iaAreaMode = AreaModeType.Single;
                        screenCount = 1;

                        // 表示デモ停止
                        if ((_masterWindow.Live1TabItem != null) && (_masterWindow.Live1TabItem.LiveTabItemContent.displayControl.LiveIP_Assist != null))
                        {
                            // The NORMAL variant is sent after the ALL variant above, once the
                            // view has been set back to a single area.
                            _masterWindow.Live1TabItem.LiveTabItemContent.displayControl.LiveIP_Assist.WcfCtl.VideoOffNty(SvVideoOffNtyData.VideoOffType.NORMAL, 0);
                        }

                        if (_masterWindow.Live1TabItem != null)
                        {
                            // The area mode is written into the tab's shared data before the
                            // resize, because the resize lays the tab out from that value.
                            _masterWindow.Live1TabItem.LiveTabItemContent._commonData._areaMode = iaAreaMode;
                            _masterWindow.Live1TabItem.LiveTabItemContent.displayControl.liveMainFormIP_resize(); // 2013/01/21 警備標準開発V2.0開発　STEP1不具合対応　Add
                        }

                    }

                    if ((_masterWindow.Live1TabItem != null) && (_masterWindow.Live1TabItem.LiveTabItemContent.displayControl.LiveIP_Assist != null))
                    {
                        // Images are switched back on at the end of every non-restoring path of
                        // these three states.
                        _masterWindow.Live1TabItem.LiveTabItemContent.displayControl.LiveIP_Assist.WcfCtl.AreaImageNty(true);
                    }
                    break;

                // The AlarmState path stops any sequence, then chooses the alarm layout from
                // AutoLiveScreenCount, capped by this monitor's limit.
                case MonitaStateType.AlarmState:                    // アラーム

                    //全表示を終了
                    if ((_masterWindow.Live1TabItem != null) && (_masterWindow.Live1TabItem.LiveTabItemContent.displayControl.LiveIP_Assist != null))
                    {
                        // The sequence is stopped so that a sequence step cannot replace the alarm
                        // layout.
                        _masterWindow.Live1TabItem.LiveTabItemContent.displayControl.LiveIP_Assist.WcfCtl.SequenceStateNty(false);
                    }
                    if ((_masterWindow.Live1TabItem != null) && (_masterWindow.Live1TabItem.LiveTabItemContent.displayControl.SequenceTimer != null))
                    {
                        _masterWindow.Live1TabItem.LiveTabItemContent.displayControl.SequenceTimer.IsEnabled = false;
                    }

                    // Area 0 is the first alarm area. The value matches the one AlarmEventHandler
                    // passes to LiveAlarmExecNty for a new alarm.
                    iaSelectPositon = 0;

                    // 2014/06/26 su08以降フェーズ3対応開発(アラーム分割表示) 修正 START
                    // 2015/8/18 フェーズ3.5対応　+障害管理No.HDSM07740　START
                    int alarmScreenCount = _systemSettingModel.AutoLiveScreenCount;
                    int tempScreenCount;

                    if (alarmScreenCount == 103 || alarmScreenCount == 203)
                    {
                        tempScreenCount = 3;
                    }
                    else if (alarmScreenCount >= 100)
                    {
                        tempScreenCount = alarmScreenCount / 100;
                    }
                    else
                    {
                        tempScreenCount = alarmScreenCount;
                    }

                    // When the limit is at or below the count, the limit itself becomes the layout
                    // code. For example, a limit of 4 with setting 9 gives code 4, which is Four.
                    if (_liveMaxScreenNumber <= tempScreenCount)
                    {
                        alarmScreenCount = _liveMaxScreenNumber;
                    }
                    // 分割多表示モードに設定されている場合
                    else
                    {
                        // Below the limit, 103 becomes 301 and 104 becomes 302. Other codes, such
                        // as 601, pass through, so 601 with a limit of 16 selects
                        // Six_Left3Upper1_Right1Lower3.
                        if (alarmScreenCount == 103)
                        {
                            alarmScreenCount = 301;
                        }
                        else if (alarmScreenCount == 104)
                        {
                            alarmScreenCount = 302;
                        }
                    }

                    // Unlike ScreenCntToAreaMode, this switch also accepts plain 2 and 3, which
                    // map to their first layouts.
                    switch (alarmScreenCount)
                    {
                        case 1:
                            iaAreaMode = AreaModeType.Single;
                            break;

                        case 2:
                        case 201:
                            iaAreaMode = AreaModeType.Two_Left1_Right1;
                            break;

                        case 202:
                            iaAreaMode = AreaModeType.Two_Upper1_Lower1;
                            break;

                        case 3:
                        case 301:
                            iaAreaMode = AreaModeType.Three_Left1_RightUpper1Lower1;
                            break;

                        case 302:
                            iaAreaMode = AreaModeType.Three_Upper1_LowerRight1Left1;
                            break;



                        case 303:
                            iaAreaMode = AreaModeType.Three_Left1_RightUpper1Center1;
                            break;

                        case 4:
                            iaAreaMode = AreaModeType.Four;
                            break;

                        case 401:
                            iaAreaMode = AreaModeType.Four_Left3_Right1;
                            break;

                        case 402:
                            iaAreaMode = AreaModeType.Four_Left1_Right3;
                            break;

                        case 403:
                            iaAreaMode = AreaModeType.Four_Upper3_Lower1;
                            break;

                        case 404:
                            iaAreaMode = AreaModeType.Four_Upper1_Lower3;
                            break;

                        case 405:
                            iaAreaMode = AreaModeType.Four_Left1_RightUpper1Center2;
                            break;

                        case 5:
                            iaAreaMode = AreaModeType.Five;
                            break;

                        case 6:
                            iaAreaMode = AreaModeType.Six;
                            break;

                        case 601:
                            iaAreaMode = AreaModeType.Six_Left3Upper1_Right1Lower3;
                            break;

                        case 602:
                            iaAreaMode = AreaModeType.Six_Left1Upper3_Right3Lower1;
                            break;

                        case 603:
                            iaAreaMode = AreaModeType.Six_Left1Center4_Right1;
                            break;

                        case 7:
                            iaAreaMode = AreaModeType.Seven_First;
                            break;

                        case 701:
                            iaAreaMode = AreaModeType.Seven_Three;
                            break;

                        case 9:
                            iaAreaMode = AreaModeType.Nine_First;
                            break;

                        case 999:
                            iaAreaMode = AreaModeType.Nine_Three;
                            break;

                        case 10:
                            iaAreaMode = AreaModeType.Ten_Left8_RightUpper1Lower1;
                            break;

                        case 13:
                            iaAreaMode = AreaModeType.Thirteen_Left9_RightUpper1Center3Lower1;
                            break;

                        case 16:
                            iaAreaMode = AreaModeType.Sixteen_First;
                            break;

                        case 25:
                            iaAreaMode = AreaModeType.Twentyfive_First;
                            break;

                        case 36:
                            iaAreaMode = AreaModeType.Thirtysix_First;
                            break;

                        case 49:
                            iaAreaMode = AreaModeType.Fortynine_First;
                            break;

                        case 64:
                            iaAreaMode = AreaModeType.Sixtyfour_First;
                            break;

                        default:
                            // Any value without a case, such as 203 left uncapped or a limit of 8,
                            // throws. The state is already AlarmState and tmrAlarm is not
                            // re-enabled. From AlarmEventHandler, the exception is caught and
                            // logged there.
                            throw new Exception("ライブ自動切替時同時表示画数が不正です");
                    }
                    // 2014/06/26 su08以降フェーズ3対応開発(アラーム分割表示) 修正 END

                    this.screenCount = tempScreenCount;

                    if (_masterWindow.Live1TabItem != null)
                    {
                        // The chosen layout is pushed into the first live tab and that tab is
                        // resized immediately.
                        _masterWindow.Live1TabItem.LiveTabItemContent._commonData._areaMode = iaAreaMode;
                        _masterWindow.Live1TabItem.LiveTabItemContent.displayControl.liveMainFormIP_resize();
                    }

                    // An AutoRetTime of 0 turns off the automatic return, so only
                    // mnuAlarmModeCancelToolStripMenuItem_Click ends alarm mode.
                    if (_systemSettingModel.AutoRetTime == 0)
                    {
                        tmrAlarm.Enabled = false;
                    }
                    else
                    {
                        tmrAlarm.Enabled = true;
                    }
                    // Entering alarm mode restarts the return countdown from zero.
                    _alarmTimerCount = 0;

                    break;
            }
            // 0 is returned for AlarmState and for the non-restoring path of the other states.
            return 0;

        }
        #endregion

        #region プライベートメソッド
        /// <summary>
        /// 機器情報取得メソッド
        /// 処理概要：機器モデル取得メソッド
        /// </summary>
        /// <param name="equipmentID">機器ID</param>
        /// <returns>機器モデル</returns>
        private EquipmentModel getEquipmentModelInfo(int equipmentID)
        {

            // The equipment query runs only through a permission-approved command object.
            CommandInfo command;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out command);
            // A missing command or any status other than Approved skips the query and returns
            // null.
            if ((command != null) && (command.CommandStatus == CommandStatus.Approved))
            {
                EquipmentModel equipmentModelInfo;
                // The command is cast to IEquipmentInfo. Only a zero result from the call returns
                // the model; any other result returns null.
                if (((IEquipmentInfo)command.Command).GetEquipmentInfo(equipmentID, out equipmentModelInfo) == 0)
                {
                    return equipmentModelInfo;
                }
            }
            return null;
        }

        /// <summary>
        /// ImageAreaの表示モードを同時表示数へ変換する。
        /// </summary>
        /// <param name="areaMode">ImageAreaの表示モード</param>
        /// <returns>同時表示数</returns>
        private int AreaModeToScreenCnt(AreaModeType areaMode)
        {
            // 0 is returned for any mode not listed. It is not a valid count in
            // ScreenCntToAreaMode and maps to Single there.
            int screen_cnt = 0;

            switch (areaMode)
            {
                case AreaModeType.Single:
                    screen_cnt = 1;
                    break;

                case AreaModeType.Two_Left1_Right1:
                    screen_cnt = 201;
                    break;

                case AreaModeType.Two_Upper1_Lower1:
                    screen_cnt = 202;
                    break;

                case AreaModeType.Three_Left1_RightUpper1Lower1:
                    screen_cnt = 301;
                    break;

                case AreaModeType.Three_Upper1_LowerRight1Left1:
                    screen_cnt = 302;
                    break;

                case AreaModeType.Three_Left1_RightUpper1Center1:
                    screen_cnt = 303;
                    break;

                case AreaModeType.Four:
                    screen_cnt = 4;
                    break;

                case AreaModeType.Four_Left3_Right1:
                    screen_cnt = 401;
                    break;

                case AreaModeType.Four_Left1_Right3:
                    screen_cnt = 402;
                    break;

                case AreaModeType.Four_Upper3_Lower1:
                    screen_cnt = 403;
                    break;

                case AreaModeType.Four_Upper1_Lower3:
                    screen_cnt = 404;
                    break;

                case AreaModeType.Four_Left1_RightUpper1Center2:
                    screen_cnt = 405;
                    break;

                case AreaModeType.Five:
                    screen_cnt = 5;
                    break;

                case AreaModeType.Six:
                    screen_cnt = 6;
                    break;

                case AreaModeType.Six_Left3Upper1_Right1Lower3:
                    screen_cnt = 601;
                    break;

                case AreaModeType.Six_Left1Upper3_Right3Lower1:
                    screen_cnt = 602;
                    break;

                case AreaModeType.Six_Left1Center4_Right1:
                    screen_cnt = 603;
                    break;

                case AreaModeType.Seven_First:
                    screen_cnt = 7;
                    break;

                case AreaModeType.Seven_Three:
                    screen_cnt = 701;
                    break;

                case AreaModeType.Nine_First:
                    screen_cnt = 9;
                    break;

                // Nine_Three maps to 999, not to a 9xx code. This matches the 999 case in
                // ScreenCntToAreaMode.
                case AreaModeType.Nine_Three:
                    screen_cnt = 999;
                    break;

                case AreaModeType.Ten_Left8_RightUpper1Lower1:
                    screen_cnt = 10;
                    break;

                case AreaModeType.Thirteen_Left9_RightUpper1Center3Lower1:
                    screen_cnt = 13;
                    break;

                case AreaModeType.Sixteen_First:
                    screen_cnt = 16;
                    break;

                case AreaModeType.Twentyfive_First:
                    screen_cnt = 25;
                    break;

                case AreaModeType.Thirtysix_First:
                    screen_cnt = 36;
                    break;

                case AreaModeType.Fortynine_First:
                    screen_cnt = 49;
                    break;

                case AreaModeType.Sixtyfour_First:
                    screen_cnt = 64;
                    break;
            }

            // The codes match ScreenCntToAreaMode exactly, so SpecifiedAlarmImageDisplayArea can
            // start from the current area mode to get its code.
            return screen_cnt;
        }
        #endregion

        #region アラームイベントハンドル
        /// <summary>
        /// アラームイベント処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">アラームイベント情報</param>
        public void AlarmEventHandler(object sender, AlarmEventArgs e)
        {
            // The whole handler runs inside one try. Any exception, including one from
            // ChangeMonitaState or a null argument, is logged at ERROR and swallowed. Steps done
            // before the failure stay in effect.
            try
            {
                APLog.Print(APLog.TRACE, APLog.DEBUG, "LiveMonitor.AlarmEventHandler()");

                // Reading e.EquipmentId here means null args throw at once, and the catch below
                // logs that.
                APLog.Print(APLog.TRACE, APLog.DEBUG, "LiveMonitor.AlarmEventHandler() EquipmentId=" + e.EquipmentId.ToString("d") + ", CameraId=" + e.CameraId.ToString("d") + ", message=" + e.Message);

                // システム設定情報取得
                SystemSettingModel systemSettingModel = new SystemSettingModel();
                // Settings are read fresh for every alarm. Only AutoLiveSwitchType and
                // AutoLiveScreenCount are copied into the cached model; AutoRetTime and the screen
                // limits stay as read at construction.
                if (ASDBRemoteObjectManager.Instance.ASDB.GetSystemSetting(ref systemSettingModel) != 0)
                {
                    throw new Exception("ライブ専用モニタ起動：設定情報の取得に失敗しました");
                }
                _systemSettingModel.AutoLiveSwitchType = systemSettingModel.AutoLiveSwitchType;
                _systemSettingModel.AutoLiveScreenCount = systemSettingModel.AutoLiveScreenCount;


                // The gates are checked in order: popup requested, four-stream match, alarm-log
                // permission, switch type nonzero, and camera not a network microphone. The first
                // failing gate returns with nothing displayed.
                if (e.Popup != true)
                {
                    APLog.Print(APLog.TRACE, APLog.DEBUG, "LiveMonitor.AlarmEventHandler() 自動ライブ切り替えなし");
                    return;
                }

                if (e.IsFourStreamMatch != true)
                {
                    return;  // ４ストリームのいずれかで一致していない場合は、アラーム表示をおこなわない。
                }

                // 権限チェック
                if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_ALARMLOG) != true)
                {
                    return;  // アラームログ管理の権限を有していないので動作しない。
                }

                // 「0：通常表示」の場合は何もしない
                if (_systemSettingModel.AutoLiveSwitchType == 0)
                {
                    // AutoLiveSwitchType is used again below as the number of leading tab indexes
                    // that may take part in ranking. Tab i is eligible only while i <
                    // AutoLiveSwitchType.
                    return;  // 自動ライブ切替OFF
                }
                if (MicInfoManager.Instance.CheckNetworkMic(e.CameraId) == true)
                {
                    return;  // 集音マイクのカメラID、ならば、ポップアップ表示要求を出さない。
                }

                //2016/12/3 顔認証サーバ対応 ADD START
                if (e.Message.Contains(FMServerDataManager.Instance.FaceSeachAlarmMsg) && e.Message.Contains(","))
                {
                    // For face-search alarms only the text before the first comma is kept, so
                    // "A,B" becomes "A". The change is written back into the event args, so later
                    // lookups and the display use the shortened message.
                    e.Message = e.Message.Split(',')[0];
                }
                //2016/12/3 顔認証サーバ対応 ADD END

                // 各タブのライブを対象とする
                liveTabItem[0] = _masterWindow.Live1TabItem;
                liveTabItem[1] = _masterWindow.Live2TabItem;
                liveTabItem[2] = _masterWindow.Live3TabItem;
                // 2017/5/9 TI11対応 修正 START
                liveTabItem[3] = _masterWindow.Live4TabItem;
                // 2017/5/9 TI11対応 修正 END

                // ウィンドウスタイルを取得しておく
                WindowState fPrevWindowState = _masterWindow.WindowState;

                // 2014/06/26 su08以降フェーズ3対応開発 修正(START)
                int screenCount = _systemSettingModel.AutoLiveScreenCount;
                // The local screenCount hides the field of the same name. The field is not touched
                // here, and the cap below applies to both the code and the plain count.
                int tempScreenCount;
                // 2015/08/18 Phase3.5 設置性向上対応　+ 障害番号(HDSM07740) START
                if (screenCount == 103 || screenCount == 203)
                // 2015/08/18 Phase3.5 設置性向上対応　+ 障害番号(HDSM07740) END
                {

                    // Same reduction as in ChangeMonitaState: 103 and 203 give 3, other values of
                    // 100 or more are divided by 100, and smaller values stay.
                    tempScreenCount = 3;
                }
                else if (screenCount >= 100)
                {
                    tempScreenCount = screenCount / 100;
                }
                else
                {
                    tempScreenCount = screenCount;
                }

                if (_liveMaxScreenNumber <= tempScreenCount)
                {
                    // When capped, the code and the plain count both become the limit. For
                    // example, a limit of 4 with setting 401 gives code 4 and count 4.
                    screenCount = _liveMaxScreenNumber;
                    tempScreenCount = _liveMaxScreenNumber;
                }
                // 分割多表示モードに設定されている場合
                else
                {
                    // Below the limit, 103 becomes 301 and 104 becomes 302, as in
                    // ChangeMonitaState. Both methods therefore arrive at the same layout for the
                    // same setting.
                    if (screenCount == 103)
                    {
                        screenCount = 301;
                    }
                    else if (screenCount == 104)
                    {
                        screenCount = 302;
                    }
                }

                // 2014/06/26 su08以降フェーズ3対応開発 修正(END)

                // 権限チェック
                // カメラID
                // KD-MEP-040-CID-0001:カメラIDのみでのライブ・録画ﾌﾟﾚｲバック権限チェック
                if (CheckUsableEquipmentAndCamera(e.EquipmentId, e.CameraId) == false)
                {
                    // Equipment and camera must both be enabled for the logged-on user. If either
                    // is not, the alarm is dropped after the tab array and the two setting values
                    // have already been refreshed.
                    return;  // カメラなしで設定されているので、なにもしない。
                }

                // Outside alarm mode, the previous state is recorded so a real state change can be
                // detected at the end of the handler.
                if ((_monitaStateType == MonitaStateType.NothingState) || (_monitaStateType == MonitaStateType.GroupState) || (_monitaStateType == MonitaStateType.SequenceState))
                {
                    _prevMonitaState = _monitaStateType;

                    // CheckPossibleToAdd returns true when the camera is already shown, so this
                    // branch runs only for a camera not yet on screen.
                    if (CheckPossibleToAdd(e.CameraId, e.Message) != true)
                    {
                        if ((_masterWindow.Live1TabItem != null) && (_masterWindow.Live1TabItem.LiveTabItemContent.displayControl.LiveIP_Assist != null))
                        {
                            _masterWindow.Live1TabItem.LiveTabItemContent.displayControl.LiveIP_Assist.WcfCtl.AreaImageNty(false);
                        }
                        // Alarm mode is entered when linkage is off, or when this camera and
                        // message have no linked group (group sequence 0). A linked group is
                        // instead shown below by group selection.
                        if (_alarmLinkageFlg == false || AlarmLinkageDataManager.Instance.GetGroupSeq(e.CameraId, e.Message) == 0)
                        {
                            ChangeMonitaState(MonitaStateType.AlarmState);
                            // Reset after ChangeMonitaState, so the new alarm image goes to area
                            // 0.
                            iaSelectPositon = 0;
                        }
                    }
                }

                else
                {
                    // Already in alarm mode, the next area after the last one used is chosen. The
                    // previous state equals the current one here, so no resize follows unless a
                    // linked group changes the state.
                    _prevMonitaState = _monitaStateType;

                    iaSelectPositon = SpecifiedAlarmImageDisplayArea();
                }

                // Tab 0 is the target when no rank below chooses another.
                int firstMonitor = 0;


                // This is checked again after any state change. ChangeMonitaState cleared only
                // this monitor's list, so a camera recorded for another tab still blocks a second
                // display.
                if (CheckPossibleToAdd(e.CameraId, e.Message) != true)
                {
                    // 最初に表示する順序のライブ制限を超えている場合は2番目以降の順位も確認し、可能であれば表示する。
                    bool find0 = true;
                    int displayRank = 0;
                    // The present tab with the lowest nonzero rank is chosen, and ties keep the
                    // lower index. With ranks {0,2,1,0}, tab 2 is chosen.
                    for (int i = 0; i < liveTabItem.Length; i++)
                    {
                        if (liveTabItem[i] != null)
                        {
                            // 2007/11/15  不具合対策（C2007-0950） 判定条件が誤っているので初回表示順位の設定が行われていない状態で判定されている。→ _alarmDispRankArray[i] != 0　に修正
                            if (_alarmDispRankArray[i] != 0)
                            {
                                // A single present tab with a nonzero rank is enough to skip the
                                // first-time numbering below.
                                find0 = false;
                                if ((displayRank == 0) || (displayRank > _alarmDispRankArray[i]))
                                {
                                    displayRank = _alarmDispRankArray[i];
                                    firstMonitor = i;
                                }
                                // アラームの表示イベントが有った時はタイマーを初期化
                                _alarmTimerCount = 0;
                            }
                        }
                    }

                    // When no present tab has a rank yet, eligible tabs are numbered 1, 2, … in
                    // index order and the rest get 0. For example, tabs 0 to 2 present with switch
                    // type 2 give ranks {1,2,0,0}.
                    if (find0 == true)
                    {
                        // 2次発信順にラストに表示されるように変更（自ライブモニタに発信時）
                        // 初回表示順位の番号変更
                        // ※ここには、自ライブモニタのデフォルト順位を計算する。
                        int addCnt = 1;
                        // On first numbering the alarm goes to this monitor's own index, even if
                        // that tab's new rank is 0.
                        firstMonitor = _monitorNo;
                        for (int i = 0; i < liveTabItem.Length; i++)
                        {
                            if ((liveTabItem[i] != null) && (i < _systemSettingModel.AutoLiveSwitchType))
                            {
                                _alarmDispRankArray[i] = addCnt;
                                addCnt++;
                            }
                            else
                            {
                                _alarmDispRankArray[i] = 0;

                            }
                        }

                    }
                    // アラームの表示イベントが有った時はタイマーを初期化
                    _alarmTimerCount = 0;

                    string message = "";

                    // KD-MEP-040-FM-0006 顔動態表示機能
                    int equipmentId = e.EquipmentId;

                    // Face matching applies when the option is licensed, the user has
                    // face-operation permission, and the alarm equipment is a known FM server. The
                    // equipment ID is then replaced with the one registered for the camera, and
                    // that replacement ID is what LiveAlarmExecNty receives.
                    if ((ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FaceMatching)) &&
                        (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_FACEOPERATION)) &&
                        (FMServerDataManager.Instance.CheckFMServerID(e.EquipmentId) == true))
                    {
                        // カメラIDに対応するＦＭサーバIDを取得しておく。
                        equipmentId = FMServerDataManager.Instance.GetEquipmentID(e.CameraId);
                    }

                    bool find5 = false;
                    // A nonzero value names the group linked to this camera and message pair. 0
                    // means no linkage, and the normal path below is taken.
                    int connect_alarm_group_seq = AlarmLinkageDataManager.Instance.GetGroupSeq(e.CameraId, e.Message);

                    if (connect_alarm_group_seq != 0)
                    {
                        // Groupの中から、一致するものを探し
                        if ((liveTabItem[firstMonitor] != null) && (liveTabItem[firstMonitor].LiveTabItemContent != null))
                        {
                            // The linked group is looked for in the chosen tab's group tree.
                            // CheckPossibleToAdd looks in the first live tab's tree instead.
                            for (int ii = 0; ii < liveTabItem[firstMonitor].LiveTabItemContent.GroupTreeView.Items.Count; ii++)
                            {
                                GroupTreeViewItem temp_group = liveTabItem[firstMonitor].LiveTabItemContent.GroupTreeView.Items[ii] as GroupTreeViewItem;

                                if ((temp_group != null) && (temp_group.GroupInfo.GroupSeq == connect_alarm_group_seq))
                                {
                                    APLog.Print(APLog.TRACE, APLog.DEBUG, "LiveMonitor.CheckPossibleToAdd() AlarmLinkage Group [grpSeq = " + connect_alarm_group_seq.ToString() + "]");

                                    // 見つかった場合、そのグループを表示モードにする。
                                    _alarmLinkageFlg = true;        // アラーム用連動フラグオン
                                    // The message is held only long enough to store it in
                                    // AlarmLinkageDataManager. Both fields are reset a few lines
                                    // below.
                                    _alarmLinkageMsgFlg = true;        // アラーム用連動フラグオン
                                    _alarmMsg = e.Message;
                                    // The chosen tab is told a linkage display starts. The group
                                    // is then selected with the alarm args, so the message reaches
                                    // GroupSelect and the state becomes GroupState.
                                    liveTabItem[firstMonitor].LiveTabItemContent.displayControl.LiveIP_Assist.WcfCtl.AlarmLinkageNty(1);
                                    mnuGroupToolStripMenuItem_Click(temp_group, e);


                                    // Storing the message lets CheckPossibleToAdd treat a repeat
                                    // of the same camera and message as already shown.
                                    AlarmLinkageDataManager.Instance.GrpAlarmMsg = _alarmMsg;
                                    // The chosen tab's alarm list is replaced by this single
                                    // camera, so earlier alarm cameras no longer block new alarms
                                    // on that tab.
                                    alarmCameraIDList[firstMonitor].Clear();
                                    alarmCameraIDList[firstMonitor].Add(e.CameraId);


                                    find5 = true;
                                    _alarmLinkageMsgFlg = false;
                                     _alarmMsg = "";
                                    break;
                                }

                            }
                        }
                    }
                    // The normal path runs when there is no linked group, or when the linked group
                    // is not in the chosen tab's tree.
                    if (find5 == false)
                    {
                        APLog.Print(APLog.TRACE, APLog.DEBUG, "LiveMonitor.CheckPossibleToAdd() AlarmLinkage Normal [_alarmLinkageFlg = " + _alarmLinkageFlg.ToString() + "]");


                        // A linked display from an earlier alarm is torn down first: images and
                        // video off, list cleared, shared message cleared, and linkage end
                        // notified.
                        if (_alarmLinkageFlg == true)
                        {
                            // 画像情報を一旦シャットダウン
                            if ((liveTabItem[firstMonitor] != null) && (liveTabItem[firstMonitor].LiveTabItemContent.displayControl.LiveIP_Assist != null))
                            {
                                liveTabItem[firstMonitor].LiveTabItemContent.displayControl.LiveIP_Assist.WcfCtl.AreaImageNty(false);
                                liveTabItem[firstMonitor].LiveTabItemContent.displayControl.LiveIP_Assist.WcfCtl.VideoOffNty(SvVideoOffNtyData.VideoOffType.NORMAL, 0);
                            }
                            alarmCameraIDList[firstMonitor].Clear();
                            AlarmLinkageDataManager.Instance.GrpAlarmMsg = "";
                            if ((liveTabItem[firstMonitor] != null) && (liveTabItem[firstMonitor].LiveTabItemContent.displayControl.LiveIP_Assist != null))
                            {
                                liveTabItem[firstMonitor].LiveTabItemContent.displayControl.LiveIP_Assist.WcfCtl.AlarmLinkageNty(0);
                            }
                        }
                        // The flag is cleared whether or not a teardown happened. Later alarms
                        // therefore use the unlinked duplicate search in CheckPossibleToAdd.
                        _alarmLinkageFlg = false;       // アラーム用連動フラグオフ


                        if (firstMonitor != _monitorNo)
                        {
                            // When the alarm goes to another tab, renumbering for it is turned
                            // off. The own-monitor rule below decides renumbering otherwise.
                            _renumberFlg = false;
                        }

                        message = ((int)ScreenCntToAreaMode(screenCount)).ToString("d") + ",";
                        message += iaSelectPositon.ToString("d") + ",";
                        message += equipmentId.ToString("d") + ",";
                        message += e.CameraId.ToString("d") + ",";
                        message += e.Message;
                        // The camera is appended to the chosen tab's list, and that list is what
                        // CheckPossibleToAdd searches for duplicates.
                        alarmCameraIDList[firstMonitor].Add(e.CameraId);

                        // The list is kept no longer than the plain screen count by dropping its
                        // oldest entry. With count 4 and list [5,7,9,11], adding 13 removes 5.
                        if (tempScreenCount < alarmCameraIDList[firstMonitor].Count)
                        {
                            alarmCameraIDList[firstMonitor].RemoveAt(0);
                        }


                        // 表示情報をライブプレビューに流す
                        // 送信用のデータを作成する
                        if ((liveTabItem[firstMonitor] != null) && (liveTabItem[firstMonitor].LiveTabItemContent.displayControl.LiveIP_Assist != null))
                        {
                            // 表示指定する。
                            liveTabItem[firstMonitor].LiveTabItemContent.displayControl.LiveIP_Assist.WcfCtl.LiveAlarmExecNty((int)ScreenCntToAreaMode(screenCount), iaSelectPositon, equipmentId, e.CameraId, e.Message);
                        }
                        // The area just used is remembered. SpecifiedAlarmImageDisplayArea steps
                        // on from it for the next alarm.
                        _displayedLastAreaNo = iaSelectPositon;

                        // Ranks rotate when the alarm went to this monitor and the next area wraps
                        // back to 0, meaning the layout is full. They also rotate when another tab
                        // was chosen and `_renumberFlg` is set.
                        bool needRenumber = false;
                        if (firstMonitor == _monitorNo)
                        {
                            if (SpecifiedAlarmImageDisplayArea() == 0)
                            {
                                needRenumber = true;
                            }
                        }
                        else if (_renumberFlg == true)
                        {
                            needRenumber = true;
                        }


                        if (needRenumber == true)
                        {
                            // 2次発信順にラストに表示されるように変更（自ライブモニタに発信時）
                            // 初回表示順位の番号変更
                            int addCnt = 1;
                            // Ranks are handed out starting just after the chosen tab and wrapping
                            // around. For example, chosen tab 1 with four eligible tabs visits
                            // 2,3,0,1, giving {3,4,1,2}, so the next alarm goes to tab 2.
                            for (int ii = (firstMonitor + 1); ii < (firstMonitor + 1 + liveTabItem.Length); ii++)
                            {
                                int ix = ii % liveTabItem.Length;
                                if ((liveTabItem[ix] != null) && (ix < _systemSettingModel.AutoLiveSwitchType))
                                {
                                    _alarmDispRankArray[ix] = addCnt;
                                    addCnt++;
                                }
                                else
                                {
                                    _alarmDispRankArray[ix] = 0;
                                }
                            }
                        }
                    }
                }


                // ウィンドウスタイルを戻す
                _masterWindow.WindowState = _liveFormWindowState;

                // 状態が変更された場合のみリサイズを行う
                if (_prevMonitaState != _monitaStateType)
                {
                    // 最小化された状態でアラームを受けた場合は、少し待ってからリサイズを行う
                    if (fPrevWindowState == WindowState.Minimized)
                    {
                        // The window state has just been restored to its last non-minimized value.
                        // When the alarm arrived while minimized, the resize and refresh wait 100
                        // ms in the one-shot timer.
                        tmrAlarmLiveRefreshWait.Interval = 100;
                        tmrAlarmLiveRefreshWait.Enabled = true;
                    }
                    else
                    {
                        // リサイズを行う
                        if ((liveTabItem[firstMonitor] != null) && (liveTabItem[firstMonitor].LiveTabItemContent.displayControl.LiveIP_Assist != null))
                        {
                            // Without minimizing, the chosen tab is refreshed at once. This runs
                            // only when this alarm changed the state.
                            liveTabItem[firstMonitor].LiveTabItemContent.displayControl.LiveIP_Assist.WcfCtl.AreaRefleshNty(true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged only and never rethrown, so the alarm source keeps running
                // after a failed display.
                APLog.Print(APLog.TRACE, APLog.ERROR, "LiveMonitor.AlarmEventHandler() " + ex.Message);
            }
        }
        /// <summary>
        /// 表示を行おうとしているカメラが権限拒否アクセスのカメラでないかチェックする
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="cameraId">カメラID</param>
        /// <returns>False：権限拒否アクセスのカメラ</returns>
        private bool CheckUsableEquipmentAndCamera(int equipmentId, int cameraId)
        {
            // Both checks use the logged-on user's camera partition. The first argument is 0 for
            // the equipment ID and 1 for the camera ID.
            APLog.Print(APLog.TRACE, APLog.DEBUG, "LiveMonitor.CheckUsableEquipmentAndCamera()");

            // 権限チェック
            // KD-MEP-040-CID-0001:カメラIDのみでのライブ・録画ﾌﾟﾚｲバック権限チェック
            if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(0, equipmentId) != true)
            {
                // Failing either check returns false, and the alarm is dropped by
                // AlarmEventHandler.
                return false;  // カメラなしで設定されているので、なにもしない。
            }

            if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, cameraId) != true)
            {
                return false;  // カメラなしで設定されているので、なにもしない。
            }
            // True only when both the equipment and the camera are in the user's enabled set.
            return true;
        }
        #endregion

        #region 表示を行おうとしているカメラがすでに表示しているかどうかをチェックする
        /// <summary>
        /// 表示を行おうとしているカメラがすでに表示しているかどうかをチェックする
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <param name="alarmMessage">アラームメッセージ</param>
        /// <returns>True：既に表示中</returns>
        private bool CheckPossibleToAdd(int cameraId, string alarmMessage)
        {
            // Returns true when the camera already counts as displayed, which makes
            // AlarmEventHandler skip the new display. False means it may be shown.
            APLog.Print(APLog.TRACE, APLog.DEBUG, "LiveMonitor.CheckPossibleToAdd()");

            // Linked and unlinked alarms use different duplicate rules, chosen by whether this
            // camera and message pair has a linked group.
            int connect_alarm_group_seq = AlarmLinkageDataManager.Instance.GetGroupSeq(cameraId, alarmMessage);
            if (connect_alarm_group_seq != 0)
            {
                // アラーム連動グループかどうか、ライブモニタ毎に照合する
                if ((_masterWindow.Live1TabItem != null) && (_masterWindow.Live1TabItem.LiveTabItemContent != null))
                {
                    // The linked group is looked for only in the first live tab's group tree. If
                    // it is not there, the method returns false.
                    foreach (GroupTreeViewItem temp_group in _masterWindow.Live1TabItem.LiveTabItemContent.GroupTreeView.Items)
                    {
                        // グループの場合
                        if ((temp_group != null) && (temp_group.GroupInfo.GroupSeq == connect_alarm_group_seq))
                        {
                            // 見つかった場合、既に表示中のカメラかを調べる
                            for (int index = 0; index < liveTabItem.Length; index++)
                            {
                                // All four tab lists are searched. A match also needs the stored
                                // linked message to equal this alarm's message, so the same camera
                                // with a new message is shown again.
                                foreach (int alarmCameraID in alarmCameraIDList[index])
                                {
                                    if ((alarmCameraID == cameraId) && (AlarmLinkageDataManager.Instance.GrpAlarmMsg == alarmMessage))
                                    {
                                        APLog.Print(APLog.TRACE, APLog.DEBUG, "LiveMonitor.CheckPossibleToAdd() Disp = true");
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // 全てのライブモニタから探し、見つけた場合リターンする。
                if (_alarmLinkageFlg == false)
                {
                    // Unlinked duplicates are searched only while linkage is off. While a linked
                    // group is on screen, an unlinked alarm is never treated as a duplicate.
                    for (int index = 0; index < alarmCameraIDList.Length; index++)
                    {
                        foreach (int alarmCameraID in alarmCameraIDList[index])
                        {
                            // A camera in any tab's list counts as displayed, whatever the
                            // message.
                            if (alarmCameraID == cameraId)
                            {
                                // 連動設定されていない場合は、連動判定しない。
                                APLog.Print(APLog.TRACE, APLog.DEBUG, "LiveMonitor.CheckPossibleToAdd() Disp = true");
                                return true;
                            }
                        }
                    }
                }
            }
            APLog.Print(APLog.TRACE, APLog.DEBUG, "LiveMonitor.CheckPossibleToAdd() Disp = false");
            // Reached when nothing matched, including when every list is empty.
            return false;
        }

        /// <summary>
        /// 表示を行おうとしているカメラがすでに表示しているかどうかをチェックする
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <returns>True：既に表示中</returns>
        private bool CheckPossibleAllToAdd(int cameraId)
        {
            // A linear search of the flat list. An empty list returns false.
            APLog.Print(APLog.TRACE, APLog.DEBUG, "LiveMonitor.CheckPossibleToAdd()");

            foreach (int id in alarmCameraAllIDList)
            {
                if (id == cameraId)
                {
                    return true;
                }
            }

            return false;
        }

        #endregion


        #region アラーム表示するエリア決定処理
        /// <summary>
        /// アラーム表示するエリア決定処理
        /// </summary>
        /// <returns>エリア番号(0～63)</returns>
        private int SpecifiedAlarmImageDisplayArea()
        {
            APLog.Print(APLog.TRACE, APLog.DEBUG, "LiveMonitor.SpecifiedAramImageDisplayArea()");

            // 0 is both the result for the single-area layout and the wrap-around result when no
            // later area exists.
            int retArea = 0;
            // The current mode is turned into its layout code, adjusted by
            // ImageAreaUC.GetScreenCount, and used to fetch the area numbers ScreenComponent holds
            // for that count.
            int getScreenCount = AreaModeToScreenCnt(iaAreaMode);
            // 100 is a sentinel above any area number from 0 to 63, so it stays 100 only when
            // nothing later is found.
            int minPosition = 100;  // 探し出した最小の位置
            // アラーム同時表示数に変更する
            getScreenCount = LiveMonitorIP.FromMain.ImageAreaUC.GetScreenCount(getScreenCount, iaAreaMode);
            int[] areaNoArray = _screenComponent.GetAreaNo(getScreenCount);

            switch (iaAreaMode)
            {
                // フル表示の場合
                case AreaModeType.Single:
                    // A single-area layout always reuses area 0.
                    retArea = 0;
                    break;

                // アラーム表示により、画面分割が変更される場合（2～13）
                case AreaModeType.Two_Left1_Right1:
                case AreaModeType.Two_Upper1_Lower1:
                case AreaModeType.Three_Left1_RightUpper1Lower1:
                case AreaModeType.Three_Upper1_LowerRight1Left1:
                case AreaModeType.Three_Left1_RightUpper1Center1:
                case AreaModeType.Four:
                case AreaModeType.Four_Left3_Right1:
                case AreaModeType.Four_Left1_Right3:
                case AreaModeType.Four_Upper3_Lower1:
                case AreaModeType.Four_Upper1_Lower3:
                case AreaModeType.Four_Left1_RightUpper1Center2:
                case AreaModeType.Five:
                case AreaModeType.Six:
                case AreaModeType.Six_Left3Upper1_Right1Lower3:
                case AreaModeType.Six_Left1Upper3_Right3Lower1:
                case AreaModeType.Six_Left1Center4_Right1:
                case AreaModeType.Seven_First:
                case AreaModeType.Seven_Three:
                case AreaModeType.Nine_First:
                case AreaModeType.Nine_Three:
                case AreaModeType.Ten_Left8_RightUpper1Lower1:
                case AreaModeType.Thirteen_Left9_RightUpper1Center3Lower1:

                    // The smallest area number above the last one used is chosen. With areas
                    // {0,1,8,9}, last 1 gives 8, and last 9 finds nothing and wraps to 0.
                    for (int i = 0; i < areaNoArray.Length; i++)
                    {
                        if (areaNoArray[i] > _displayedLastAreaNo)
                        {
                            minPosition = System.Math.Min(minPosition, areaNoArray[i]);
                        }
                    }
                    if (minPosition != 100)
                    {
                        retArea = minPosition;
                    }

                    break;

                // アラーム表示により、画面分割が変更される場合（16）
                // APEXおよびREドットを考慮する必要があるため、素直に表示位置の前後を特定してそこに表示するようにする。
                // これはプレビュー画面の設計・実装を変更すれば不要となる。
                case AreaModeType.Sixteen_First:
                    // Areas run in rows of four starting at 0, 8, 16 and 24. Inside a row the
                    // number steps by one, the end of a row jumps to the next row start, and 27
                    // wraps to 0. For example, 2 gives 3, 3 gives 8 and 11 gives 16.
                    if (((0 <= _displayedLastAreaNo) && (_displayedLastAreaNo <= 2)) || // 先頭往路
                         ((8 <= _displayedLastAreaNo) && (_displayedLastAreaNo <= 10)) ||
                         ((16 <= _displayedLastAreaNo) && (_displayedLastAreaNo <= 18)) ||
                           ((24 <= _displayedLastAreaNo) && (_displayedLastAreaNo <= 26)))
                    {
                        retArea = _displayedLastAreaNo + 1;
                    }
                    else if (_displayedLastAreaNo == 3) // 3の次は8,11の次は16,...
                    {
                        retArea = 8;
                    }
                    else if (_displayedLastAreaNo == 11)
                    {
                        retArea = 16;
                    }
                    else if (_displayedLastAreaNo == 19)
                    {
                        retArea = 24;
                    }
                    else if (_displayedLastAreaNo == 27)  // 27の次は最終エリアとなるので、先頭に戻す。
                    {
                        retArea = 0;
                    }

                    break;

                // アラーム表示により、画面分割が変更される場合（25）
                // APEXおよびREドットを考慮する必要があるため、素直に表示位置の前後を特定してそこに表示するようにする。
                // これはプレビュー画面の設計・実装を変更すれば不要となる。
                case AreaModeType.Twentyfive_First:
                    // Rows of five start at 0, 8, 16, 24 and 32. For example, 4 gives 8, 12 gives
                    // 16 and 36 wraps to 0.
                    if (((0 <= _displayedLastAreaNo) && (_displayedLastAreaNo <= 3)) || // 先頭往路

                         ((8 <= _displayedLastAreaNo) && (_displayedLastAreaNo <= 11)) ||
                         ((16 <= _displayedLastAreaNo) && (_displayedLastAreaNo <= 19)) ||
                         ((24 <= _displayedLastAreaNo) && (_displayedLastAreaNo <= 27)) ||
                           ((32 <= _displayedLastAreaNo) && (_displayedLastAreaNo <= 35)))
                    {
                        retArea = _displayedLastAreaNo + 1;
                    }
                    else if (_displayedLastAreaNo == 4) // 4の次は8,12の次は16,...
                    {
                        retArea = 8;
                    }
                    else if (_displayedLastAreaNo == 12)
                    {
                        retArea = 16;
                    }
                    else if (_displayedLastAreaNo == 20)
                    {
                        retArea = 24;
                    }
                    else if (_displayedLastAreaNo == 28)
                    {
                        retArea = 32;
                    }
                    else if (_displayedLastAreaNo == 36)  // 36の次は最終エリアとなるので、先頭に戻す。
                    {
                        retArea = 0;
                    }

                    break;


                // APEXおよびREドットを考慮する必要があるため、素直に表示位置の前後を特定してそこに表示するようにする。
                // これはプレビュー画面の設計・実装を変更すれば不要となる。
                case AreaModeType.Thirtysix_First:
                    // Rows of six start at 0, 8, …, 40. For example, 5 gives 8, 37 gives 40 and 45
                    // wraps to 0.
                    if (((0 <= _displayedLastAreaNo) && (_displayedLastAreaNo <= 4)) || // 先頭往路

                         ((8 <= _displayedLastAreaNo) && (_displayedLastAreaNo <= 12)) ||
                         ((16 <= _displayedLastAreaNo) && (_displayedLastAreaNo <= 20)) ||
                         ((24 <= _displayedLastAreaNo) && (_displayedLastAreaNo <= 28)) ||
                         ((32 <= _displayedLastAreaNo) && (_displayedLastAreaNo <= 36)) ||
                          ((40 <= _displayedLastAreaNo) && (_displayedLastAreaNo <= 44)))
                    {
                        retArea = _displayedLastAreaNo + 1;
                    }
                    else if (_displayedLastAreaNo == 5) // 5の次は8,13の次は16,...
                    {
                        retArea = 8;
                    }
                    else if (_displayedLastAreaNo == 13)
                    {
                        retArea = 16;
                    }
                    else if (_displayedLastAreaNo == 21)
                    {
                        retArea = 24;
                    }
                    else if (_displayedLastAreaNo == 29)
                    {
                        retArea = 32;
                    }
                    else if (_displayedLastAreaNo == 37)
                    {
                        retArea = 40;
                    }
                    else if (_displayedLastAreaNo == 45)  // 45の次は最終エリアとなるので、先頭に戻す。
                    {
                        retArea = 0;
                    }

                    break;

                // APEXおよびREドットを考慮する必要があるため、素直に表示位置の前後を特定してそこに表示するようにする。
                // これはプレビュー画面の設計・実装を変更すれば不要となる。
                case AreaModeType.Fortynine_First:
                    // Rows of seven start at 0, 8, …, 48. For example, 6 gives 8, 46 gives 48 and
                    // 54 wraps to 0.
                    if (((0 <= _displayedLastAreaNo) && (_displayedLastAreaNo <= 5)) || // 先頭往路

                         ((8 <= _displayedLastAreaNo) && (_displayedLastAreaNo <= 13)) ||
                         ((16 <= _displayedLastAreaNo) && (_displayedLastAreaNo <= 21)) ||
                         ((24 <= _displayedLastAreaNo) && (_displayedLastAreaNo <= 29)) ||
                         ((32 <= _displayedLastAreaNo) && (_displayedLastAreaNo <= 37)) ||
                         ((40 <= _displayedLastAreaNo) && (_displayedLastAreaNo <= 45)) ||
                         ((48 <= _displayedLastAreaNo) && (_displayedLastAreaNo <= 53)))
                    {
                        retArea = _displayedLastAreaNo + 1;
                    }
                    else if (_displayedLastAreaNo == 6) // 6の次は8,14の次は16,...
                    {
                        retArea = 8;
                    }
                    else if (_displayedLastAreaNo == 14)
                    {
                        retArea = 16;
                    }
                    else if (_displayedLastAreaNo == 22)
                    {
                        retArea = 24;
                    }
                    else if (_displayedLastAreaNo == 30)
                    {
                        retArea = 32;
                    }
                    else if (_displayedLastAreaNo == 38)
                    {
                        retArea = 40;
                    }
                    else if (_displayedLastAreaNo == 46)
                    {
                        retArea = 48;
                    }
                    else if (_displayedLastAreaNo == 54)  // 54の次は最終エリアとなるので、先頭に戻す。
                    {
                        retArea = 0;
                    }

                    break;

                // APEXおよびREドットを考慮する必要があるため、素直に表示位置の前後を特定してそこに表示するようにする。
                // これはプレビュー画面の設計・実装を変更すれば不要となる。
                case AreaModeType.Sixtyfour_First:
                    // The 64-area layout numbers its areas consecutively, so 0 to 62 simply add
                    // one and 63 wraps to 0.
                    if (((0 <= _displayedLastAreaNo) && (_displayedLastAreaNo <= 62)))  // 現在表示位置-1～現在位置+1のエリアを返すようにすれば、順次書き出しということになる。
                    {
                        retArea = _displayedLastAreaNo + 1;
                    }
                    else if (_displayedLastAreaNo == 63) // 最後は先頭に戻る。
                    {
                        retArea = 0;
                    }

                    break;
                // Modes not listed keep the initial 0.
                default:
                    break;
            }
            // A last area outside every listed range in the grid layouts also returns 0, such as 5
            // in the 16-area layout.
            return retArea;

        }
        #endregion
    }
}
