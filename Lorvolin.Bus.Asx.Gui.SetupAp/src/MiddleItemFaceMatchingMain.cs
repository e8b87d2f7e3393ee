/*
 * Keeps a list of server entries of equipment type 4 on a settings screen, and adds, edits and
 * deletes them through a registration dialog and confirmation prompts. Each change that is saved
 * is followed by the same steps: reinitialize equipment for the current user, ask the remote
 * service object to reinitialize its alarm receiver (restarting the service if that call throws),
 * then reload the list and recompute the button states. The field _equipments holds the most
 * recently loaded models. Each list row stores its equipment id in a fourth subitem, which is how
 * a selected row is matched back to its model. A nested comparer sorts rows by the clicked column
 * and reverses direction on repeated clicks.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Resources;
using System.Text;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.AsServices;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.RegistryLib;
using Lorvolin.Bus.Asx.FW.RemoteObjects;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 中項目_[顔照合設定]用のコントロール
    /// </summary>
    public partial class MiddleItemFaceMatchingMain : MiddleItemBase
    {
        #region 定数
        /// <summary>
        /// Tab index constants; the tab switch handler matches SelectedIndex against these values
        /// and maps each to an equipment type passed to GetTabEquipmentList.
        /// </summary>
        private const int TAB_RECORDER = 0;
        private const int TAB_ENCODER = 1;
        private const int TAB_CAMERA = 2;
        private const int TAB_DECODER = 3;
        private const int TAB_FMSERVER = 4;
		private const string HD316A_V2 = "WJ-HD350-V2";
        private const string HD316A = "WJ-HD316A";
        private const string HD316AS_FACT = "WJ-HD316-AS";
        private const string HD316AS_DISPLAY = "WJ-HD316";
        private const string HD309AS_FACT = "WJ-HD309-AS";
        private const string HD309AS_DISPLAY = "WJ-HD309";
        #endregion

        #region メンバ変数
        /// <summary>
        /// Loads localized strings from the Strings resource in the assembly that contains
        /// MiddleItemEquipmentMain; every message box and the tab title read their text through it.
        /// </summary>
        private ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemEquipmentMain).Assembly);
        /// <summary>
        /// One settings instance shared by all handlers for list loading, detail lookup, usage
        /// checks and deletion.
        /// </summary>
        private EquipmentSetting _eqSetting = new EquipmentSetting();
        /// <summary>
        /// Selects which equipment type GetEquipmentInfoList requests and which switch branches
        /// run; it must be set before that method is called.
        /// </summary>
        private short _equipmentType;

        /// <summary>
        /// 機器情報格納用コレクション
        /// </summary>
        private Collection<EquipmentModel> _equipments = new Collection<EquipmentModel>();
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MiddleItemFaceMatchingMain()
        {
            APLog.Print("SetupAp", APLog.LogLevel.Up, "MiddleItemEquipmentMain.MiddleItemEquipmentMain()");

            // Controls must exist before anything else touches them; the constructor then sets
            // only the tab title.
            InitializeComponent();

            // TabName comes from the resource key, so the title follows the UI culture of the
            // resource lookup.
            TabName = _resourceManager.GetString("CMM_CTL_MIDDLE_TITLE_FACEMATCHING");
        }
        #endregion

        #region イベントハンドラ

        /// <summary>
        /// クラス初期化処理
        /// </summary>
        private void MiddleItemFaceMatchingMain_Load(object sender, EventArgs e)
        {
            APLog.Print("SetupAp", APLog.LogLevel.Up, "MiddleItemEquipmentMain.MiddleItemEquipmentMain_Load()");

            // Shows a wait cursor during loading; the original cursor is saved so it can be
            // restored at the end of the handler.
            Cursor orgCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // Installs a default comparer (column 0, ascending) so later column clicks can read
            // its Col and Order without a null check.
            lvwFMServerList.ListViewItemSorter = new ListViewItemComparer();

            //中項目が持つテキスト情報を設定する
            //表示最大台数を画面に反映
            int limit = ConstantManager.Instance.GetAsInt("MaxFaceServer");
            // The maximum is formatted with the invariant culture, so it shows plain digits, e.g.
            // a limit of 8 displays as "8".
            this.lblFMSMaximumCount.Text = limit.ToString("d", System.Globalization.CultureInfo.InvariantCulture);

            // Type 4 is the only type for which GetEquipmentInfoList fills lvwFMServerList, so it
            // must be set before the reload below.
            _equipmentType = 4;
            //機器一覧を取得し、ListViewに追加
            GetEquipmentInfoList();

            //ボタン状態を初期化
            InitializeFMServerTabButtonEnabled();
            Cursor.Current = orgCursor;
        }

        /// <summary>
        /// 選択されたカメラタイプ・レコーダのボタンを初期化する
        /// </summary>
        private void InitializeButtonEnabled()
        {
            //FMサーバボタンを初期化する
            InitializeFMServerTabButtonEnabled();
        }

        /// <summary>
        /// FMサーバータブのボタンの活性状態を初期化する
        /// </summary>
        private void InitializeFMServerTabButtonEnabled()
        {
            // The limit is read fresh on each call, so the Add button follows the current
            // configured maximum rather than a cached one.
            int limit = ConstantManager.Instance.GetAsInt("MaxFaceServer");

            //サーバ追加ボタン
            if (lvwFMServerList.Items.Count >= limit)
            {
                // At or above the limit, adding is blocked; e.g. with a limit of 5, a count of 5
                // disables Add and a count of 4 enables it.
                btnFMServerAdd.Enabled = false;
            }
            else
            {
                btnFMServerAdd.Enabled = true;
            }

            //サーバ編集・削除ボタン
            if (lvwFMServerList.SelectedIndices.Count < 1)
            {
                // With no selection there is nothing to edit or delete.
                btnFMServerUpdate.Enabled = false;
                btnFMServerDelete.Enabled = false;
            }
            else if (lvwFMServerList.SelectedIndices.Count > 1)
            {
                // With several rows selected, Delete works on all of them, but Update reads only
                // the first selected model, so it is allowed only for exactly one row.
                btnFMServerUpdate.Enabled = false;
                btnFMServerDelete.Enabled = true;
            }
            else
            {
                // Exactly one row selected: both Update and Delete are enabled, which guarantees
                // the handlers' SelectedEquipments[0] exists.
                btnFMServerUpdate.Enabled = true;
                btnFMServerDelete.Enabled = true;
            }
        }

        /// <summary>
        /// 選択中一覧のカメラ情報を順序も含めて参照渡しで取得する
        /// </summary>
        /// <param name="equipmentList">選択したカメラ一覧(順序も含む)</param>
        /// <param name="SelectedEquipments">選択中一覧が返ってくる</param>
        private void GetSelectedEquipments(ListView equipmentList, Collection<EquipmentModel> SelectedEquipments)
        {
            //選択中一覧を取得する
            foreach (ListViewItem selectedItem in equipmentList.SelectedItems)
            {
                // Searches the last loaded _equipments list, so the result reflects the most
                // recent GetEquipmentInfoList call, not the stored data at this moment.
                foreach (EquipmentModel equipment in _equipments)
                {
                    // Subitem 3 holds the equipment id written by GetEquipmentInfoList; it is
                    // parsed with the invariant culture and compared to each model's id.
                    if (equipment.EquipmentId.Equals(Convert.ToInt32(selectedItem.SubItems[3].Text,
                                                                    System.Globalization.CultureInfo.InvariantCulture)))
                    {
                        SelectedEquipments.Add(equipment);
                        // Stops at the first match, so each selected row adds at most one model; a
                        // row with no matching id adds nothing.
                        break;
                    }
                }
            }
        }
        
        /// <summary>
        /// 追加ボタン クリックイベント
        /// </summary>
        private void btnFMServerAdd_Click(object sender, EventArgs e)
        {
            APLog.Print("SetupAp", APLog.LogLevel.Up, "MiddleItemEquipmentMain.btnAdd_Click()");

            Cursor orgCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            bool isSaved = false;

            Collection<EquipmentModel> equipments;
            // The dialog receives every stored equipment, not only type 4, by calling the overload
            // that takes no type.
            _eqSetting.GetEquipmentInfoList(out equipments);
            MiddleItemFaceMatchingServerRegistForm dialog = new MiddleItemFaceMatchingServerRegistForm(equipments);
            dialog.ShowDialog();
            // Only an OK result counts as saved; any other way of closing the dialog skips
            // reinitialization.
            isSaved = (dialog.DialogResult == DialogResult.OK) ? true : false;
            dialog.Dispose();
            dialog = null;

            //再初期化
            if (isSaved)
            {
                // Reloads equipment state for the current user so the new server takes effect
                // before the remote service is notified.
                EquipmentInitializer.Initialize(SetupData.Instance.UserID);

                try
                {
                    ServiceRemoteObject clientObj =
                        (ServiceRemoteObject)RemoteObjectManager.
                            Instance.GetRemoteObjectClient("ServiceRemoteObject");
                    // Tells the running service to reinitialize its alarm receiver so it picks up
                    // the changed equipment.
                    clientObj.InitializeLorvolinAlarmReceiver();
                }
                catch (Exception)
                {
                    // Any failure to reach or call the service triggers a restart; the warning
                    // appears only when the restart returns true.
                    bool rc = RestartService.restart();
                    if (rc)
                    {
                        MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_SERVICE_ERR"),
                            _resourceManager.GetString("COM_MSG_CAPTION_SERVICE_ERR"),
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }

            //機器一覧を取得し、ListViewに追加
            GetEquipmentInfoList();

            // The list is reloaded even when the dialog was cancelled, and the button states are
            // then recomputed against the new row count.
            InitializeButtonEnabled();
            Cursor.Current = orgCursor;
        }

        /// <summary>
        /// 編集ボタン クリックイベント
        /// </summary>
        private void btnFMServerUpdate_Click(object sender, EventArgs e)
        {
            // Relies on exactly one selected row, which InitializeFMServerTabButtonEnabled
            // enforces by enabling Update only in that case.
            APLog.Print("SetupAp", APLog.LogLevel.Up, "MiddleItemEquipmentMain.btnDecUpdate_Click()");

            Cursor orgCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            Collection<EquipmentModel> SelectedEquipments = new Collection<EquipmentModel>();
            GetSelectedEquipments(lvwFMServerList, SelectedEquipments);

            //カメラ情報をクリア
            SelectedEquipments[0].CameraList.Clear();
            //顔特別照合サーバ情報取得
            ServerNodeInfoData nodeInfoData;
            // The camera list is cleared first so that GetFMServerCameraInfo refills it from
            // stored data instead of adding to stale entries; the method may also return node info
            // for the dialog.
            EquipmentModel selectedEquipment = SelectedEquipments[0];
            _eqSetting.GetFMServerCameraInfo(ref selectedEquipment, out nodeInfoData);

            //dlg初期化
            bool isSaved = false;
            //サーバ名称重複チェックをするために必要
            Collection<EquipmentModel> equipments;
            // The full equipment list is passed so the dialog can check the new server name
            // against existing names.
            _eqSetting.GetEquipmentInfoList(out equipments);
            MiddleItemFaceMatchingServerRegistForm dialog = new MiddleItemFaceMatchingServerRegistForm(equipments, SelectedEquipments[0], nodeInfoData);
            dialog.ShowDialog();
            isSaved = (dialog.DialogResult == DialogResult.OK) ? true : false;
            dialog.Dispose();
            dialog = null;

            //再初期化
            if (isSaved)
            {
                // Same reinitialize-and-notify sequence as in the Add handler, run only when the
                // dialog returned OK.
                EquipmentInitializer.Initialize(SetupData.Instance.UserID);

                try
                {
                    ServiceRemoteObject clientObj =
                        (ServiceRemoteObject)RemoteObjectManager.
                            Instance.GetRemoteObjectClient("ServiceRemoteObject");
                    clientObj.InitializeLorvolinAlarmReceiver();
                }
                catch (Exception)
                {
                    bool rc = RestartService.restart();
                    if (rc)
                    {
                        MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_SERVICE_ERR"),
                            _resourceManager.GetString("COM_MSG_CAPTION_SERVICE_ERR"),
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }

            //機器一覧を取得し、ListViewに追加
            GetEquipmentInfoList();
            //顔特別監視開始方式　変更処理追加
            SetFaceSearchMonitorStarter();

            // After reloading, SetFaceSearchMonitorStarter rechecks the registry setting, because
            // an edit may have removed the last server that justified its value.
            InitializeButtonEnabled();
            Cursor.Current = orgCursor;
        }

        /// <summary>
        /// 削除ボタン クリックイベント
        /// </summary>
        private void btnFMServerDelete_Click(object sender, EventArgs e)
        {
            // Deletes every selected row, after a permission check and one or two confirmations.
            APLog.Print("SetupAp", APLog.LogLevel.Up, "MiddleItemEquipmentMain.btnFMServerDelete_Click()");

            Cursor orgCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            //ビューアー権限のサブ管理者はこの操作ができないようにとかもしれないのでチェック
            if (SetupData.Instance.AdminFlag == AdminType.General)
            {
                // Users with the General admin type get an information message and nothing is
                // deleted; the cursor is restored before every early return.
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"), _resourceManager.GetString("COM_MSG_CAPTION_SET"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                Cursor.Current = orgCursor;
                return;
            }

            //機器一覧を参照渡しする
            Collection<EquipmentModel> SelectedEquipments = new Collection<EquipmentModel>();
            // Maps the selected rows back to their models using the ids stored in subitem 3.
            GetSelectedEquipments(lvwFMServerList, SelectedEquipments);

            //カメラ情報をクリア
            SelectedEquipments[0].CameraList.Clear();

            //影響有無置き場
            bool noInfluence = true;

            //設定使用箇所を確認する
            foreach (var eq in SelectedEquipments)
            {
                //並び順機器に登録されているか、シフト機器に登録されているか
                if (_eqSetting.ConfirmEquipmentInfoUsage(eq) != EquipmentUsageStatus.NotUse)
                {
                    // Any selected server that is still in use, i.e. whose status is anything but
                    // NotUse, makes the impact warning below appear.
                    noInfluence = false;
                }
            }

            // The impact warning appears only when some server is in use; Cancel is the default
            // button, so pressing Enter aborts the deletion.
            if (!noInfluence &&
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_INFLUENCE"),
                    _resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
            {
                Cursor.Current = orgCursor;
                return;
            }

            //操作を行うと、データが削除されます。よろしいですか？
            if (MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_DELETE"),
                    _resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
            {
                Cursor.Current = orgCursor;
                return;
            }

            //削除
            foreach (EquipmentModel eq in SelectedEquipments)
            {
                // Deletes the stored record of each selected model in turn; the rows are removed
                // from the list only after this.
                _eqSetting.DeleteEquipmentInfo(eq);
            }

            //表示からも削除
            foreach (ListViewItem selected in lvwFMServerList.SelectedItems)
            {
                lvwFMServerList.Items.Remove(selected);
            }
            // Unlike Add and Update, reinitialization always runs here, because reaching this
            // point means data was deleted.
            EquipmentInitializer.Initialize(SetupData.Instance.UserID);

            try
            {
                ServiceRemoteObject clientObj =
                    (ServiceRemoteObject)RemoteObjectManager.
                        Instance.GetRemoteObjectClient("ServiceRemoteObject");
                clientObj.InitializeLorvolinAlarmReceiver();
            }
            catch (Exception)
            {
                bool rc = RestartService.restart();
                if (rc)
                {
                    MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_SERVICE_ERR"),
                        _resourceManager.GetString("COM_MSG_CAPTION_SERVICE_ERR"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            //機器一覧を取得し、ListViewに追加
            GetEquipmentInfoList();
            //顔特別監視開始方式　変更処理追加
            SetFaceSearchMonitorStarter();

            // Reloads from storage and resets buttons; with nothing selected after the reload,
            // Update and Delete become disabled.
            InitializeButtonEnabled();
            Cursor.Current = orgCursor;
        }
        
        /// <summary>
        /// lvwFMServerList の SelectedIndex 変更イベント
        /// </summary>
        private void lvwFMServerList_SelectedIndexChanged(object sender, EventArgs e)
        {
            APLog.Print("SetupAp", APLog.LogLevel.Up, "MiddleItemEquipmentMain.lvwFMServerList_SelectedIndexChanged()");

            // Selection changes only affect button states; no data is reloaded.
            InitializeFMServerTabButtonEnabled();
        }

        /// <summary>
        /// カラムヘッダクリック時の処理
        /// </summary>
        private void lvwFMServerList_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {
            APLog.Print("SetupAp", APLog.LogLevel.Up, "MiddleItemEquipmentMain.lvwFMServerList_ColumnClick()");

            //ソートの向きを決定
            SortOrder order = System.Windows.Forms.SortOrder.Ascending;    //デフォルトは昇順
            // Reads the comparer currently installed; Load and GetTabEquipmentList always install
            // one, so the cast has a value to work with.
            ListViewItemComparer beforeSoter = (ListViewItemComparer)this.lvwFMServerList.ListViewItemSorter;
            //既に同じ列に対してソートしていたら、向きを反転
            if (beforeSoter.Col == e.Column)
            {
                // Clicking the same column reverses the direction; e.g. after the default comparer
                // (column 0, ascending), a first click on column 0 sorts descending and a second
                // click sorts ascending again.
                order = (beforeSoter.Order == SortOrder.Descending) ?  //反転
                           System.Windows.Forms.SortOrder.Ascending : System.Windows.Forms.SortOrder.Descending;
            }
            // Assigning a new sorter makes the ListView sort again right away; a click on a
            // different column always starts ascending.
            this.lvwFMServerList.ListViewItemSorter = new ListViewItemComparer(e.Column, order);
        }

        /// <summary>
        /// 機器・録画用PCタブ変更時の処理
        /// </summary>
        private void tabEquipmentList_SelectedIndexChanged(object sender, EventArgs e)
        {
            APLog.Print("SetupAp", APLog.LogLevel.Up, "MiddleItemEquipmentMain.tabEquipmentList_SelectedIndexChanged()");

            // Maps the tab index to an equipment type; note that the case order differs from the
            // numeric order, e.g. TAB_CAMERA (2) loads type 1 and TAB_ENCODER (1) loads type 2.
            switch (tabEquipmentList.SelectedIndex)
            {
                case TAB_RECORDER:
                    GetTabEquipmentList(0);
                    break;

                case TAB_CAMERA:
                    GetTabEquipmentList(1);
                    break;

                case TAB_ENCODER:
                    GetTabEquipmentList(2);
                    break;

                case TAB_DECODER:
                    GetTabEquipmentList(3);
                    break;

                case TAB_FMSERVER:
                    GetTabEquipmentList(4);
                    break;
            }
        }

        /// <summary>
        /// ListViewをデータを取得し直して再描画
        /// </summary>
        /// <param name="equipmentType">取得する機器タイプ</param>
        private void GetTabEquipmentList(short equipmentType)
        {
            APLog.Print("SetupAp", APLog.LogLevel.Up, "MiddleItemEquipmentMain.GetTabEquipmentList()");

            Cursor orgCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // Stored in the field because GetEquipmentInfoList reads the type from _equipmentType,
            // not from a parameter.
            _equipmentType = equipmentType;
            //機器一覧を取得し、ListViewに追加
            GetEquipmentInfoList();

            //件数再表示
            switch (equipmentType)
            {
                // Only type 4 has follow-up work: reset the sort, refresh the count and maximum
                // labels, and recompute the buttons.
                case 4:
                    //ソートを初期化する
                    lvwFMServerList.ListViewItemSorter = new ListViewItemComparer();

                    //台数表示
                    lblFMSCount.Text = lvwFMServerList.Items.Count.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    //最大台数表示
                    int fsLimit = ConstantManager.Instance.GetAsInt("MaxFaceServer");
                    // The maximum is reloaded on each tab switch, so a changed setting is shown
                    // without reopening the control.
                    this.lblFMSMaximumCount.Text = fsLimit.ToString("d", System.Globalization.CultureInfo.InvariantCulture);

                    //ボタン初期化
                    InitializeFMServerTabButtonEnabled();
                    break;
            }

            // Restores the cursor saved at entry; the types other than 4 fall through the switch
            // and still reach this line.
            Cursor.Current = orgCursor;
        }

        #endregion

        #region Proc

        /// <summary>
        /// 機器一覧情報を ListView(_equipmentType が示す方) へ追加
        /// </summary>
        private void GetEquipmentInfoList()
        {
            // Rebuilds the list from storage; the list is cleared first so repeated calls do not
            // duplicate rows.
            APLog.Print("SetupAp", APLog.LogLevel.Up, "MiddleItemEquipmentMain.GetEquipmentInfoList()");

            lvwFMServerList.Items.Clear();
            // The out parameter replaces _equipments; if the call does not return OK, no rows are
            // added and the count label below shows 0.
            if (_eqSetting.GetEquipmentInfoList(_equipmentType, out _equipments) == RetValue.OK)
            {
                switch (_equipmentType)
                {
                    case 4:

                        // One row per model: name, display catalog name, IP address, then the id,
                        // which the three defined columns do not display.
                        foreach (EquipmentModel eqModel in _equipments)
                        {
                            //表示用カタログ名を取得
                            string displayCatalogName =
                                NameChangeManager.Instance.GetAfterName(eqModel.DispCatalogName);

                            string[] fmServers = new string[]{
                                eqModel.EquipmentName,
                                displayCatalogName,
                                eqModel.IPAddress,
                                eqModel.EquipmentId.ToString("d", System.Globalization.CultureInfo.InvariantCulture)
                            };
                            // The fourth string becomes subitem 3, which GetSelectedEquipments
                            // parses back into an equipment id.
                            lvwFMServerList.Items.Add(new ListViewItem(fmServers));
                        }

                        break;
                }
            }

            // The count label is updated after every reload for type 4, including failed loads,
            // where it shows the cleared list's 0.
            switch (_equipmentType)
            {
                case 4:

                    //台数表示
                    lblFMSCount.Text = null;
                    // Formats the row count with the invariant culture.
                    lblFMSCount.Text = lvwFMServerList.Items.Count.ToString(System.Globalization.CultureInfo.InvariantCulture);
                    break;
            }

            // カメラ設定の時、通常画質画像切替機器設定の孤立したデータを取り除かなければならない
            ExDeviceSetting exs = new ExDeviceSetting();
            // Runs after every reload regardless of type or load result, so link data that refers
            // to removed equipment is cleaned up on each refresh.
            exs.DeleteExDeviceLinkageFromEquipment();

        }

        /// <summary>
        /// 顔特別照合サーバ構成設定されているかチェックし
        /// （顔検索モニタ起動方式）構成設定されているかをチェック
        /// 構成設定されていない場合は、設定なしに強制する
        /// </summary>
        private void SetFaceSearchMonitorStarter()
        {
            //顔特別照合サーバのサーバの中で一つでも顔特別照合サーバ構成設定しているサーバが存在しない場合は設定なしに強制する
            if (RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("FaceSearchMonitorStarter") == 4)
            {
                // Acts only when the registry value is 4; if no type-4 server reports a nonzero
                // ParticularPersonServerInfo, the value is set to 1.
                if (!CheckParticularPersonServer())
                {
                    RegistryFolder.Instance.GetKey("ASM200_Setting").SetIntValue(
                        "FaceSearchMonitorStarter", 1);
                    // Save writes the changed value back; SetIntValue alone does not persist it.
                    RegistryFolder.Instance.GetKey("ASM200_Setting").Save();
                }
            }

        }

        #endregion

        #region Private Method

        /// <summary>
        /// 顔特別照合サーバ
        /// </summary>
        /// <returns name="result">
        /// true : 顔特別照合サーバ構成設定をしているデータが存在する
        /// false : 顔特別照合サーバ構成設定をしているデータが存在しない
        /// </returns>
        private bool CheckParticularPersonServer()
        {
            //何もない場合はfalse
            bool result = false;

            //データ有無検索
            EquipmentSetting eqSetting = new EquipmentSetting();
            //データ取得ができれば
            Collection<EquipmentModel> equipments = new Collection<EquipmentModel>();
            // Uses its own EquipmentSetting instance and loads type 4 directly, so the result does
            // not depend on _equipmentType or _equipments; a failed load leaves result false.
            if (eqSetting.GetEquipmentInfoList(4, out equipments) == RetValue.OK)
            {
                //各顔特別照合サーバ機器情報に対して
                foreach (var equipment in equipments)
                {
                    ServerNodeInfoData nodeInfoData;
                    EquipmentModel equipmentModel = equipment;
                    // Details are fetched for each server in turn; the first server whose
                    // ParticularPersonServerInfo is nonzero ends the search with true, and an
                    // empty list gives false.
                    eqSetting.GetFMServerCameraInfo(ref equipmentModel, out nodeInfoData);

                    //顔特別照合サーバ構成設定されているか
                    if (nodeInfoData.ParticularPersonServerInfo != 0)
                    {
                        //構成設定がされているサーバが存在している
                        result = true;
                        break;
                    }
                }
            }

            //構成設定がされたデータが存在するかの有無を確認
            //データがあればtrue。データがなければfalse
            return result;
        }

        #endregion

        #region IDisposable メンバ

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when one exists, then lets the base class release
            // the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region 独自クラスのIComparer
        /// <summary>
        /// 機器一覧用
        /// </summary>
        private class ListViewItemComparer : System.Collections.IComparer
        {
            /// <summary>
            /// Column index into SubItems; the parameterless constructor leaves it at 0, so the
            /// default sort uses the first column.
            /// </summary>
            private int _col;   //ソートする列
            private SortOrder _order = SortOrder.Ascending;   //ソートの向き

            public ListViewItemComparer()
            {
                _order = SortOrder.Ascending;
            }

            /// <summary>
            /// Built on each column click with the clicked column index and the chosen direction.
            /// </summary>
            public ListViewItemComparer(int column, SortOrder sortOrder)
            {
                _col = column;
                _order = sortOrder;
            }

            public int Col
            {
                get { return _col; }
            }

            public System.Windows.Forms.SortOrder Order
            {
                get { return _order; }
            }

            /// <summary>
            /// Multiplies the ordinal-culture-sensitive string comparison by 1 for ascending or -1
            /// for descending; e.g. comparing "B" with "A" gives a positive value, so "A" comes
            /// first ascending and "B" first descending. IP addresses and ids are compared as text,
            /// so "10" sorts before "9".
            /// </summary>
            public int Compare(object x, object y)
            {
                //比較する
                return (_order == System.Windows.Forms.SortOrder.Ascending ? 1 : -1) * //ソートの向きを反転
                       string.Compare(
                            ((System.Windows.Forms.ListViewItem)x).SubItems[_col].Text,
                            ((System.Windows.Forms.ListViewItem)y).SubItems[_col].Text);
            }
        }
        #endregion
    }
}
