/*
 * Builds and saves the start-of-monitoring settings: which camera groups or sequences the four
 * start slots (cboStartMonitor to cboStartMonitor3) show, whether the slots list groups or
 * sequences, and the screen switching interval. On load, the group and sequence lists and the
 * stored settings are read, the slot combos are bound to fresh DataTables for one mode, and the
 * stored values are selected. The group/sequence radio buttons rebuild the tables for the other
 * mode, first copying the current slot values into _liveMonitorInfo so each mode keeps its own
 * choices. The set button checks the admin level and that every combo has a selection, then merges
 * the shown mode from the combos and the hidden mode from _liveMonitorInfo into a new model and
 * writes it through _sysSetting. Depending on lineup and licensed options, the constructor
 * collapses the second to fourth slot rows.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Gui.SetupAp {
    /// <summary>
    /// 監視モード画面の中項目を表す
    /// （メイン画面における監視モードのタブに該当。）
    /// </summary>
    /// <remarks></remarks>
    public partial class MiddleItemMonitorLive : MiddleItemBase {

        #region コンストラクタ

        /// <summary>
        /// 既定のコンストラクタ。
        /// 初期化する。
        /// </summary>
        /// <remarks></remarks>
        public MiddleItemMonitorLive() {
            // InitializeComponent must run first, because everything below reads tblMain, btnSet
            // and lblStartMonitor1, which it creates.
            InitializeComponent();
            // _resourceManager is a field initializer, so it already exists when the constructor
            // body runs; the caption is looked up by key in the Strings resources.
            this.TabName = _resourceManager.GetString("MON_CTL_MIDDLE_TITLE_LIVE");

          
            //「カメラ制御」オプションが無い場合のみ、カメラ制御のみのラインナップの表示に切り替える
            switch (ConstantManager.Lineup) {
                // For the Standard lineup, the layout is collapsed only when the camera control
                // option is missing.
                case ConstantManager.LineupValue.Standard:
                    // With the camera control option licensed, the designer's full four-slot
                    // layout is kept.
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.CameraControl)) {
                        return;
                    }

                    // Rows 1 to 3 hold the second to fourth start slots. Their heights are
                    // subtracted here, before they are zeroed below, because afterwards they would
                    // read 0. The int casts truncate the float heights. For example, a 150-pixel
                    // table with three 30-pixel rows shrinks to 60.
                    this.tblMain.Height = this.tblMain.Height - (int)this.tblMain.RowStyles[1].Height -
                                          (int)this.tblMain.RowStyles[2].Height -
                                          (int)this.tblMain.RowStyles[3].Height;
                    this.tblMain.RowStyles[1].Height = 0;  //高さが0の場合は、行を表示しない。
                    this.tblMain.RowStyles[2].Height = 0;  //高さが0の場合は、行を表示しない。
                    this.tblMain.RowStyles[3].Height = 0;  //高さが0の場合は、行を表示しない。
                    // The control now ends 70 pixels below the shrunken table, and the set button
                    // moves to 20 pixels below it. Continuing the example with tblMain.Top at 10,
                    // Height becomes 140 and btnSet.Top becomes 90.
                    this.Height = this.tblMain.Height + this.tblMain.Top + 70;
                    this.btnSet.Top = this.tblMain.Height + this.tblMain.Top + 20;
                    // Column 1 holds lblStartMonitor1 to lblStartMonitor4. With its width zeroed
                    // next, row 0 is left with the row-spanning lblStartMonitor and the first
                    // combo panel, and the sequence label that spans columns 0 and 1 narrows to
                    // column 0.
                    this.lblStartMonitor1.Enabled = false;
                    this.tblMain.ColumnStyles[1].Width = 0;  //幅が0の場合は、列を表示しない。
                    return;

                //最小機能
                case ConstantManager.LineupValue.Minimum:
                    // Minimum collapses the same rows and column whatever options are licensed.
                    // Any lineup value other than Standard and Minimum leaves the switch with the
                    // designer layout untouched.
                    this.tblMain.Height = this.tblMain.Height - (int)this.tblMain.RowStyles[1].Height -
                                          (int)this.tblMain.RowStyles[2].Height -
                                          (int)this.tblMain.RowStyles[3].Height;
                    this.tblMain.RowStyles[1].Height = 0;  //高さが0の場合は、行を表示しない。
                    this.tblMain.RowStyles[2].Height = 0;  //高さが0の場合は、行を表示しない。
                    this.tblMain.RowStyles[3].Height = 0;  //高さが0の場合は、行を表示しない。
                    this.Height = this.tblMain.Height + this.tblMain.Top + 70;
                    this.btnSet.Top = this.tblMain.Height + this.tblMain.Top + 20;
                    this.lblStartMonitor1.Enabled = false;
                    this.tblMain.ColumnStyles[1].Width = 0;  //幅が0の場合は、列を表示しない。
                    return;
            }
        }

        #endregion

        ////////////////////////////////////////////////////////////////////////////////////////////////////////////////
        #region イベント

        /// <summary>
        /// 監視モード画面の中項目がロードされたときの動作を規定する。
        /// データを取得して画面表示を行う。
        /// </summary>
        /// <remarks>
        /// 画面の表示項目は
        ///   　グループ選択リストもしくは　シーケンス選択リスト
        ///   画面間隔
        /// です。
        /// </remarks>
        private void MiddleItemMonitorLive_Load(object sender, EventArgs e) {
            // The current cursor is saved so it can be restored once the lists and settings have
            // been read.
            Cursor tmpCur = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // The order of these four steps matters. InitializeControlsItems fills the slot tables
            // from the lists read here and chooses the mode from the StartMonitorStatus that
            // GetMonitorLiveInfo loads. DispMonitorLiveInfo can only select values once those
            // tables are bound.
            this.CreateSelectItems();           //選択用データの作成

            this.GetMonitorLiveInfo();          //監視モード情報の取得

            this.InitializeControlsItems();     //制御項目初期化

            this.DispMonitorLiveInfo();         //監視モード情報を表示

            Cursor.Current = tmpCur;
        }

        /// <summary>
        /// 「設定」ボタンクリック時の動作を規定する。
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        /// <remarks>
        /// 入力項目のチェックを行い
        /// 問題がなければDBに情報を更新する。
        /// </remarks>
        private void btnSet_Click(object sender, EventArgs e) {
            // Each of the three return paths below restores this saved cursor.
            Cursor tmpCur = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            //権限のチェックを行い、権限がない場合はメッセージを表示して処理を中止。
            if (SetupData.Instance.AdminFlag == AdminType.General) {
                // A General-level user gets an information box, and nothing is validated or
                // written.
                MessageBox.Show(this._resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"), this._resourceManager.GetString("COM_MSG_CAPTION_SET"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, 0);
                Cursor.Current = tmpCur;
                return;
            }

            //入力されたデータのチェック
            if (!this.CheckMonitorLiveInfo()) {
                // Validation has already painted the empty combo boxes red; the warning box is
                // shown and nothing is written.
                MessageBox.Show(this._resourceManager.GetString("COM_MSG_TEXT_OUTOFUSE"), this._resourceManager.GetString("COM_MSG_CAPTION_INPUTERR"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
                Cursor.Current = tmpCur;
                return;
            }

            //監視モード情報設定
            LiveMonitorSettingModel wLiveCtlInfo = this.SetMonitorLiveInfo();

            //監視モード情報更新
            this._sysSetting.UpdateLiveMonitorInfo(wLiveCtlInfo);

            //設定用レジストリキーの保存
            FW.RegistryLib.RegistryFolder.Instance.GetKey("ASM200_Setting").Save();

            // The written model is a new object. _liveMonitorInfo still holds the values read at
            // load, plus any mode switches made since then.
            Cursor.Current = tmpCur;
        }


        /// <summary>
        /// シーケンス選択時の動作を規定する
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void rdoLive_CheckedChanged(object sender, EventArgs e) {
            // Enables the interval list only while the sequence radio is checked, the same rule
            // that rdoStartMonitor_CheckedChanged applies in its last step.
            var isEnableCboStartMonitorSequence = this.rdoStartMonitorSequence.Checked;
            this.cboStartMonitorSequence.Enabled = isEnableCboStartMonitorSequence;
        }

        /// <summary>
        /// ラジオボタン選択時の動作
        /// </summary>
        private void rdoStartMonitor_CheckedChanged(object sender, EventArgs e) {
            // Both radio buttons share this handler, and the cast relies on the sender being one
            // of them.
            var radio = (RadioButton)sender;

            // Checking one radio unchecks the other, and each raises CheckedChanged. Only the
            // newly checked one passes this test, so a switch is handled once.
            if (radio.Checked) {   //ラジオボタンがセットされた時だけ処理する
                int StartMonitorStatus;

                // When the group radio has just become checked, the combos still hold the sequence
                // tables and the sequence selections. Those selections are therefore saved as the
                // sequence values before the tables are rebuilt.
                if (this.rdoStartMonitorGroup.Checked) {   //グループ選択の時
                    StartMonitorStatus = START_MONITOR_STATUS_GROUP;
                    this._liveMonitorInfo.StartSequenceSeq = (int)this.cboStartMonitor.SelectedValue;     //直前の選択値を保存する
                    this._liveMonitorInfo.StartSequenceSeq1 = (int)this.cboStartMonitor1.SelectedValue;   //直前の選択値を保存する
                    this._liveMonitorInfo.StartSequenceSeq2 = (int)this.cboStartMonitor2.SelectedValue;   //直前の選択値を保存する
                    this._liveMonitorInfo.StartSequenceSeq3 = (int)this.cboStartMonitor3.SelectedValue;   //直前の選択値を保存する
                }
                else {
                    //シーケンス選択の時
                    StartMonitorStatus = START_MONITOR_STATUS_SEQUENCE;
                    // When the sequence radio has just become checked, the combos still hold group
                    // rows, so their selections are remembered as the group values.
                    this._liveMonitorInfo.StartGroupSeq = (int)this.cboStartMonitor.SelectedValue;       //直前の選択値を保存する
                    this._liveMonitorInfo.StartGroupSeq1 = (int)this.cboStartMonitor1.SelectedValue;     //直前の選択値を保存する
                    this._liveMonitorInfo.StartGroupSeq2 = (int)this.cboStartMonitor2.SelectedValue;     //直前の選択値を保存する
                    this._liveMonitorInfo.StartGroupSeq3 = (int)this.cboStartMonitor3.SelectedValue;     //直前の選択値を保存する
                }

                // Rebinding replaces each combo's DataTable with one built for the new mode. This
                // is why the old selections had to be copied out first.
                this.InitializeControlStartMonitor(StartMonitorStatus);

                // Selects the new mode's remembered values. For example, switching to sequences
                // and back restores the group picks made before the switch.
                this.DispStartMonitor(StartMonitorStatus);

                this.cboStartMonitorSequence.Enabled = this.rdoStartMonitorSequence.Checked; //シーケンスのラジオ選択時のみ有効
            }
        }
        #endregion

        ////////////////////////////////////////////////////////////////////////////////////////////////////////////////
        #region メソッド

        /// <summary>
        /// 選択用データの作成
        /// </summary>
        /// <remarks>
        /// 選択肢で使用するデータを作成して、フォーム変数に代入する。
        /// </remarks>
        private void CreateSelectItems() {
            // Both logic objects return their lists through out parameters into the form's
            // collection fields, replacing the empty collections created at construction. They are
            // disposed right after use.
            GroupSetting wGroupSetting = new GroupSetting();
            wGroupSetting.GetGroupSetting(out this._colGroupSettingModel);
            wGroupSetting.Dispose();
            wGroupSetting = null;

            SequenceList wSeqSetting = new SequenceList();              //ロジックの取得
            wSeqSetting.GetSequenceList(out this._colSeqSettingModel);  //データの取得
            wSeqSetting.Dispose();
            wSeqSetting = null;

            //画面間隔データの設定
            this._sequenceIntervals[0] = new SequenceIntervalItem(3000);    //最初の3秒
            // After the 3000 entry come 12 entries from 5000 to 60000 in steps of 5000, filling
            // all 13 slots the array was sized for. A fourteenth index would throw
            // IndexOutOfRangeException.
            this._sequenceIntervals[1] = new SequenceIntervalItem(5000);    //5秒
            this._sequenceIntervals[2] = new SequenceIntervalItem(10000);
            this._sequenceIntervals[3] = new SequenceIntervalItem(15000);
            this._sequenceIntervals[4] = new SequenceIntervalItem(20000);
            this._sequenceIntervals[5] = new SequenceIntervalItem(25000);
            this._sequenceIntervals[6] = new SequenceIntervalItem(30000);
            this._sequenceIntervals[7] = new SequenceIntervalItem(35000);
            this._sequenceIntervals[8] = new SequenceIntervalItem(40000);
            this._sequenceIntervals[9] = new SequenceIntervalItem(45000);
            this._sequenceIntervals[10] = new SequenceIntervalItem(50000);
            this._sequenceIntervals[11] = new SequenceIntervalItem(55000);
            this._sequenceIntervals[12] = new SequenceIntervalItem(60000);  //最後の60秒
        }

        /// <summary>
        /// 監視モードの取得
        /// </summary>
        /// <remarks>
        /// 監視モードの情報を取得して保存しておく。
        /// </remarks>
        private void GetMonitorLiveInfo() {
            // The out parameter replaces the _liveMonitorInfo instance created at construction
            // with the one read through _sysSetting. The radio handler later writes the current
            // selections into this object.
            this._sysSetting.GetLiveMonitorInfo(out this._liveMonitorInfo);
        }

        /// <summary>
        /// 制御項目初期化
        /// </summary>
        /// <remarks>
        /// 画面表示に先立ち制御項目を初期化する。
        /// </remarks>
        private void InitializeControlsItems() {
            // ライブ監視の開始時表示（監視モード情報を元に制御に対して反映）
            // グループ：シーケンス、シーケンス：グループ
            var status = this._liveMonitorInfo.StartMonitorStatus != START_MONITOR_STATUS_GROUP
                             ? START_MONITOR_STATUS_GROUP
                             : START_MONITOR_STATUS_SEQUENCE;

            // The tables are built for the opposite of the stored mode. DispMonitorLiveInfo later
            // checks the stored mode's radio, and rdoStartMonitor_CheckedChanged then treats these
            // tables as the previous mode, copies their selections out and rebuilds for the stored
            // mode. A stored status of 0 (group) builds sequence tables here; any other value
            // builds group tables.
            this.InitializeControlStartMonitor(status);

            //画面切替間隔
            this.cboStartMonitorSequence.DataSource = this._sequenceIntervals.Clone();
            // The interval list bound above is a shallow copy made by Array.Clone, so the combo
            // gets its own array holding the same 13 items. ItemName and ItemValue are the
            // SequenceIntervalItem properties read for the display text and the value.
            this.cboStartMonitorSequence.DisplayMember = "ItemName";
            this.cboStartMonitorSequence.ValueMember = "ItemValue";
        }

        /// <summary>
        /// 開始時表示制御の初期
        /// </summary>
        /// <param name="status">シーケンスかグループの状態</param>
        /// <remarks></remarks>
        private void InitializeControlStartMonitor(int status) {
            // Each slot gets its own DataTable. Combos bound to the same list object within one
            // BindingContext share a CurrencyManager, so their selections would move together.
            var dtbSequence  = new DataTable(START_MONITOR_COMBOBOX);
            var dtbSequence1 = new DataTable(START_MONITOR_COMBOBOX1);
            var dtbSequence2 = new DataTable(START_MONITOR_COMBOBOX2);
            var dtbSequence3 = new DataTable(START_MONITOR_COMBOBOX3);

            // DataTableはメモリ上の追加のため、コンピューターのカルチャ設定に依存させない
            dtbSequence.Locale = CultureInfo.InvariantCulture;
            // These column names are the ones set later as DisplayMember and ValueMember. The
            // value column is typed int, so a stored int finds its row when selected, and
            // SelectedValue unboxes with an int cast.
            dtbSequence.Columns.Add(DISPLAY_MEMBER_NAME, typeof(string));
            dtbSequence.Columns.Add(VALUE_MEMBER_NAME, typeof(int));

            dtbSequence1.Locale = CultureInfo.InvariantCulture;
            dtbSequence1.Columns.Add(DISPLAY_MEMBER_NAME, typeof(string));
            dtbSequence1.Columns.Add(VALUE_MEMBER_NAME, typeof(int));

            dtbSequence2.Locale = CultureInfo.InvariantCulture;
            dtbSequence2.Columns.Add(DISPLAY_MEMBER_NAME, typeof(string));
            dtbSequence2.Columns.Add(VALUE_MEMBER_NAME, typeof(int));

            dtbSequence3.Locale = CultureInfo.InvariantCulture;
            dtbSequence3.Columns.Add(DISPLAY_MEMBER_NAME, typeof(string));
            dtbSequence3.Columns.Add(VALUE_MEMBER_NAME, typeof(int));

            // Row 0 in every table is the unknown entry with value 0. Each fallback that sets
            // SelectedValue to 0 selects this row, and DispStartMonitor maps any stored value
            // below 1 to it.
            dtbSequence.Rows.Add(this._resourceManager.GetString("EQP_CTL_UNKNOWN"), 0);
            dtbSequence1.Rows.Add(this._resourceManager.GetString("EQP_CTL_UNKNOWN"), 0);
            dtbSequence2.Rows.Add(this._resourceManager.GetString("EQP_CTL_UNKNOWN"), 0);
            dtbSequence3.Rows.Add(this._resourceManager.GetString("EQP_CTL_UNKNOWN"), 0);

            if (status == START_MONITOR_STATUS_GROUP) {
                foreach (GroupSettingModel wGroupSettingModel in this._colGroupSettingModel) {
                    //条件付きのコンボボックスの作成
                    var entry = false;
                    // ScreenCount 301 or 302 counts as three cameras; any other ScreenCount is
                    // taken as the camera count itself.
                    var cameraCount = wGroupSettingModel.ScreenCount;    //分割数
                    //特殊レイアウト（301, 302）の場合
                    if ((wGroupSettingModel.ScreenCount == 301) || (wGroupSettingModel.ScreenCount == 302)) {   //特殊レイアウトの時にはカメラ台数は「3」
                        cameraCount = 3;
                    }
                    //「カメラ制御」オプションが無い場合、最大16分割クリックアウトしか表示不可
                    // →16分割を超えるクリックアウトは表示不可にする。
                    if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.CameraControl)) {
                        // Without the camera control option, only groups of at most 16 cameras are
                        // listed. A ScreenCount of 25 is left out, while 302 (counted as 3) is
                        // kept. With the option, every group is listed.
                        if (cameraCount <= 16) {
                            entry = true;
                        }
                    }
                    else {
                        entry = true;
                    }

                    // Each accepted entry goes into all four tables, so every slot offers the same
                    // choices.
                    if (entry) { 
                        dtbSequence.Rows.Add(wGroupSettingModel.GroupName, wGroupSettingModel.CameraGroupSeq);
                        dtbSequence1.Rows.Add(wGroupSettingModel.GroupName, wGroupSettingModel.CameraGroupSeq);
                        dtbSequence2.Rows.Add(wGroupSettingModel.GroupName, wGroupSettingModel.CameraGroupSeq);
                        dtbSequence3.Rows.Add(wGroupSettingModel.GroupName, wGroupSettingModel.CameraGroupSeq);
                    }
                }
            }
            else {
                foreach (SequenceListModel wSequenceListModel in this._colSeqSettingModel) {
                    bool entry = false;
                    //「カメラ制御」オプションが無い場合、最大16分割クリックアウトしか表示不可
                    // →16分割を超えるクリックアウトは表示不可にする。
                    if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.CameraControl)) {
                        //クリックアウトされるグループの分割数から章表示の可否を決める。
                        for (int i = wSequenceListModel.SeqCameraGroupData.Count - 1; i >= 0; i--) {
                            // Without the option, a sequence is listed when at least one of its
                            // SeqCameraGroupData entries has a ScreenCount of 16 or less. The scan
                            // runs from the last entry down and stops at the first match, and a
                            // sequence with no entries is left out. Unlike the group branch, 301
                            // and 302 are not mapped to 3 here.
                            if (wSequenceListModel.SeqCameraGroupData[i].ScreenCount <= 16) {
                                entry = true; //1つでも条件にあれば通常通りの表示
                                break;
                            }
                        }
                    }
                    else {
                        entry = true; //「カメラ制御」オプションがあれば無条件に通常表示
                    }

                    if (entry) {  //章表示可否で表示
                        dtbSequence.Rows.Add(wSequenceListModel.SequenceName, wSequenceListModel.SequenceSeq);
                        dtbSequence1.Rows.Add(wSequenceListModel.SequenceName, wSequenceListModel.SequenceSeq);
                        dtbSequence2.Rows.Add(wSequenceListModel.SequenceName, wSequenceListModel.SequenceSeq);
                        dtbSequence3.Rows.Add(wSequenceListModel.SequenceName, wSequenceListModel.SequenceSeq);
                    }
                }
            }

            // 開始時表示コンボボックス（初回）
            this.cboStartMonitor.DataSource = dtbSequence;
            // DataSource is assigned before DisplayMember and ValueMember. Binding a new table
            // replaces the rows and selection the combo had before.
            this.cboStartMonitor.DisplayMember = DISPLAY_MEMBER_NAME;
            this.cboStartMonitor.ValueMember = VALUE_MEMBER_NAME;

            // 開始時表示コンボボックス（2回目以降）
            this.cboStartMonitor1.DataSource = dtbSequence1;
            // The second to fourth slots are bound the same way, each to its own table.
            this.cboStartMonitor1.DisplayMember = DISPLAY_MEMBER_NAME;
            this.cboStartMonitor1.ValueMember = VALUE_MEMBER_NAME;

            // 開始時表示コンボボックス（2回目以降）
            this.cboStartMonitor2.DataSource = dtbSequence2;
            this.cboStartMonitor2.DisplayMember = DISPLAY_MEMBER_NAME;
            this.cboStartMonitor2.ValueMember = VALUE_MEMBER_NAME;

            // 開始時表示コンボボックス（2回目以降）
            this.cboStartMonitor3.DataSource = dtbSequence3;
            this.cboStartMonitor3.DisplayMember = DISPLAY_MEMBER_NAME;
            this.cboStartMonitor3.ValueMember = VALUE_MEMBER_NAME;
        }

        /// <summary>
        /// Applies the loaded settings once the tables are bound. The combos still hold the
        /// opposite mode's tables, so that mode's stored values are selected in them first.
        /// Checking the stored mode's radio then raises rdoStartMonitor_CheckedChanged, which
        /// copies those values back out, rebuilds the tables and selects the stored mode's own
        /// values.
        /// </summary>
        private void DispMonitorLiveInfo() {
            //開始時表示状態
            if (this._liveMonitorInfo.StartMonitorStatus == START_MONITOR_STATUS_GROUP) {
                //グループ選択
                this.cboStartMonitor.SelectedValue = this._liveMonitorInfo.StartSequenceSeq;      //初期表示をNGにする為、グループを設定
                // When the stored value matches no row, the combo is left with no selected row and
                // SelectedValue reads null, so 0 selects the unknown row. The handler then saves
                // that 0 into _liveMonitorInfo.
                if (this.cboStartMonitor.SelectedValue == null) {   //コンボボックスに該当するアイテムが無い場合
                    this.cboStartMonitor.SelectedValue = 0;         //「未定」
                }

                //グループ「２回目」選択
                this.cboStartMonitor1.SelectedValue = this._liveMonitorInfo.StartSequenceSeq1;    //初期表示をNGにする為、グループを設定
                if (this.cboStartMonitor1.SelectedValue == null) {   //コンボボックスに該当するアイテムが無い場合
                    this.cboStartMonitor1.SelectedValue = 0;         //「未定」
                }

                //グループ「３回目」選択
                this.cboStartMonitor2.SelectedValue = this._liveMonitorInfo.StartSequenceSeq2;    //初期表示をNGにする為、グループを設定
                if (this.cboStartMonitor2.SelectedValue == null) {   //コンボボックスに該当するアイテムが無い場合
                    this.cboStartMonitor2.SelectedValue = 0;         //「未定」
                }

                //グループ「４回目」選択
                this.cboStartMonitor3.SelectedValue = this._liveMonitorInfo.StartSequenceSeq3;    //初期表示をNGにする為、グループを設定
                if (this.cboStartMonitor3.SelectedValue == null) {   //コンボボックスに該当するアイテムが無い場合
                    this.cboStartMonitor3.SelectedValue = 0;         //「未定」
                }

                // The other radio is cleared first, which raises no rebuild because the handler
                // ignores an unchecked sender. The assignment that checks the stored mode's radio
                // then drives the rebuild.
                this.rdoStartMonitorSequence.Checked = false;
                this.rdoStartMonitorGroup.Checked = true;
            }
            else {
                //シーケンス選択
                this.cboStartMonitor.SelectedValue = this._liveMonitorInfo.StartGroupSeq;      //初期シーケンスを設定
                // In the sequence branch the combos hold group tables, so the stored group values
                // are selected for the handler to copy back.
                if (this.cboStartMonitor.SelectedValue == null) {   //コンボボックスに該当するアイテムが無い場合
                    this.cboStartMonitor.SelectedValue = 0;         //「未定」
                }

                //シーケンス「２回目」選択
                this.cboStartMonitor1.SelectedValue = this._liveMonitorInfo.StartGroupSeq1;    //初期シーケンスを設定
                if (this.cboStartMonitor1.SelectedValue == null) {   //コンボボックスに該当するアイテムが無い場合
                    this.cboStartMonitor1.SelectedValue = 0;         //「未定」
                }

                //シーケンス「３回目」選択
                this.cboStartMonitor2.SelectedValue = this._liveMonitorInfo.StartGroupSeq2;    //初期シーケンスを設定
                if (this.cboStartMonitor2.SelectedValue == null) {   //コンボボックスに該当するアイテムが無い場合
                    this.cboStartMonitor2.SelectedValue = 0;         //「未定」
                }

                //シーケンス「４回目」選択
                this.cboStartMonitor3.SelectedValue = this._liveMonitorInfo.StartGroupSeq3;    //初期シーケンスを設定
                if (this.cboStartMonitor3.SelectedValue == null) {   //コンボボックスに該当するアイテムが無い場合
                    this.cboStartMonitor3.SelectedValue = 0;         //「未定」
                }

                this.rdoStartMonitorSequence.Checked = true;
                this.rdoStartMonitorGroup.Checked = false;
            }

            // When the radio change above ran the handler, this call reselects the same remembered
            // values. The interval that follows is matched against ItemValue, and a stored
            // interval not among the 13 leaves that combo with no selection.
            this.DispStartMonitor(this._liveMonitorInfo.StartMonitorStatus);

            //画面切替間隔一覧表示
            this.cboStartMonitorSequence.SelectedValue = this._liveMonitorInfo.SequenceInterval;
        }

        /// <summary>
        /// 開始時表示を表示
        /// </summary>
        /// <param name="StartMonitorStatus"></param>
        /// <remarks></remarks>
        private void DispStartMonitor(int StartMonitorStatus) {
            // 開始時表示（監視情報を基に制御に対して反映）
            if (StartMonitorStatus == START_MONITOR_STATUS_GROUP) {
                //グループ選択
                this.cboStartMonitor.SelectedValue = (this._liveMonitorInfo.StartGroupSeq < 1) ? 0 : this._liveMonitorInfo.StartGroupSeq;  //開始時表示グループのセット。「0」は「未定」
                // The StartMonitorStatus passed in must match the tables currently bound. Values
                // below 1 map to the unknown row. A positive value that names no listed group,
                // such as one dropped by the 16-camera rule, finds no row and also falls back to
                // 0.
                if (this.cboStartMonitor.SelectedValue == null)  { //コンボボックスに該当するアイテムが無い場合
                    this.cboStartMonitor.SelectedValue = 0;        //「未定」
                }

                this.cboStartMonitor1.SelectedValue = (this._liveMonitorInfo.StartGroupSeq1 < 1) ? 0 : this._liveMonitorInfo.StartGroupSeq1;  //開始時表示グループのセット。「0」は「未定」
                if (this.cboStartMonitor1.SelectedValue == null) { //コンボボックスに該当するアイテムが無い場合
                    this.cboStartMonitor1.SelectedValue = 0;       //「未定」
                }

                this.cboStartMonitor2.SelectedValue = (this._liveMonitorInfo.StartGroupSeq2 < 1) ? 0 : this._liveMonitorInfo.StartGroupSeq2;  //開始時表示グループのセット。「0」は「未定」
                if (this.cboStartMonitor2.SelectedValue == null) { //コンボボックスに該当するアイテムが無い場合
                    this.cboStartMonitor2.SelectedValue = 0;       //「未定」
                }

                this.cboStartMonitor3.SelectedValue = (this._liveMonitorInfo.StartGroupSeq3 < 1) ? 0 : this._liveMonitorInfo.StartGroupSeq3;  //開始時表示グループのセット。「0」は「未定」
                if (this.cboStartMonitor3.SelectedValue == null) { //コンボボックスに該当するアイテムが無い場合
                    this.cboStartMonitor3.SelectedValue = 0;       //「未定」
                }
            }
            else {
                // The sequence branch applies the same rule to the StartSequenceSeq values against
                // the sequence tables.
                this.cboStartMonitor.SelectedValue = (this._liveMonitorInfo.StartSequenceSeq < 1) ? 0 : this._liveMonitorInfo.StartSequenceSeq;  //開始時表示シーケンスのセット。「0」は「未定」
                if (this.cboStartMonitor.SelectedValue == null) { //コンボボックスに該当するアイテムが無い場合
                    this.cboStartMonitor.SelectedValue = 0;       //「未定」
                }

                this.cboStartMonitor1.SelectedValue = (this._liveMonitorInfo.StartSequenceSeq1 < 1) ? 0 : this._liveMonitorInfo.StartSequenceSeq1;//開始時表示シーケンスのセット。「0」は「未定」
                if (this.cboStartMonitor1.SelectedValue == null) { //コンボボックスに該当するアイテムが無い場合
                    this.cboStartMonitor1.SelectedValue = 0;       //「未定」
                }

                this.cboStartMonitor2.SelectedValue = (this._liveMonitorInfo.StartSequenceSeq2 < 1) ? 0 : this._liveMonitorInfo.StartSequenceSeq2;//開始時表示シーケンスのセット。「0」は「未定」
                if (this.cboStartMonitor2.SelectedValue == null) { //コンボボックスに該当するアイテムが無い場合
                    this.cboStartMonitor2.SelectedValue = 0;       //「未定」
                }

                this.cboStartMonitor3.SelectedValue = (this._liveMonitorInfo.StartSequenceSeq3 < 1) ? 0 : this._liveMonitorInfo.StartSequenceSeq3;//開始時表示シーケンスのセット。「0」は「未定」
                if (this.cboStartMonitor3.SelectedValue == null) { //コンボボックスに該当するアイテムが無い場合
                    this.cboStartMonitor3.SelectedValue = 0;       //「未定」
                }
            }
        }

        /// <summary>
        /// 監視モード情報設定
        /// </summary>
        /// <returns>設定後の監視モード情報</returns>
        /// <remarks>
        /// 表示指定されたデータをモデルに入れる。
        /// </remarks>
        private LiveMonitorSettingModel SetMonitorLiveInfo() {
            // Builds a fresh model rather than editing _liveMonitorInfo.
            var wLiveCtlInfo = new LiveMonitorSettingModel();

            wLiveCtlInfo.ManagementSeq = this._liveMonitorInfo.ManagementSeq;       //情報管理テーブル識別情報を取得時の値で再設定

            wLiveCtlInfo.MonitorUseFlag = true;                                    //画面は表示中なので、使用中をセットしておく

            // The status is 0 for group and 1 for sequence, taken from the radio rather than from
            // the stored settings.
            wLiveCtlInfo.StartMonitorStatus = (this.rdoStartMonitorGroup.Checked) ? START_MONITOR_STATUS_GROUP : START_MONITOR_STATUS_SEQUENCE;  //開始時のグループシーケンス区分を保存

            //グループシーケンス最後の選択インデックスを保存
            if (this.rdoStartMonitorGroup.Checked) {   //グループが選択されていた場合
                // CheckMonitorLiveInfo runs first in btnSet_Click, so each SelectedValue here is
                // non-null when the int casts unbox it. The hidden mode's values come from
                // _liveMonitorInfo, which the radio handler refreshed with the last selections
                // made in that mode, so both modes' choices are saved.
                wLiveCtlInfo.StartGroupSeq = (int)this.cboStartMonitor.SelectedValue;               //グループ選択を保存
                wLiveCtlInfo.StartGroupSeq1 = (int)this.cboStartMonitor1.SelectedValue;             //グループ選択を保存
                wLiveCtlInfo.StartGroupSeq2 = (int)this.cboStartMonitor2.SelectedValue;             //グループ選択を保存
                wLiveCtlInfo.StartGroupSeq3 = (int)this.cboStartMonitor3.SelectedValue;             //グループ選択を保存

                wLiveCtlInfo.StartSequenceSeq = this._liveMonitorInfo.StartSequenceSeq;             //シーケンスは表示時の値を保存するだけ
                wLiveCtlInfo.StartSequenceSeq1 = this._liveMonitorInfo.StartSequenceSeq1;           //シーケンスは表示時の値を保存するだけ
                wLiveCtlInfo.StartSequenceSeq2 = this._liveMonitorInfo.StartSequenceSeq2;           //シーケンスは表示時の値を保存するだけ
                wLiveCtlInfo.StartSequenceSeq3 = this._liveMonitorInfo.StartSequenceSeq3;           //シーケンスは表示時の値を保存するだけ
            }
            else {  //シーケンスが選択されていた場合
                // Sequence mode mirrors this: the group values come from _liveMonitorInfo and the
                // sequence values from the combos.
                wLiveCtlInfo.StartGroupSeq = this._liveMonitorInfo.StartGroupSeq;                   //グループは表示時の値を保存するだけ
                wLiveCtlInfo.StartGroupSeq1 = this._liveMonitorInfo.StartGroupSeq1;                 //グループは表示時の値を保存するだけ
                wLiveCtlInfo.StartGroupSeq2 = this._liveMonitorInfo.StartGroupSeq2;                 //グループは表示時の値を保存するだけ
                wLiveCtlInfo.StartGroupSeq3 = this._liveMonitorInfo.StartGroupSeq3;                 //グループは表示時の値を保存するだけ

                wLiveCtlInfo.StartSequenceSeq = (int)this.cboStartMonitor.SelectedValue;            //シーケンス選択を保存
                wLiveCtlInfo.StartSequenceSeq1 = (int)this.cboStartMonitor1.SelectedValue;          //シーケンス選択を保存
                wLiveCtlInfo.StartSequenceSeq2 = (int)this.cboStartMonitor2.SelectedValue;          //シーケンス選択を保存
                wLiveCtlInfo.StartSequenceSeq3 = (int)this.cboStartMonitor3.SelectedValue;          //シーケンス選択を保存
            }

            // This is the chosen interval item's ItemValue, for example 15000 for the fourth
            // entry.
            wLiveCtlInfo.SequenceInterval = (int)this.cboStartMonitorSequence.SelectedValue;       //表示間隔

            return wLiveCtlInfo;
        }

        /// <summary>
        /// データチェック
        /// </summary>
        /// <returns>チェックした結果</returns>
        private bool CheckMonitorLiveInfo() {
            // The result starts true and is only ever set to false. Every combo is checked even
            // after a failure, so all empty ones turn red in one pass.
            bool wCheckRes = true;

            //開始時表示グループのチェック
            if (cboStartMonitor.SelectedValue == null) {
                // SelectedValue is null when the combo has no selected row.
                wCheckRes = false;
                this.cboStartMonitor.BackColor = Color.Red;  //エラーアイテムを赤色に変更
            }
            else if (this.cboStartMonitor.BackColor.Equals(Color.Red)) {    //赤色の場合
                // Only a red background is reset, so a combo corrected since the last attempt
                // returns to the window colour, and any other colour is left alone.
                this.cboStartMonitor.BackColor = SystemColors.Window;        //赤色アイテムを通常色に戻す
            }

            //開始時表示グループの２カラム目のチェック
            if (cboStartMonitor1.SelectedValue == null) {
                wCheckRes = false;
                this.cboStartMonitor1.BackColor = Color.Red;  //エラーアイテムを赤色に変更
            }
            else if (this.cboStartMonitor1.BackColor.Equals(Color.Red)) {    //赤色の場合
                this.cboStartMonitor1.BackColor = SystemColors.Window;        //赤色アイテムを通常色に戻す
            }

            //開始時表示グループの３カラム目のチェック
            if (cboStartMonitor2.SelectedValue == null) {
                wCheckRes = false;
                this.cboStartMonitor2.BackColor = Color.Red;  //エラーアイテムを赤色に変更
            }
            else if (this.cboStartMonitor2.BackColor.Equals(Color.Red)) {    //赤色の場合
                this.cboStartMonitor2.BackColor = SystemColors.Window;        //赤色アイテムを通常色に戻す
            }

            //開始時表示グループの４カラム目のチェック
            if (cboStartMonitor3.SelectedValue == null) {
                wCheckRes = false;
                this.cboStartMonitor3.BackColor = Color.Red;  //エラーアイテムを赤色に変更
            }
            else if (this.cboStartMonitor3.BackColor.Equals(Color.Red)) {    //赤色の場合
                this.cboStartMonitor3.BackColor = SystemColors.Window;        //赤色アイテムを通常色に戻す
            }



            // The interval combo has no fallback on load. A stored interval outside the 13 choices
            // leaves it empty, and this check then blocks saving until an interval is chosen.
            if (this.cboStartMonitorSequence.SelectedValue == null) {
                wCheckRes = false;
                this.cboStartMonitorSequence.BackColor = Color.Red;  //エラーアイテムを赤色に変更
            }
            else if (this.cboStartMonitorSequence.BackColor.Equals(Color.Red)) { //赤色の場合
                this.cboStartMonitorSequence.BackColor = SystemColors.Window;    //赤色アイテムを通常色に戻す
            }

            return wCheckRes;
        }
        #endregion

        ////////////////////////////////////////////////////////////////////////////////////////////////////////////////
        #region フォーム変数

        private ResourceManager _resourceManager = new System.Resources.ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemMonitorLive).Assembly);

        /// <summary>
        /// システム設定の変数
        /// </summary>
        /// <remarks></remarks>
        private SettingSystemSetting _sysSetting = new SettingSystemSetting();
        /// <summary>
        /// 監視モード情報の変数
        /// </summary>
        /// <remarks></remarks>
        private LiveMonitorSettingModel _liveMonitorInfo = new LiveMonitorSettingModel();
        /// <summary>
        /// シーケンスリストの変数
        /// </summary>
        /// <remarks></remarks>
        private Collection<SequenceListModel> _colSeqSettingModel = new Collection<SequenceListModel>();  //シーケンスリスト
        /// <summary>
        /// Filled once by CreateSelectItems at load. InitializeControlStartMonitor rereads this
        /// same list each time group tables are rebuilt.
        /// </summary>
        private Collection<GroupSettingModel> _colGroupSettingModel = new Collection<GroupSettingModel>();


        /// <summary>
        /// シーケンス間隔アイテムの変数
        /// </summary>
        /// <remarks></remarks>
        private SequenceIntervalItem[] _sequenceIntervals = new SequenceIntervalItem[13];        //画面切替間隔の最大値設定分
        #endregion

        ////////////////////////////////////////////////////////////////////////////////////////////////////////////////
        #region フォーム定数

        /// <summary>
        /// 表示名
        /// </summary>
        /// <remarks></remarks>
        private const string DISPLAY_MEMBER_NAME = "DisplayMember";

        /// <summary>
        /// 値名
        /// </summary>
        /// <remarks></remarks>
        private const string VALUE_MEMBER_NAME = "ValueMember";

        /// <summary>
        /// レベルのコンボボックス
        /// </summary>
        /// <remarks></remarks>
        private const string LEVEL_COMBOBOX = "LevelComboBox";

        /// <summary>
        /// 開始時表示のコンボボックス
        /// </summary>
        private const string START_MONITOR_COMBOBOX = "StartMonitorComboBox";

        /// <summary>
        /// 開始時表示のコンボボックスの1番目
        /// </summary>
        private const string START_MONITOR_COMBOBOX1 = "StartMonitorComboBox1";

        /// <summary>
        /// 開始時表示のコンボボックスの2番目
        /// </summary>
        private const string START_MONITOR_COMBOBOX2 = "StartMonitorComboBox2";

        /// <summary>
        /// 開始時表示のコンボボックスの3番目
        /// </summary>
        private const string START_MONITOR_COMBOBOX3 = "StartMonitorComboBox3";

        /// <summary>
        /// 開始時表示状態のグループ
        /// </summary>
        /// <remarks></remarks>
        private const int START_MONITOR_STATUS_GROUP = 0;

        /// <summary>
        /// 開始時表示状態のシーケンス
        /// </summary>
        /// <remarks></remarks>
        private const int START_MONITOR_STATUS_SEQUENCE = 1;
        #endregion
    }
}
