/*
 * Settings panel that lets an administrator choose what the live monitor shows at start-up: up to
 * four start-up entries, all of one mode (group or sequence), plus an interval picked from a fixed
 * list. On construction it hides the extra entries for some license lineups and stripes the
 * visible rows. It then loads groups, sequences and the stored live-monitor settings from the
 * remote database, fills the four combo boxes and selects the stored values. Switching the mode
 * radio buttons stashes the current combo selections into the other mode's fields of the shared
 * _liveMonitorInfo, then rebuilds and reselects the lists. The set button re-checks the user's
 * role and checks that every combo has a selection. It then builds a fresh model that keeps the
 * inactive mode's stored ids, writes it back and raises a settings-changed notification.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Globalization;

using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;

using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Account;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
    /// <summary>
    /// MonitorInnerLiveMonitor.xaml の相互作用ロジック
    /// </summary>
    public partial class MonitorInnerLiveMonitor : UserControl
    {
        #region 定数設定

        // LiveMonitor関連
        private const string START_MONITOR_COMBOBOX = "StartMonitorComboBox"; // 起動時モニタ
        private const string START_MONITOR_COMBOBOX1 = "StartMonitorComboBox1"; // 起動時モニタ
        private const string START_MONITOR_COMBOBOX2 = "StartMonitorComboBox2"; // 起動時モニタ
        private const string START_MONITOR_COMBOBOX3 = "StartMonitorComboBox3"; // 起動時モニタ
        /// <summary>
        /// The two status values stored in StartMonitorStatus and passed to the list and display
        /// methods; those methods test only for the group value, so any other number takes their
        /// sequence branch.
        /// </summary>
        private const int START_MONITOR_STATUS_GROUP = 0; // 起動時モニタの起動時モニタステータス:0=グループ
        private const int START_MONITOR_STATUS_SEQUENCE = 1; // 起動時モニタの起動時モニタステータス:1=シーケンス
        /// <summary>
        /// Column names shared by every DataTable built here; the combos bind DisplayMemberPath and
        /// SelectedValuePath to them, so SelectedValue yields the boxed int held in the Value
        /// column.
        /// </summary>
        private const string DISPLAY_NAME = "Text"; // 表示名
        private const string VALUE_NAME = "Value"; // 値
        private const string TABLE_NAME_SEQUENCE = "SequenceTable"; // シーケンス最短停止時間テーブル名
        /// <summary>
        /// The thirteen interval choices, 3000 then every 5000 from 5000 to 60000; only these
        /// values can be selected, and a stored SequenceInterval outside this set leaves the
        /// interval combo without a selection.
        /// </summary>
        private const int ITEM_SEQUENCE_INTERVAL0 = 3000; // シーケンス最短停止時間の値
        private const int ITEM_SEQUENCE_INTERVAL1 = 5000; // シーケンス最短停止時間の値
        private const int ITEM_SEQUENCE_INTERVAL2 = 10000; // シーケンス最短停止時間の値
        private const int ITEM_SEQUENCE_INTERVAL3 = 15000; // シーケンス最短停止時間の値
        private const int ITEM_SEQUENCE_INTERVAL4 = 20000; // シーケンス最短停止時間の値
        private const int ITEM_SEQUENCE_INTERVAL5 = 25000; // シーケンス最短停止時間の値
        private const int ITEM_SEQUENCE_INTERVAL6 = 30000; // シーケンス最短停止時間の値
        private const int ITEM_SEQUENCE_INTERVAL7 = 35000; // シーケンス最短停止時間の値
        private const int ITEM_SEQUENCE_INTERVAL8 = 40000; // シーケンス最短停止時間の値
        private const int ITEM_SEQUENCE_INTERVAL9 = 45000; // シーケンス最短停止時間の値
        private const int ITEM_SEQUENCE_INTERVAL10 = 50000; // シーケンス最短停止時間の値
        private const int ITEM_SEQUENCE_INTERVAL11 = 55000; // シーケンス最短停止時間の値
        private const int ITEM_SEQUENCE_INTERVAL12 = 60000; // シーケンス最短停止時間の値

        #endregion

        #region Privateメンバ
        /// <summary>
        /// Shared state: loaded once from the database, its inactive-mode ids are overwritten by
        /// rdoStartMonitor_Checked on each mode switch, and SetMonitorLiveInfo copies those
        /// inactive ids into the saved model.
        /// </summary>
        private Logic.DataModel.SettingDataModel.LiveMonitorSettingModel _liveMonitorInfo = new LiveMonitorSettingModel(); // GetMonitorLiveInfoで取得したデータを格納するクラス
        /// <summary>
        /// Filled once by CreateSelectItems; every rebuild of the start-up lists reads this
        /// collection again, so a mode switch does not query the database.
        /// </summary>
        private Collection<SequenceListModel> _colSeqSettingModel = new Collection<SequenceListModel>(); // GetSequenceListで取得したデータを格納するクラス
        /// <summary>
        /// Filled once by CreateSelectItems and filtered by screen count each time the group lists
        /// are rebuilt.
        /// </summary>
        private Collection<Logic.DataModel.SettingDataModel.GroupSettingModel> _colGroupSettingModel = new Collection<Logic.DataModel.SettingDataModel.GroupSettingModel>(); // GetGroupSettingで取得したデータを格納するクラス
        /// <summary>
        /// Backs the interval combo through its DefaultView, so it must stay alive while the combo
        /// is bound.
        /// </summary>
        private DataTable _sequenceIntervals = new DataTable();

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MonitorInnerLiveMonitor()
        {
            this.InitializeComponent();

            // All settings are loaded and shown before the permission check below, so a non-admin
            // still sees the current values; only the set button is disabled.
            InitializeSetting();

            UserDataModel userData = null;
            // userData is filled by reference for the logged-on user; the next line reads
            // AdminFlag directly, so it depends on this call filling userData.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref userData);
            // Any flag other than Admin disables saving, so the set button is usable by
            // administrators only.
            if (userData.AdminFlag != (int)Lorvolin.Bus.Asx.Logic.AsDB.AdminType.Admin)
            {
                this.btnSet.IsEnabled = false;
            }
        }
        #endregion

        #region コントロールイベント
        #region  ▼▼▼▼▼▼▼▼ Cilck ▼▼▼▼▼▼▼▼

        /// <summary>
        /// 設定ボタン押下イベント
        /// </summary>
        /// <param name="sender">イベント発話者</param>
        /// <param name="e">ルーティングイベント引数</param>
        private void btnSet_Click(object sender, RoutedEventArgs e) {
            UserDataModel LoginUserData = null;
            // The role is looked up again at click time instead of relying on the button state set
            // in the constructor.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref LoginUserData);

            // Users flagged General get an information message and nothing is saved.
            if (LoginUserData.AdminFlag == (int)Lorvolin.Bus.Asx.Logic.AsDB.AdminType.General) {
                MessageBox.Show(Properties.Resources.COMMON_0008, Properties.Resources.COMMON_0006, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            // Validation must come before SetMonitorLiveInfo, which casts every SelectedValue to
            // int and would throw on an empty combo.
            if (!CheckMonitorLiveInfo()) {
                // 必要な入力がなされてません。
                MessageBox.Show(SettingMessageResource.COM_MSG_TEXT_OUTOFUSE, Properties.Resources.COMMON_0007, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            var param = SetMonitorLiveInfo();

            // Only the fresh model from SetMonitorLiveInfo is sent; _liveMonitorInfo itself is not
            // changed by saving.
            ASDBRemoteObjectManager.Instance.ASDB.UpdateLiveMonitorInfo(param);
            // The notification is raised after the update call returns, so listeners for
            // StartMonitor settings are told only once the write has been issued.
            Assistants.NotifySettingsAssistant.OnNotifySettingsChanged(TabItems.SettingsType.StartMonitor);
        }

        /// <summary>
        /// 動作Radioボタン押下イベント
        /// </summary>
        /// <param name="sender">イベント発話者</param>
        /// <param name="e">ルーティングイベント引数</param>
        private void rdoStartMonitor_Checked(object sender, RoutedEventArgs e)
        {
            int status;
            // At this point the combos still hold the previous mode's lists: when group is now
            // checked they show sequences, so their selections go into the StartSequenceSeq
            // fields; when sequence is checked they show groups and go into StartGroupSeq.
            if (Convert.ToBoolean(rdoStartMonitorGroup.IsChecked))
            {
                status = START_MONITOR_STATUS_GROUP;
                // Each cast needs a selection; every list holds the 0 placeholder row and the
                // display methods fall back to it, so each combo normally has a value here.
                _liveMonitorInfo.StartSequenceSeq = (int)cboStartMonitor.SelectedValue;
                _liveMonitorInfo.StartSequenceSeq1 = (int)cboStartMonitor1.SelectedValue;
                _liveMonitorInfo.StartSequenceSeq2 = (int)cboStartMonitor2.SelectedValue;
                _liveMonitorInfo.StartSequenceSeq3 = (int)cboStartMonitor3.SelectedValue;
            }
            else
            {
                status = START_MONITOR_STATUS_SEQUENCE;
                _liveMonitorInfo.StartGroupSeq = (int)cboStartMonitor.SelectedValue;
                _liveMonitorInfo.StartGroupSeq1 = (int)cboStartMonitor1.SelectedValue;
                _liveMonitorInfo.StartGroupSeq2 = (int)cboStartMonitor2.SelectedValue;
                _liveMonitorInfo.StartGroupSeq3 = (int)cboStartMonitor3.SelectedValue;
            }

            // Rebuilds the four lists for the new mode, then DispStartMonitor selects that mode's
            // ids from _liveMonitorInfo. Example: group 5 is chosen, switching to sequence stores
            // 5 in StartGroupSeq, and switching back selects 5 again.
            InitializeControlStartMonitor(status);
            DispStartMonitor( status);
        }

        #endregion ---------- Clickイベント ----------


        #endregion ========== コントロールイベント ==========

        #region プライベートメソッド
        /// <summary>
        /// 基本設定情報の初期化
        /// </summary>
        private void InitializeSetting()
        {
            // Only the SECURITY lineup, and RETAIL without the GLOBAL option, hide the extra
            // entries; any other lineup keeps all four visible.
            switch (ConstantManager.Lineup) // ライセンスのタイプ
            {
                case ConstantManager.LineupValue.SECURITY: // ライセンスタイプはセキュリティ
                    HiddenInputItems();
                    break;
                case ConstantManager.LineupValue.RETAIL: // ライセンスタイプは小売
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.GLOBAL) == false) // グローバル版オプションを持っていない場合
                    {
                        HiddenInputItems();
                    }
                    break;
            }

            // Striping must follow the hiding above, because SetBackground counts only rows that
            // are still visible.
            SetBackground();

            // The group and sequence collections have to be loaded before InitializeControlsItems
            // builds lists from them.
            CreateSelectItems();

            // Must run before InitializeControlsItems, which chooses the list type from the loaded
            // StartMonitorStatus.
            GetMonitorLiveInfo();

            InitializeControlsItems();

            // Selection comes last, since SelectedValue can only match rows that already exist in
            // the bound lists.
            DispMonitorLiveInfo();
        }

        /// <summary>
        /// 使用しないコントロールの非表示
        /// </summary>
        private void HiddenInputItems() {
            // Only the first entry stays visible; the label is set to Hidden rather than
            // Collapsed, so it keeps its layout space.
            this.StartMonitor2Area.Visibility = Visibility.Collapsed;
            this.StartMonitor3Area.Visibility = Visibility.Collapsed;
            this.StartMonitor4Area.Visibility = Visibility.Collapsed;
            this.lblStartMonitor1.Visibility = Visibility.Hidden;

        }

        /// <summary>
        /// 選択化コントロールの生成
        /// </summary>
        private void CreateSelectItems() {
            //グループ生成
            ASDBRemoteObjectManager.Instance.ASDB.GetGroupSetting(ref _colGroupSettingModel);//グループ一覧の作成
            //カメラグループ生成
            ASDBRemoteObjectManager.Instance.ASDB.GetSequenceList(ref _colSeqSettingModel);//カメラグループ一覧の作成

            // The interval table is built locally and never comes from the database.
            _sequenceIntervals = GetStartMonitorSequence();

            // Binding to the view of the stored table lets SelectedValue match against the int
            // Value column.
            cboStartMonitorSequence.ItemsSource = _sequenceIntervals.DefaultView; //最短停止時間リストの作成
            cboStartMonitorSequence.DisplayMemberPath = DISPLAY_NAME;
            cboStartMonitorSequence.SelectedValuePath = VALUE_NAME;
        }

        /// <summary>
        /// シーケンス最短停止時間の生成
        /// </summary>
        /// <returns>シーケンス最短停止時間を格納したDataTable</returns>
        private DataTable GetStartMonitorSequence() {
            // The Value column is typed int, so a boxed int such as SequenceInterval can match it;
            // each display text comes from its own resource string.
            var dt = new DataTable(TABLE_NAME_SEQUENCE);
            dt.Columns.Add(DISPLAY_NAME, typeof(string));
            dt.Columns.Add(VALUE_NAME, typeof(int));
            dt.Rows.Add(SettingMessageResource.MON_CTL_SEQUENCE_INTERVAL_3000, ITEM_SEQUENCE_INTERVAL0);
            dt.Rows.Add(SettingMessageResource.MON_CTL_SEQUENCE_INTERVAL_5000, ITEM_SEQUENCE_INTERVAL1);
            dt.Rows.Add(SettingMessageResource.MON_CTL_SEQUENCE_INTERVAL_10000, ITEM_SEQUENCE_INTERVAL2);
            dt.Rows.Add(SettingMessageResource.MON_CTL_SEQUENCE_INTERVAL_15000, ITEM_SEQUENCE_INTERVAL3);
            dt.Rows.Add(SettingMessageResource.MON_CTL_SEQUENCE_INTERVAL_20000, ITEM_SEQUENCE_INTERVAL4);
            dt.Rows.Add(SettingMessageResource.MON_CTL_SEQUENCE_INTERVAL_25000, ITEM_SEQUENCE_INTERVAL5);
            dt.Rows.Add(SettingMessageResource.MON_CTL_SEQUENCE_INTERVAL_30000, ITEM_SEQUENCE_INTERVAL6);
            dt.Rows.Add(SettingMessageResource.MON_CTL_SEQUENCE_INTERVAL_35000, ITEM_SEQUENCE_INTERVAL7);
            dt.Rows.Add(SettingMessageResource.MON_CTL_SEQUENCE_INTERVAL_40000, ITEM_SEQUENCE_INTERVAL8);
            dt.Rows.Add(SettingMessageResource.MON_CTL_SEQUENCE_INTERVAL_45000, ITEM_SEQUENCE_INTERVAL9);
            dt.Rows.Add(SettingMessageResource.MON_CTL_SEQUENCE_INTERVAL_50000, ITEM_SEQUENCE_INTERVAL10);
            dt.Rows.Add(SettingMessageResource.MON_CTL_SEQUENCE_INTERVAL_55000, ITEM_SEQUENCE_INTERVAL11);
            dt.Rows.Add(SettingMessageResource.MON_CTL_SEQUENCE_INTERVAL_60000, ITEM_SEQUENCE_INTERVAL12);
            return dt;
        }

        /// <summary>
        /// 起動時モニタ情報の取得
        /// </summary>
        private void GetMonitorLiveInfo()
        {

            // _liveMonitorInfo is passed by reference, so the call can replace the instance
            // created by the field initializer.
            ASDBRemoteObjectManager.Instance.ASDB.GetLiveMonitorInfo(ref _liveMonitorInfo);

        }

        // 起動時モニタのコントロールの初期化
        private void InitializeControlsItems()
        {
            // Here a nonzero stored StartMonitorStatus builds group lists and zero builds sequence
            // lists.
            int status;

            //starMonitorStatusの値でDatatable変更
            if (_liveMonitorInfo.StartMonitorStatus != 0)
            {
                status = START_MONITOR_STATUS_GROUP;
            }
            else
            {
                status = START_MONITOR_STATUS_SEQUENCE;
            }

            //StartMonitor変更（シーケンス・グループ）
            InitializeControlStartMonitor(status);

        }

        /// <summary>
        /// 起動時モニタ関連のコントロールの初期化
        /// </summary>
        /// <param name="status">起動時モニタのステータス
        /// 0：グループ / 1：シーケンス</param>
        private void InitializeControlStartMonitor(int status)
        {
            // 起動時モニタ用データテーブル
            var startMonitorData = new DataTable(START_MONITOR_COMBOBOX);
            // 起動時モニタ用データテーブル
            var startMonitor1Data = new DataTable(START_MONITOR_COMBOBOX1);
            // 起動時モニタ用データテーブル
            var startMonitor2Data = new DataTable(START_MONITOR_COMBOBOX2);
            // 起動時モニタ用データテーブル
            var startMonitor3Data = new DataTable(START_MONITOR_COMBOBOX3);

            // InvariantCulture keeps each table's string comparison independent of the user's
            // locale.
            startMonitorData.Locale = CultureInfo.InvariantCulture;
            startMonitorData.Columns.Add(DISPLAY_NAME, typeof(string));
            startMonitorData.Columns.Add(VALUE_NAME, typeof(int));

            startMonitor1Data.Locale = CultureInfo.InvariantCulture;
            startMonitor1Data.Columns.Add(DISPLAY_NAME, typeof(string));
            startMonitor1Data.Columns.Add(VALUE_NAME, typeof(int));

            startMonitor2Data.Locale = CultureInfo.InvariantCulture;
            startMonitor2Data.Columns.Add(DISPLAY_NAME, typeof(string));
            startMonitor2Data.Columns.Add(VALUE_NAME, typeof(int));

            startMonitor3Data.Locale = CultureInfo.InvariantCulture;
            startMonitor3Data.Columns.Add(DISPLAY_NAME, typeof(string));
            startMonitor3Data.Columns.Add(VALUE_NAME, typeof(int));

            // Every list starts with a placeholder row of value 0; the display methods select it
            // whenever a stored id is below 1 or has no row in the list.
            startMonitorData.Rows.Add(SettingMessageResource.EQP_CTL_UNKNOWN, 0);
            startMonitor1Data.Rows.Add(SettingMessageResource.EQP_CTL_UNKNOWN, 0);
            startMonitor2Data.Rows.Add(SettingMessageResource.EQP_CTL_UNKNOWN, 0);
            startMonitor3Data.Rows.Add(SettingMessageResource.EQP_CTL_UNKNOWN, 0);

            if (status == START_MONITOR_STATUS_GROUP) // グループ：0
            {
                foreach (GroupSettingModel model in _colGroupSettingModel)
                {
                    bool useFlg = false;
                    // Without the GLOBAL option a group is listed only if its screen count, as
                    // resolved by LayoutAssistant.GetScreenCount, is 16 or less; with it every
                    // group is listed. Example: a 25-screen group is left out, a 16-screen group
                    // is kept.
                    int cameracnt = LayoutAssistant.GetScreenCount(model.ScreenCount);
                    // 使用可能画面数確認、NET（グローバル版）以外は16個以下の項目のみ表示
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.GLOBAL) == false) // グローバル版オプションがなければ
                    {
                        if (cameracnt <= 16) // モニター構成＜＝16
                        {
                            useFlg = true;
                        }
                    }
                    else
                    {
                        useFlg = true;
                    }
                    if (useFlg)
                    {
                        // The same row goes into all four tables, so every entry offers identical
                        // choices.
                        startMonitorData.Rows.Add(model.GroupName, model.CameraGroupSeq);
                        startMonitor1Data.Rows.Add(model.GroupName, model.CameraGroupSeq);
                        startMonitor2Data.Rows.Add(model.GroupName, model.CameraGroupSeq);
                        startMonitor3Data.Rows.Add(model.GroupName, model.CameraGroupSeq);
                    }
                }
            }
            else // シーケンス：1
            {
                foreach (SequenceListModel model in _colSeqSettingModel)
                {
                    bool useFlg = false;
                    // 使用可能画面数確認、NET（グローバル版）以外は16個以下の項目のみ表示
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.GLOBAL) == false) // グローバル版オプションがなければ
                    {
                        // A sequence is listed if at least one of its camera groups has 16 screens
                        // or fewer; the loop scans from the last group and stops at the first
                        // match. Example: groups of 25 and 9 screens list the sequence through the
                        // 9; a sequence with no camera groups is not listed.
                        for (int i = model.SeqCameraGroupData.Count - 1; i >= 0; i--)
                        {
                            // モニター構成＜＝16
                            if (LayoutAssistant.GetScreenCount(model.SeqCameraGroupData[i].ScreenCount) <= 16)
                            {
                                useFlg = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        useFlg = true;
                    }
                    if (useFlg)
                    {
                        startMonitorData.Rows.Add(model.SequenceName, model.SequenceSeq);
                        startMonitor1Data.Rows.Add(model.SequenceName, model.SequenceSeq);
                        startMonitor2Data.Rows.Add(model.SequenceName, model.SequenceSeq);
                        startMonitor3Data.Rows.Add(model.SequenceName, model.SequenceSeq);
                    }
                }
            }

            // Assigning a new ItemsSource swaps in the fresh list and the old selection does not
            // carry over, which is why callers reselect through DispStartMonitor or
            // DispMonitorLiveInfo afterwards.
            cboStartMonitor.ItemsSource = startMonitorData.DefaultView; // 起動時モニタリストの作成
            cboStartMonitor.DisplayMemberPath = DISPLAY_NAME;
            cboStartMonitor.SelectedValuePath = VALUE_NAME;

            cboStartMonitor1.ItemsSource = startMonitor1Data.DefaultView; // 起動時モニタリストの作成
            cboStartMonitor1.DisplayMemberPath = DISPLAY_NAME;
            cboStartMonitor1.SelectedValuePath = VALUE_NAME;

            cboStartMonitor2.ItemsSource = startMonitor2Data.DefaultView; // 起動時モニタリストの作成
            cboStartMonitor2.DisplayMemberPath = DISPLAY_NAME;
            cboStartMonitor2.SelectedValuePath = VALUE_NAME;

            cboStartMonitor3.ItemsSource = startMonitor3Data.DefaultView; // 起動時モニタリストの作成
            cboStartMonitor3.DisplayMemberPath = DISPLAY_NAME;
            cboStartMonitor3.SelectedValuePath = VALUE_NAME;
        }


        /// <summary>
        /// ライブモニタコントロールの表示
        /// </summary>
        private void DispMonitorLiveInfo()
        {

            // With stored status 0 the combos are first set from the StartSequenceSeq fields and
            // the group button is checked; DispStartMonitor below then sets them again for status
            // 0 from the StartGroupSeq fields, so those later values are the ones left selected.
            if (_liveMonitorInfo.StartMonitorStatus == 0) //グループ:0
            {
                cboStartMonitor.SelectedValue = _liveMonitorInfo.StartSequenceSeq;
                // A stored id with no matching row leaves SelectedValue null, so the placeholder 0
                // is selected instead.
                if (cboStartMonitor.SelectedValue == null)
                {
                    cboStartMonitor.SelectedValue = 0;

                }
                cboStartMonitor1.SelectedValue = _liveMonitorInfo.StartSequenceSeq1;
                if (cboStartMonitor1.SelectedValue == null)
                {
                    cboStartMonitor1.SelectedValue = 0;

                }
                cboStartMonitor2.SelectedValue = _liveMonitorInfo.StartSequenceSeq2;
                if (cboStartMonitor2.SelectedValue == null)
                {
                    cboStartMonitor2.SelectedValue = 0;

                }
                cboStartMonitor3.SelectedValue = _liveMonitorInfo.StartSequenceSeq3;
                if (cboStartMonitor3.SelectedValue == null)
                {
                    cboStartMonitor3.SelectedValue = 0;

                }

                // The radio buttons are set after the combos have their values.
                rdoStartMonitorSequence.IsChecked = false;
                rdoStartMonitorGroup.IsChecked = true;
            }
            else//シーケンス:1
            {
                // With a nonzero status the combos start from the StartGroupSeq fields;
                // DispStartMonitor then reselects them from the StartSequenceSeq fields for any
                // status other than 0.
                cboStartMonitor.SelectedValue = _liveMonitorInfo.StartGroupSeq;
                if (cboStartMonitor.SelectedValue == null)
                {
                    cboStartMonitor.SelectedValue = 0;

                }
                cboStartMonitor1.SelectedValue = _liveMonitorInfo.StartGroupSeq1;
                if (cboStartMonitor1.SelectedValue == null)
                {
                    cboStartMonitor1.SelectedValue = 0;

                }
                cboStartMonitor2.SelectedValue = _liveMonitorInfo.StartGroupSeq2;
                if (cboStartMonitor2.SelectedValue == null)
                {
                    cboStartMonitor2.SelectedValue = 0;

                }
                cboStartMonitor3.SelectedValue = _liveMonitorInfo.StartGroupSeq3;
                if (cboStartMonitor3.SelectedValue == null)
                {
                    cboStartMonitor3.SelectedValue = 0;

                }

                rdoStartMonitorSequence.IsChecked = true;
                rdoStartMonitorGroup.IsChecked = false;
            }

            // Applies the final per-mode selection using the stored status.
            DispStartMonitor(_liveMonitorInfo.StartMonitorStatus);

            // If SequenceInterval is not one of the thirteen listed values this combo stays
            // unselected, and CheckMonitorLiveInfo will mark it on save.
            cboStartMonitorSequence.SelectedValue = _liveMonitorInfo.SequenceInterval;
        }

        /// <summary>
        /// 起動時モニタの表示
        /// </summary>
        /// <param name="StartMonitorStatus">起動時モニタステータス
        /// 0:グループ/1:シーケンス</param>
        private void DispStartMonitor(int StartMonitorStatus)
        {
            if (StartMonitorStatus == START_MONITOR_STATUS_GROUP)
            {
                // Ids below 1 map straight to the placeholder 0; an id missing from the current
                // list, such as a group left out by the 16-screen rule, leaves SelectedValue null
                // and also falls back to 0. Example: StartGroupSeq 7 for a 25-screen group without
                // GLOBAL ends on 0.
                cboStartMonitor.SelectedValue = (_liveMonitorInfo.StartGroupSeq < 1) ? 0 : _liveMonitorInfo.StartGroupSeq;
                if (cboStartMonitor.SelectedValue == null)
                {
                    cboStartMonitor.SelectedValue = 0;
                }
                cboStartMonitor1.SelectedValue = (_liveMonitorInfo.StartGroupSeq1 < 1) ? 0 : _liveMonitorInfo.StartGroupSeq1;
                if (cboStartMonitor1.SelectedValue == null)
                {
                    cboStartMonitor1.SelectedValue = 0;
                }
                cboStartMonitor2.SelectedValue = (_liveMonitorInfo.StartGroupSeq2 < 1) ? 0 : _liveMonitorInfo.StartGroupSeq2;
                if (cboStartMonitor2.SelectedValue == null)
                {
                    cboStartMonitor2.SelectedValue = 0;
                }
                cboStartMonitor3.SelectedValue = (_liveMonitorInfo.StartGroupSeq3 < 1) ? 0 : _liveMonitorInfo.StartGroupSeq3;
                if (cboStartMonitor3.SelectedValue == null)
                {
                    cboStartMonitor3.SelectedValue = 0;
                }
            }
            else
            {
                // The same rule applies to the sequence ids: below 1 or not listed gives the
                // placeholder 0.
                cboStartMonitor.SelectedValue = (_liveMonitorInfo.StartSequenceSeq < 1) ? 0 : _liveMonitorInfo.StartSequenceSeq;
                if (cboStartMonitor.SelectedValue == null)
                {
                    cboStartMonitor.SelectedValue = 0;
                }

                cboStartMonitor1.SelectedValue = (_liveMonitorInfo.StartSequenceSeq1 < 1) ? 0 : _liveMonitorInfo.StartSequenceSeq1;
                if (cboStartMonitor1.SelectedValue == null)
                {
                    cboStartMonitor1.SelectedValue = 0;
                }
                cboStartMonitor2.SelectedValue = (_liveMonitorInfo.StartSequenceSeq2 < 1) ? 0 : _liveMonitorInfo.StartSequenceSeq2;
                if (cboStartMonitor2.SelectedValue == null)
                {
                    cboStartMonitor2.SelectedValue = 0;
                }
                cboStartMonitor3.SelectedValue = (_liveMonitorInfo.StartSequenceSeq3 < 1) ? 0 : _liveMonitorInfo.StartSequenceSeq3;
                if (cboStartMonitor3.SelectedValue == null)
                {
                    cboStartMonitor3.SelectedValue = 0;
                }
            }
        }
        /// <summary>
        /// ライブモニタ更新情報の作成
        /// </summary>
        /// <returns>ライブモニタ情報</returns>
        private LiveMonitorSettingModel SetMonitorLiveInfo()
        {
            // A new model is filled field by field; any field not set below keeps its default
            // value.
            var liveMonitorData = new LiveMonitorSettingModel();

            liveMonitorData.ManagementSeq = _liveMonitorInfo.ManagementSeq;
            // MonitorUseFlag is always written as true from this panel.
            liveMonitorData.MonitorUseFlag = true;

            bool startGroupChk = Convert.ToBoolean(rdoStartMonitorGroup.IsChecked);

            liveMonitorData.StartMonitorStatus = startGroupChk
                ? START_MONITOR_STATUS_GROUP
                : START_MONITOR_STATUS_SEQUENCE;

            // 動作にチェックが入っていたら保持、もう片方に保存されている値を設定する
            if (startGroupChk)
            {
                // The checked mode takes its ids from the combos, while the other mode keeps the
                // ids held in _liveMonitorInfo, including any stashed by rdoStartMonitor_Checked.
                // Example: picking sequences, switching to groups and saving writes the group
                // combos plus the stashed sequence ids.
                liveMonitorData.StartGroupSeq = (int)cboStartMonitor.SelectedValue;
                liveMonitorData.StartGroupSeq1 = (int)cboStartMonitor1.SelectedValue;
                liveMonitorData.StartGroupSeq2 = (int)cboStartMonitor2.SelectedValue;
                liveMonitorData.StartGroupSeq3 = (int)cboStartMonitor3.SelectedValue;

                liveMonitorData.StartSequenceSeq = _liveMonitorInfo.StartSequenceSeq;
                liveMonitorData.StartSequenceSeq1 = _liveMonitorInfo.StartSequenceSeq1;
                liveMonitorData.StartSequenceSeq2 = _liveMonitorInfo.StartSequenceSeq2;
                liveMonitorData.StartSequenceSeq3 = _liveMonitorInfo.StartSequenceSeq3;
            }
            else
            {
                liveMonitorData.StartGroupSeq = _liveMonitorInfo.StartGroupSeq;
                liveMonitorData.StartGroupSeq1 = _liveMonitorInfo.StartGroupSeq1;
                liveMonitorData.StartGroupSeq2 = _liveMonitorInfo.StartGroupSeq2;
                liveMonitorData.StartGroupSeq3 = _liveMonitorInfo.StartGroupSeq3;

                liveMonitorData.StartSequenceSeq = (int)cboStartMonitor.SelectedValue;
                liveMonitorData.StartSequenceSeq1 = (int)cboStartMonitor1.SelectedValue;
                liveMonitorData.StartSequenceSeq2 = (int)cboStartMonitor2.SelectedValue;
                liveMonitorData.StartSequenceSeq3 = (int)cboStartMonitor3.SelectedValue;

            }
            // Needs a selected interval; CheckMonitorLiveInfo guarantees one before this runs.
            liveMonitorData.SequenceInterval = (int)cboStartMonitorSequence.SelectedValue;

            return liveMonitorData;
        }

        /// <summary>
        /// コントロールの入力チェック
        /// </summary>
        /// <returns>入力されている：true</br>
        /// 入力されていない：false</br></returns>
        private bool CheckMonitorLiveInfo() {

            // Every combo is checked without stopping at the first empty one, so all empty fields
            // are marked at once and filled ones are reset to the normal brush.
            bool inputFlag = true;

            // If a key does not resolve to a Brush the as-cast gives null, and that null becomes
            // the background.
            var brushNG = (Assistants.ResourceAssistant.GetResources("ASMStatusNGControlBackgroundBrush") as Brush);
            var brush = Assistants.ResourceAssistant.GetResources("ASMControlBackgroundBrush") as Brush;

            if (cboStartMonitor.SelectedValue == null)
            {
                inputFlag = false;
                cboStartMonitor.Background = brushNG;
            }
            else {
                cboStartMonitor.Background = brush;
            }

            if (cboStartMonitor1.SelectedValue == null) {
                inputFlag = false;
                cboStartMonitor1.Background = brushNG;
            }
            else
            {
                cboStartMonitor1.Background = brush;
            }

            if (cboStartMonitor2.SelectedValue == null) {
                inputFlag = false;
                cboStartMonitor2.Background = brushNG;
            }
            else {
                cboStartMonitor2.Background = brush;
            }

            if (cboStartMonitor3.SelectedValue == null) {
                inputFlag = false;
                cboStartMonitor3.Background = brushNG;
            }
            else {
                cboStartMonitor3.Background = brush;
            }

            // The interval combo is checked too, because SetMonitorLiveInfo casts its value as
            // well.
            if (cboStartMonitorSequence.SelectedValue == null)
            {
                inputFlag = false;
                cboStartMonitorSequence.Background = brushNG;
            }
            else
            {
                cboStartMonitorSequence.Background = brush;
            }

            return inputFlag;
        }

        /// <summary>
        /// AreaのBackgroundを全項目１行おきに色を変える
        /// </summary>
        private void SetBackground() {
            
            // count advances only for visible Grid children, so collapsed rows do not break the
            // alternation. Example: visible A, collapsed B, visible C gives A transparent and C
            // the area brush.
            int count = 0;

            // Children that are not a Grid are skipped and not counted.
            foreach (var child in BaseArea.Children) {
                var area = child as Grid;
                // 非表示項目が白にならないように、表示項目のみに適応
                if (area != null && area.Visibility == Visibility.Visible) {
                    // Even positions get a transparent background, odd positions get the area
                    // brush from resources.
                    switch (count % 2) {
                        //　背景白
                        case 0:
                            area.Background = Brushes.Transparent;
                            break;
                        //　背景黒
                        case 1:
                            area.Background = Assistants.ResourceAssistant.GetResources("ASMAreaBackgroundBrush") as Brush;
                            break;
                    }
                    count++;
                }
            }
        }
        #endregion ========== プライベートメソッド ==========
    }
}
