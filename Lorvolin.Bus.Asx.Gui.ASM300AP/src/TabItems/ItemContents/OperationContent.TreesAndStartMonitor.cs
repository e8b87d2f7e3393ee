/*
 * Builds the operations screen's side panels and starts its first monitor playback. The timeline
 * control is set up with visibility, formats, tooltips and event routing, and most of its events
 * go to the shared common and HDD controller objects. The device, group, sequence and download
 * trees are rebuilt from scratch from database and option settings. Start-up playback then uses
 * those rebuilt trees: it finds the stored group or sequence by number with the recursive tree
 * searches and replays it by calling the same handlers a user click would reach. Trees must
 * therefore be filled before either start routine runs.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Threading;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Parts;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.TimeLineControl;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.FW.Account;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents {
    /// <summary>
    /// OperationContent.xaml の相互作用ロジック
    /// </summary>
    public partial class OperationContent : Border, IDisposable {
        #region Initializer

        /// <summary>
        /// タイムラインの初期化処理
        /// </summary>
        private void InitializeTimeLine() {
            // Creates the background data fetcher first; its results come back through
            // TimeLineThread_GetDataEvent, and it formats with the culture stored in the registry
            // settings.
            _tlDataGetThreadManager = new TimeLineDataThreadManager(TimeLineThread_GetDataEvent, RegistryAssistant.Instance.Culture);

            // タイムラインのセットアップボタンの表示制御
            if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.ONVIF_MIC)) {
                // Exactly one of the two settings grids is shown: grid 0 when the ONVIF_MIC option
                // is not licensed, grid 1 when it is.
                this.TimeLine.SetSettingGridVisible(0, true);
                this.TimeLine.SetSettingGridVisible(1, false);
            } else {
                this.TimeLine.SetSettingGridVisible(1, true);
                this.TimeLine.SetSettingGridVisible(0, false);
            }
            // The seek bar is enabled and drawn in white here; the two flags passed to
            // SetSeekBarVisible are kept exactly as the control expects them.
            this.TimeLine.SetSeekBarVisible(false, true);
            this.TimeLine.ControlEnable_SeekBar(true);
            this.TimeLine.SetSeekBarColor(Colors.White);
            // The registry stores the date format as an enum, so it is cast to the int the control
            // takes; the time notation passes through unchanged.
            this.TimeLine.DateFormat = (int)RegistryAssistant.Instance.DateFormat;
            this.TimeLine.TimeFormat = RegistryAssistant.Instance.TimeNotation;
            // Takes the minimum drawn size of a recording event from the constants table, so very
            // short recordings stay visible on the bar.
            this.TimeLine.RecordingEventMinimumSize = ConstantManager.Instance.GetAsInt("RecEventMinimumSize");
            // 各ボタンのツールチップ言語の設定を行います。
            this.TimeLine.SetToolTipText_Play(Properties.Resources.TAB_OPE_0004_0007);
            this.TimeLine.SetToolTipText_RevPlay(Properties.Resources.TAB_OPE_0004_0005);
            this.TimeLine.SetToolTipText_HighPlay(Properties.Resources.TAB_OPE_0004_0009);
            this.TimeLine.SetToolTipText_RevHigh(Properties.Resources.TAB_OPE_0004_0003);

            this.TimeLine.SetToolTipText_Skip(Properties.Resources.TAB_OPE_0004_0011);
            this.TimeLine.SetToolTipText_RevSkip(Properties.Resources.TAB_OPE_0004_0001);
            this.TimeLine.SetToolTipText_NextFrame(Properties.Resources.TAB_OPE_0004_0010);
            this.TimeLine.SetToolTipText_PrevFrame(Properties.Resources.TAB_OPE_0004_0004);
            this.TimeLine.SetToolTipText_TemporaryStop(Properties.Resources.TAB_OPE_0004_0006);
            this.TimeLine.SetToolTipText_Stop(Properties.Resources.TAB_OPE_0004_0008);
            this.TimeLine.SetToolTipText_PrevJump(Properties.Resources.TAB_OPE_0004_0002);
            this.TimeLine.SetToolTipText_Jump(Properties.Resources.TAB_OPE_0004_0012);

            this.TimeLine.SetToolTipText_SetupA(Properties.Resources.TAB_OPE_0003_0008);
            this.TimeLine.SetToolTipText_SetupB(Properties.Resources.TAB_OPE_0004_0016);
            this.TimeLine.SetToolTipText_RecStart(Properties.Resources.OPERATION_CONTENT_RECSTART);
            this.TimeLine.SetToolTipText_RecStop(Properties.Resources.OPERATION_CONTENT_RECSTOP);

            // Each call adds new subscriptions, so running this method twice would fire every
            // handler twice. _commonControl and _hddControl must already exist, because their
            // methods are bound here.
            this.TimeLine.ControlRecStart += new TimeLineControlEventHandler(_commonControl.picRecordingStart_MouseClick);
            this.TimeLine.ControlRecStop += new TimeLineControlEventHandler(_commonControl.picRecordingStop_MouseClick);
            // Setup A opens this class's microphone setup, while setup B and the other timeline
            // events are handled by the HDD controller.
            this.TimeLine.ControlSetupA += new TimeLineControlEventHandler(this.MicSetupButton_Click);
            this.TimeLine.ControlSetupB += new TimeLineControlEventHandler(_hddControl.TimeLinePanel_SetupB_Click);
            this.TimeLine.ControlGoToUnknownRecEvent += new TimeLineControlEventHandler(_hddControl.TimeLinePanel_GoToUnknownRecEvent);
            this.TimeLine.ControlDateChange += new TimeLineControlEventHandler(_hddControl.TimeLinePanel_DateChange_Event);
            this.TimeLine.ControlSelectedCameraChange += new TimeLineControlEventHandler(_hddControl.TimeLinePanel_SelectedCameraChange_Event);
            this.TimeLine.ControlOutputLog += new OutputLogEventHandler(_hddControl.TimeLinePanel_WriteLog_Event);

        }

        /// <summary>
        /// HSBCセンター用：初期起動時のモニタ再生
        /// </summary>
        private void DALTAZAStartMonitor()
        {
            // Both numbers stay 0 unless a Live case below fills them, and 0 means nothing is
            // auto-started in the Live branch further down.
            int CreateGrpSeq = 0;
            int CreateSequenceSeq = 0;

            /////////////////////////////////////////
            ///ここから初期値を設定する
            ///////////////////////////////////////
            switch (_tabGrpId)
            {
                case 1: // LIVE
                    CreateGrpSeq = RegistryAssistant.Instance.Live1Data.HsLiveGroupNumber;  //グループシーケンス番号取得
                    CreateSequenceSeq = RegistryAssistant.Instance.Live1Data.HsLiveSequenceNumber;  //シーケンス番号取得
                    break;
                case 2: // Live１
                    CreateGrpSeq = RegistryAssistant.Instance.Live2Data.HsLiveGroupNumber;  //グループシーケンス番号取得
                    CreateSequenceSeq = RegistryAssistant.Instance.Live2Data.HsLiveSequenceNumber;  //シーケンス番号取得
                    break;
                case 3: // Live２
                    CreateGrpSeq = RegistryAssistant.Instance.Live3Data.HsLiveGroupNumber;  //グループシーケンス番号取得
                    CreateSequenceSeq = RegistryAssistant.Instance.Live3Data.HsLiveSequenceNumber;  //シーケンス番号取得
                    break;
                case 4: // Live３
                    CreateGrpSeq = RegistryAssistant.Instance.Live4Data.HsLiveGroupNumber;  //グループシーケンス番号取得
                    CreateSequenceSeq = RegistryAssistant.Instance.Live4Data.HsLiveSequenceNumber;  //シーケンス番号取得
                    break;
                // The Monitor case restores the whole previous playback state instead of a group
                // or sequence number, so it leaves both numbers at 0.
                case (int)OperationContentData.ModuleType.Operation: // Monitor
                    MasterWindow masterWindow = (MasterWindow)System.Windows.Application.Current.MainWindow;
                    // The playback data comes from the Operation tab content held by the main
                    // window, not necessarily from this instance.
                    OperationContentData commonData = masterWindow.OpeItem.OperationTabItemContent._commonData;

                    //フルスクリーンのチェック（1：ON/0：OFF）
                    if (RegistryAssistant.Instance.OpeData.HsOpeFullScreenState) {
                        // This only switches full screen on; a stored OFF leaves the current
                        // window mode as it is.
                        masterWindow.IsFullscreenMode = RegistryAssistant.Instance.OpeData.HsOpeFullScreenState;
                    }

                    //プレイ状態のチェック（1：一時停止/2：プレイ/3：再生中 ※1.はありえないが）
                    if (RegistryAssistant.Instance.OpeData.HsOpePlayState == (int)OperationContentData.PlayStatus.Play) {
                        //モニタ再生開始（シーケンス名を表示、再生中）
                        commonData._startMonitorStatus = (int)OperationContentData.PlayMethod.Sequence;
                        // Sequence playback needs the play method and the sequence number to be
                        // set on the shared data before StartMonitorSequence reads them.
                        commonData._startSequenceSeq = RegistryAssistant.Instance.OpeData.HsOpeSequenceNumber;
                        StartMonitorSequence();
                    }else {
                        //常時録画映像の再生
                        if (StartMonitorCameraHsMode()) {
                            // The go-to-date step runs only when camera playback started
                            // successfully; a stored state other than Pause or Jump leaves the
                            // camera simply playing.
                            if (RegistryAssistant.Instance.OpeData.HsOpePlayState == (int)OperationContentData.PlayStatus.Pause) {
                                StartGotoDateHsMode(false); //一時停止中
                            } else if (RegistryAssistant.Instance.OpeData.HsOpePlayState == (int)OperationContentData.PlayStatus.Jump) {
                                StartGotoDateHsMode(true);  //2019/2/21システムによる停止済み
                            }
                        }
                    }

                    // Reads the selected area's equipment and camera IDs, so _selectArea must be a
                    // valid index into _areaInfo once playback has been started.
                    masterWindow.OpeItem.OperationTabItemContent.RecorderAndCamNameTextBlock.Text = DisplayControl.GetEquipmentName(commonData._areaInfo[commonData._selectArea].imageInfo.equipmentID) + " " + DisplayControl.GetCameraName(commonData._areaInfo[commonData._selectArea].imageInfo.cameraID);
                    break;
            }
            // The group number wins over the sequence number: with group 5 and sequence 3 stored,
            // only group 5 is replayed. The sequence is used only when the group number is 0 or
            // negative.
            if (_tabGrpId == (int)OperationContentData.ModuleType.Live || _tabGrpId == (int)OperationContentData.ModuleType.Live1
                || _tabGrpId == (int)OperationContentData.ModuleType.Live2 || _tabGrpId == (int)OperationContentData.ModuleType.Live3) {
                //前回動作したグループを自動実行
                if (CreateGrpSeq > 0) {
                    Parts.GroupTreeViewItem targetGrp = GetGroupTreeViewItem(this.GroupTreeView.Items, CreateGrpSeq);
                    if (targetGrp != null) {
                        // The click handler is called directly with null event args, so it must
                        // work without a mouse event.
                        GroupListBoxItem_PreviewMouseLeftButtonDown(targetGrp, null);
                    }
                } else if (CreateSequenceSeq > 0) {
                    Parts.SequenceTreeViewItem targetSequence = GetSequenceTreeViewItem(this.SequenceTreeView.Items, CreateSequenceSeq);
                    if (targetSequence != null) {
                        SequenceListBoxItem_PreviewMouseLeftButtonDown(targetSequence, null);
                    }
                }
            }
        }

        /// <summary>
        /// 開始モニタ設定
        /// </summary>
        private void SetStartMonitor() {

            // These locals are captured by the deferred lambda below and filled in only when it
            // runs.
            int startMonitorGrpId = 0;
            int startMonitorSequenceId = 0;
            int startMonitorStatus = 0;
            // IsFocusable = true：false入れ替わるまでの一瞬の間にスクロールされてしまうため、表示処理後に実行する
            this.Dispatcher.BeginInvoke(
                new Action(() => {
                    //グループ＆シーケンスの登録情報を取得する。
                    // ユーザグループ＆シーケンステーブルの値で画面のリストビューを再編集
                    // ユーザーテーブルの値を取得
                    UserDataModel userData = null;
                    // Both the per-user settings and the LIVE monitor table are read fresh on
                    // every call, inside the deferred action.
                    ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref userData);
                    // LIVE監視モニタ情報テーブルを取得
                    LiveMonitorSettingModel liveMonitorData = new LiveMonitorSettingModel();
                    ASDBRemoteObjectManager.Instance.ASDB.GetLiveMonitorInfo(ref liveMonitorData);

                    int tabIndex = _tabGrpId;
                    // On this lineup every tab uses the Live start settings, whatever its real tab
                    // ID is.
                    if (ConstantManager.Lineup == Lineup.ASMBIZHDR200CJ) {
                        //ASM-EHDR200CJの場合はliveタブ固定
                        tabIndex = (int)OperationContentData.ModuleType.Live;
                    }


                    // Each Live tab has its own start group and sequence, but all Live tabs share
                    // one StartMonitorStatus; only the Operation tab takes all three values from
                    // the user record.
                    switch (tabIndex) {
                        case (int)OperationContentData.ModuleType.Live:
                            startMonitorGrpId = liveMonitorData.StartGroupSeq;
                            startMonitorSequenceId = liveMonitorData.StartSequenceSeq;
                            startMonitorStatus = liveMonitorData.StartMonitorStatus;
                            break;
                        case (int)OperationContentData.ModuleType.Live1:
                            startMonitorGrpId = liveMonitorData.StartGroupSeq1;
                            startMonitorSequenceId = liveMonitorData.StartSequenceSeq1;
                            startMonitorStatus = liveMonitorData.StartMonitorStatus;
                            break;
                        case (int)OperationContentData.ModuleType.Live2:
                            startMonitorGrpId = liveMonitorData.StartGroupSeq2;
                            startMonitorSequenceId = liveMonitorData.StartSequenceSeq2;
                            startMonitorStatus = liveMonitorData.StartMonitorStatus;
                            break;
                        case (int)OperationContentData.ModuleType.Live3:
                            startMonitorGrpId = liveMonitorData.StartGroupSeq3;
                            startMonitorSequenceId = liveMonitorData.StartSequenceSeq3;
                            startMonitorStatus = liveMonitorData.StartMonitorStatus;
                            break;
                        case (int)OperationContentData.ModuleType.Operation:
                            startMonitorGrpId = userData.StartMonitorGroup;
                            startMonitorSequenceId = userData.StartMonitorSequence;
                            startMonitorStatus = userData.StartMonitorStatus;
                            break;
                    }


                    // A group start is used whenever the status says Group. If the group number is
                    // not found in the tree, nothing plays.
                    if (startMonitorStatus == (int)OperationContentData.PlayMethod.Group) {

                        Parts.GroupTreeViewItem targetGrp = GetGroupTreeViewItem(this.GroupTreeView.Items, startMonitorGrpId);
                        if (targetGrp != null) {
                            GroupListBoxItem_PreviewMouseLeftButtonDown(targetGrp, null);
                        }

                    } else if (_tabSelected || (_tabGrpId != (int)OperationContentData.ModuleType.Operation
                        && userData.StartMonitorStatus == ((int)OperationContentData.PlayMethod.Sequence)) // UNITY_M対応 Operation以外のタブ（Livペイン/マルチLive1未満）且つスタートアップで保存されたステータスがシーケンスの場合のみ
                    ) {

                        // The ItemCollection overload is picked here, so folders are recognised by
                        // a null SequenceInfo.
                        Parts.SequenceTreeViewItem targetSequence = GetSequenceTreeViewItem(this.SequenceTreeView.Items, startMonitorSequenceId);
                        if (targetSequence != null) {
                            SequenceListBoxItem_PreviewMouseLeftButtonDown(targetSequence, null);
                        }
                    }
                }),
            new object[] { });
        }

        /// <summary>
        /// 指定グループシーケンスのエレメントを取得します。
        /// </summary>
        /// <param name="groups">検索対象のツリーＩＤコレクション</param>
        /// <param name="groupSeq">探したいグループのシーケンス番号</param>
        /// <returns>グループのツリービューアイテム</returns>
        public Parts.GroupTreeViewItem GetGroupTreeViewItem(System.Windows.Controls.ItemCollection groups, int groupSeq) {

            // Searches depth first and stops at the first match, so if two groups share a number,
            // the one met first in tree order wins. It returns null when nothing matches or the
            // collection is empty.
            Parts.GroupTreeViewItem targetGroup = null;

            // foreach casts every entry, so every item at every level must be a GroupTreeViewItem
            // or the cast throws.
            foreach (Parts.GroupTreeViewItem groupTreeViewItem in groups) {
                // グループの場合はこの階層で探す
                if (groupTreeViewItem.GroupInfo == null) {
                    // 配下に探しに行く
                    targetGroup = GetGroupTreeViewItem(groupTreeViewItem.Items, groupSeq);
                    // 配下で見つかったらループを抜けて戻る
                    if (targetGroup != null) {
                        // A folder that does not contain the group gives null, and the loop simply
                        // moves on to its siblings.
                        break;
                    }
                } else {
                    // 一致していたら戻る
                    if (groupSeq == groupTreeViewItem.GroupInfo.GroupSeq) {
                        targetGroup = groupTreeViewItem;
                        break;
                    }
                }
            }

            return targetGroup;
        }

        /// <summary>
        /// 指定シーケンスのエレメントを取得します。
        /// </summary>
        /// <param name="sequences">検索対象のツリーＩＤコレクション</param>
        /// <param name="sequenceSeq">探したいシーケンスの番号</param>
        /// <returns>グループのツリービューアイテム</returns>
        private Parts.SequenceTreeViewItem GetSequenceTreeViewItem(System.Windows.Controls.ItemCollection sequences, int sequenceSeq) {

            // Works like GetGroupTreeViewItem: an entry with no SequenceInfo is a folder and is
            // searched recursively, and the first match in tree order is returned. Null means not
            // found.
            Parts.SequenceTreeViewItem targetSequence = null;

            foreach (Parts.SequenceTreeViewItem sequenceTreeViewItem in sequences) {
                // シーケンスのグループの場合はこの階層で探す
                if (sequenceTreeViewItem.SequenceInfo == null) {
                    // 配下に探しに行く
                    targetSequence = GetSequenceTreeViewItem(sequenceTreeViewItem.Items, sequenceSeq);
                    // 配下で見つかったらループを抜けて戻る
                    if (targetSequence != null) {
                        break;
                    }
                } else {
                    // 一致していたら戻る
                    if (sequenceSeq == sequenceTreeViewItem.SequenceInfo.SequenceSeq) {
                        targetSequence = sequenceTreeViewItem;
                        break;
                    }
                }
            }

            return targetSequence;
        }

        /// <summary>
        /// 各エキスパンダーのタグにタブIDを設定します。
        /// </summary>
        /// <param name="tabID">タブID</param>
        private void SetExpanderGroupName(int tabID) {
            // All nine expanders get the same tab ID string, so any handler that reads a Tag can
            // tell which tab the expander belongs to.
            this.DeviceTreeExpander.Tag = tabID.ToString();
            this.GroupTreeExpander.Tag = tabID.ToString();
            this.SequenceTreeExpander.Tag = tabID.ToString();
            this.QuickPlayExpanader.Tag = tabID.ToString();
            this.SearchExpander.Tag = tabID.ToString();
            this.DownloadExpander.Tag = tabID.ToString();
            this.AlarmLogExpander.Tag = tabID.ToString();
            this.HardwareErrorExpander.Tag = tabID.ToString();
            this.NetworkErrorExpander.Tag = tabID.ToString();
        }

        /// <summary>
        /// 機器ツリーの表示
        /// </summary>
        private void SetDeviceTree() {

            // The tree is cleared and built again on each call, and the binding list passed out
            // below is replaced with it.
            this.DeviceTreeView.Items.Clear();
            // カメラタイプ一覧を作成
            List<DBEquipmentType> displayTypes = new List<DBEquipmentType>();
            // Cameras, recorders and microphones are always listed; speakers are listed only when
            // the speaker option is licensed.
            displayTypes.Add(DBEquipmentType.Camera);
            displayTypes.Add(DBEquipmentType.Recorder);
            displayTypes.Add(DBEquipmentType.Microphone);
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Speaker)) {
                displayTypes.Add(DBEquipmentType.Speaker);
            }

            //コントロールファイルの指定を行うかどうか
            bool isControl = true;
            //もし階層ツリー非表示フラグが立っていたら（だけど表示するモードでパラサーチを起動したとき…自動ダウンロード専用PCで別ソフトをパラサーチで起動したような場合…がある）
            if (!RegistryAssistant.Instance.IsHierarchyTree || 1 == ConstantManager.Instance.GetAsInt("HSMode") /* HSモードの場合は常に無し */) {
                //コントロールファイルの指定は行わない
                isControl = false;
                // Hierarchy (control file) display is off when the registry flag is off or HSMode
                // equals 1. The title text changes to match, so these two always agree.
                this.DeviceTreeViewTitle.Text = Properties.Resources.TAB_OPE_0002_0001;
            } else {
                //コントロールファイルの指定を行う
                this.DeviceTreeViewTitle.Text = Properties.Resources.TAB_OPE_0002_0001_0001;
            }

            // Equipment rows use the small font, and top-level headings get the middle font in the
            // loop that follows.
            double equipmentFontSize = ResourceAssistant.GetSmallFontSize();
            double titleFontSize = ResourceAssistant.GetMiddleFontSize();


            // ツリービューにデータを配置
            TreeViewItemAssistant.SetDeviceTreeViewItems(this.DeviceTreeView.Items, out _bindingSouceDeviceList, displayTypes, isControl, equipmentFontSize, null, null, null, null);

            // ツリーの表示設定
            foreach (TreeViewItem groupTreeViewItem in this.DeviceTreeView.Items) {
                // タイトル部分
                groupTreeViewItem.FontSize = titleFontSize;
            }
        }

        /// <summary>
        /// グループツリーの表示
        /// </summary>
        private void SetGroupTree() {

            // The limit chosen below caps how many monitors a group in this tree can use.
            this.GroupTreeView.Items.Clear();

            MaxMonitorSettingModel maxMonitor = new MaxMonitorSettingModel();
            UserDataModel userData = null;

            // Admins always use the system-wide maximum from the database. Other users get their
            // own limit only when the UserMaxMonitor option is licensed, and fall back to the
            // system value otherwise.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref userData);

            // 管理者は全部アクセス可能
            if (userData.AdminFlag == (int)AdminType.Admin) {
                ASDBRemoteObjectManager.Instance.ASDB.GetMaxMonitorSetting(ref maxMonitor);
            } // 管理者以外の場合、ユーザ情報にマックスモニターが設定されている場合
            else if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.UserMaxMonitor)) {
                // This replaces the new instance made above with the user's object, so later reads
                // use the user's values.
                maxMonitor = userData.MaxMonitorInfo;
            } else {
                ASDBRemoteObjectManager.Instance.ASDB.GetMaxMonitorSetting(ref maxMonitor);
            }

            // The Operation limit is the default; each Live tab overrides it with its own field.
            // For example, on the Live2 tab Live2MonitorMax is passed on.
            int maxMonitorSetting = maxMonitor.OpeMonitorMax;
            switch (_tabGrpId) {
                case (int)OperationContentData.ModuleType.Live:
                    maxMonitorSetting = maxMonitor.LiveMonitorMax;
                    break;
                case (int)OperationContentData.ModuleType.Live1:
                    maxMonitorSetting = maxMonitor.Live1MonitorMax;
                    break;
                case (int)OperationContentData.ModuleType.Live2:
                    maxMonitorSetting = maxMonitor.Live2MonitorMax;
                    break;
                case (int)OperationContentData.ModuleType.Live3:
                    maxMonitorSetting = maxMonitor.Live3MonitorMax;
                    break;
                case (int)OperationContentData.ModuleType.Operation:
                    break;
            }

            double equipmentFontSize = ResourceAssistant.GetSmallFontSize();
            double titleFontSize = ResourceAssistant.GetMiddleFontSize();

            // ツリービューにデータを配置
            TreeViewItemAssistant.SetGroupTreeViewItems(this.GroupTreeView.Items, out _bindingSouceGroupList, maxMonitorSetting, equipmentFontSize, this.GroupListBoxItem_PreviewMouseLeftButtonDown, false);

            // ツリーの表示設定
            foreach (TreeViewItem groupTreeViewItem in this.GroupTreeView.Items) {
                // タイトル部分
                groupTreeViewItem.FontSize = titleFontSize;
            }
        }

        /// <summary>
        /// シーケンスのツリーの表示
        /// </summary>
        private void SetSequenceTree() {

            // Same limit logic as SetGroupTree. Keep the two in step if the rules for choosing the
            // limit change.
            this.SequenceTreeView.Items.Clear();

            MaxMonitorSettingModel maxMonitor = new MaxMonitorSettingModel();
            UserDataModel userData = null;

            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref userData);
            // 管理者は全部アクセス可能
            if (userData.AdminFlag == (int)AdminType.Admin) {
                ASDBRemoteObjectManager.Instance.ASDB.GetMaxMonitorSetting(ref maxMonitor);
            } // 管理者以外の場合、ユーザ情報にマックスモニターが設定されている場合
            else if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.UserMaxMonitor)) {
                maxMonitor = userData.MaxMonitorInfo;
            } else {
                ASDBRemoteObjectManager.Instance.ASDB.GetMaxMonitorSetting(ref maxMonitor);
            }

            int maxMonitorSetting = maxMonitor.OpeMonitorMax;
            switch (_tabGrpId) {
                case (int)OperationContentData.ModuleType.Live:
                    maxMonitorSetting = maxMonitor.LiveMonitorMax;
                    break;
                case (int)OperationContentData.ModuleType.Live1:
                    maxMonitorSetting = maxMonitor.Live1MonitorMax;
                    break;
                case (int)OperationContentData.ModuleType.Live2:
                    maxMonitorSetting = maxMonitor.Live2MonitorMax;
                    break;
                case (int)OperationContentData.ModuleType.Live3:
                    maxMonitorSetting = maxMonitor.Live3MonitorMax;
                    break;
                case (int)OperationContentData.ModuleType.Operation:
                    break;
            }

            double equipmentFontSize = ResourceAssistant.GetSmallFontSize();
            double titleFontSize = ResourceAssistant.GetMiddleFontSize();

            // ツリービューにデータを配置
            TreeViewItemAssistant.SetSequenceTreeViewItems(this.SequenceTreeView.Items, out _bindingSouceSequenceList, maxMonitorSetting, equipmentFontSize, this.SequenceListBoxItem_PreviewMouseLeftButtonDown, false, TreeViewItemAssistant.BehaviorModes.Operation);

            // ツリーの表示設定
            foreach (TreeViewItem sequenceTreeViewItem in this.SequenceTreeView.Items) {
                // タイトル部分
                sequenceTreeViewItem.FontSize = titleFontSize;
                // Unlike the group tree, the sequence headings are also drawn in bold.
                sequenceTreeViewItem.FontWeight = FontWeights.Bold;
            }
        }

        /// <summary>
        /// クイックプレイで選択したシーケンスの番号を取得する
        /// </summary>
        /// <param name="items">シーケンスリストビューのイベントアイテム</param>
        /// <param name="seqID">クイックプレイで選択したシーケンスの番号</param>
        /// <returns>シーケンスリストビューのイベントアイテム</returns>
        private Parts.SequenceTreeViewItem GetSequenceTreeViewItem(ItemsControl items, int seqID) {

            // Unlike the ItemCollection overload, this one treats any node with children as a
            // folder. It returns the first leaf whose SequenceSeq equals seqID, or null.
            Parts.SequenceTreeViewItem retItem = null;

            // 若番からの比較
            foreach (Parts.SequenceTreeViewItem item in items.Items) {
                // グループの場合はグループを開く
                if (item.Items.Count > 0) {
                    // 次の階層へ
                    retItem = this.GetSequenceTreeViewItem(item, seqID);
                    // A folder that does not contain the sequence gives null, and the search moves
                    // on to the next sibling.
                    if (retItem != null) {
                        return retItem;
                    }
                } else {
                    // 指定のシーケンスの場合は戻る
                    if (item.SequenceInfo.SequenceSeq == seqID) {
                        return item;
                    }
                }
            }

            return retItem;
        }

        /// <summary>
        /// ダウンロード用ツリーの作成
        /// </summary>
        private void SetDownloadTree() {
            // Only cameras are offered for download, and the same hierarchy and HSMode rule as the
            // device tree decides isControl.
            this.DownloadTreeView.Items.Clear();
            List<DBEquipmentType> displayTypes = new List<DBEquipmentType>();
            displayTypes.Add(DBEquipmentType.Camera);

            // コントロールファイルの指定を行うかどうか
            bool isControl = true;
            // HSモードは未使用時のみ設定
            if (!RegistryAssistant.Instance.IsHierarchyTree || 1 == ConstantManager.Instance.GetAsInt("HSMode") /* HSモードの場合は常に無し */) {
                isControl = false;
            }
            double equipmentFontSize = ResourceAssistant.GetSmallFontSize();
            double titleFontSize = ResourceAssistant.GetMiddleFontSize();
            // ツリービューにデータを配置
            CheckTreeViewItemAssistant.SetDeviceTreeViewItems(this.DownloadTreeView.Items, out _bindingDownloadSouceList, displayTypes, isControl, equipmentFontSize, new RoutedEventHandler(this.DownloadTreeViewItem_CheckChanged), null, false);
            // ツリーの表示設定
            foreach (TreeViewItem sequenceTreeViewItem in this.DownloadTreeView.Items) {
                // タイトル部分
                sequenceTreeViewItem.FontSize = titleFontSize;
                sequenceTreeViewItem.FontWeight = FontWeights.Bold;
            }
            // ボタン非活性化
            this.DownloadBtn.IsEnabled = false;
            // After each rebuild the download button and the file-name option both start disabled.
            this.DLFileNameChangeCheckBox.IsEnabled = false;
        }

        /// <summary>
        /// 機器ツリーのチェック状態設定
        /// </summary>
        /// <param name="items">ツリービューアイテム</param>
        /// <param name="cameraID">カメラＩＤ</param>
        private void SetTreeViewCheckState(List<CheckTreeViewItemViewModel> items, int cameraID) {
            // Only leaf nodes are changed. Every leaf whose CameraID equals cameraID is checked
            // and every other leaf is unchecked, so leaves left over from an earlier selection are
            // cleared too.
            foreach (CheckTreeViewItemViewModel item in items) {
                // Nodes with children are not set here; the method only goes down into them.
                if (item.Children.Count > 0) {
                    // 親要素を検出
                    SetTreeViewCheckState(item.Children, cameraID);
                } else {
                    // 指定カメラIDのノードをチェック状態にする
                    if (item.CameraID == cameraID) {
                        item.IsChecked = true;
                    } else {
                        item.IsChecked = false;
                    }
                }
            }
        }
        #endregion

        #region Private Method

        /// <summary>
        /// LiveIPプロセスのウィンドウを非表示にして退避先のウィンドウへ付け替えるメソッド
        /// </summary>
        private async void EscapeProcess(System.IntPtr escapeHandle)
        {
            // Runs the loop on a thread-pool thread. Because the method is async void, the caller
            // continues at once and cannot await the loop or catch its exceptions.
            await System.Threading.Tasks.Task.Run(()=> {
                // Each LiveIP window is hidden before it is moved to escapeHandle, so it does not
                // show while it is being moved to its new parent.
                foreach (System.Diagnostics.Process p in this._liveIP_Assist.LiveIP) {
                    // 一旦非表示
                    this._liveIP_Assist.HideChildProcess(p.MainWindowHandle);
                    // 別のプロセスへアタッチ
                    this._liveIP_Assist.SetChildProcess(p.MainWindowHandle, escapeHandle);
                }
            });
        }

        /// <summary>
        /// 操作ログ出力そのボタン番
        /// </summary>
        /// <param name="logMasseg">表示メッセージ</param>
        /// <param name="equipmentID">録画機ID</param>
        /// <param name="cameraID">カメラID</param>
        private void OperationLogWriterLap(string logMasseg, int equipmentID = 0, int cameraID = 0) {

            // フォーム名を操作画面のメイン画面にしておく
            OperationLogWriter.Write(logMasseg, equipmentID, cameraID, "OPE_LOG_FORMNAME_MAIN");
        }


        #endregion
    }


}
