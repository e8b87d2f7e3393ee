/*
 * Manages a settings page that lists POS equipment. It loads records of the type held in
 * _equipmentType into lvwPOSList, stops adding rows at the configured MaxPOS, and enables Add,
 * Update and Delete from the row count and the current selection. Add and Update open
 * MiddleItemPOSRegistForm with the full equipment list, and Delete removes the selected records
 * after a confirmation. After a confirmed change it reinitializes equipment for the current user
 * and asks the remote service to reinitialize its alarm receiver, restarting the service if that
 * call throws. Add, Update and a confirmed Delete then rebuild the list and recompute button
 * state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Collections.ObjectModel;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.RemoteObjects;

using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.AsServices;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    public partial class MiddleItemPOSMain : MiddleItemBase
    {
        #region 定数定義
        /// <summary>
        /// Index of the only tab page; tabEquipmentList_SelectedIndexChanged reacts only to this
        /// value.
        /// </summary>
        private const int TAB_POS = 0;        // POSリストタブIndex
        #endregion

        #region リソース
        /// <summary>
        /// Supplies the tab title and every message box text and caption by key from the assembly's
        /// Strings resources.
        /// </summary>
        private System.Resources.ResourceManager _resourceManager = new System.Resources.ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemPOSMain).Assembly);
        #endregion

        #region クラス変数
        /// <summary>
        /// Gives access to stored equipment records: reading lists, reading POS linkage info, and
        /// deleting records.
        /// </summary>
        private EquipmentSetting _eqSetting = new EquipmentSetting();
        /// <summary>
        /// Selects which records GetEquipmentInfoList fetches and which row-building case runs. The
        /// code handles only 6, the value it uses for the POS list. Until Load sets it, it is 0,
        /// which matches no case.
        /// </summary>
        private short _equipmentType;
        /// <summary>
        /// The models behind the current rows. GetEquipmentInfoList replaces the collection through
        /// its out parameter, and GetSelectedEquipments maps selected rows back to entries in it by
        /// equipment id.
        /// </summary>
        private Collection<EquipmentModel> _equipments = new Collection<EquipmentModel>();

        #endregion

        #region クラス
        #region ListViewItemComparerクラス

        /// <summary>
        /// Orders list rows by the text of one sub-item. The order is reversed unless the sort
        /// order is Ascending.
        /// </summary>
        private class ListViewItemComparer : System.Collections.IComparer
        {
            #region 定数定義
            #endregion
            #region クラス変数
            /// <summary>
            /// Sub-item index to compare. It defaults to 0, the first column.
            /// </summary>
            private int _col;               //カラムの値     
            /// <summary>
            /// Only Ascending keeps String.Compare's order; Descending and None both reverse it.
            /// </summary>
            private SortOrder _order = SortOrder.Ascending; // ソートの設定
            #endregion
            #region コンストラクタ
            /// <summary>
            /// Gives the starting sort: column 0, ascending.
            /// </summary>
            public ListViewItemComparer()
            {
                _order = SortOrder.Ascending;
            }

            /// <summary>
            /// Built on each header click so that Col and Order record the current sort for the
            /// next click.
            /// </summary>
            public ListViewItemComparer(int column, SortOrder sortOrder)
            {
                _col = column;
                _order = sortOrder;
            }
            #endregion

            #region プロパティ
            /// <summary>
            /// Read by lvwPOSList_ColumnClick to tell whether the same column was clicked again.
            /// </summary>
            public int Col
            {
                get { return _col; }
            }

            /// <summary>
            /// Read by lvwPOSList_ColumnClick to decide which direction the next click on the same
            /// column uses.
            /// </summary>
            public SortOrder Order
            {
                get { return _order; }
            }
            #endregion

            #region 公開メソッド

            #region 比較メソッド
            /// <summary>
            /// Both arguments must be ListViewItems that have a sub-item at _col, or the cast or
            /// the index throws.
            /// </summary>
            public int Compare(object x, object y)
            {
                // Starts as the descending sign and flips to +1 only for Ascending.
                int returnVal = -1;
                if (_order == SortOrder.Ascending)
                {
                    returnVal = 1;
                }
                returnVal = returnVal * (String.Compare(((ListViewItem)x).SubItems[_col].Text, ((ListViewItem)y).SubItems[_col].Text));
                return returnVal;
            }
            #endregion

            #endregion
        }
        #endregion
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MiddleItemPOSMain()
        {
            // Logs entry to the constructor.
            APLog.Print("SetupAp", APLog.LogLevel.Start, "MiddleItemPOSMain.MiddleItemPOSMain()");

            // The controls must exist before any handler or the title assignment below touches
            // them.
            InitializeComponent();
            //TabHeaderプロパティの初期化
            this.TabName = _resourceManager.GetString("CMM_CTL_MIDDLE_TITLE_OTHERSYSTEM");
        }
        #endregion

        #region メソッド定義

        #region Load
        /// <summary>
        /// Logs entry to the Load handler.
        /// </summary>
        private void MiddleItemPOSMain_Load(object sender, EventArgs e)
        {
            APLog.Print("SetupAp", APLog.LogLevel.Start, "MiddleItemPOSMain.MiddleItemPOSMain_Load()");

            // カーソルを砂時計に変更する                        
            System.Windows.Forms.Cursor cursor = System.Windows.Forms.Cursor.Current;
            // Keeps the previous cursor so it can be put back once the list is loaded.
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // リストビューのソート設定
            lvwPOSList.ListViewItemSorter = new ListViewItemComparer();

            // 最大POS数をセット
            int MaxPOS = ConstantManager.Instance.GetAsInt("MaxPOS");
            // Shows the configured limit next to the live row count that GetEquipmentInfoList
            // writes.
            this.lblPOSMaximumCount.Text = MaxPOS.ToString("d");

            // タブ内容の入れ替え（POS）
            _equipmentType = 6;

            // 機器情報一覧を取得する
            this.GetEquipmentInfoList();

            // 初期化実施
            this.InitializePOSTabButtonEnabled();

            // カーソルをもとに戻す
            Cursor.Current = cursor;
        }
        #endregion

        #region メソッド定義
        /// <summary>
        ///ボタンの状態を初期化する
        /// </summary>
        private void InitializeButtonEnabled()
        {
            // The page has only the POS tab, so resetting button state means resetting that tab's
            // buttons.
            this.InitializePOSTabButtonEnabled();
        }

        /// <summary>
        ///ボタンの状態を初期化する（POSタブ）
        /// </summary>
        private void InitializePOSTabButtonEnabled()
        {
            // Recomputes button state from the row count and the selection. Call it after any
            // change to either.
            APLog.Print("SetupAp", APLog.LogLevel.Start, "MiddleItemPOSMain.InitializePOSTabButtonEnabled()");

            // POSの最大数を取得
            int maxPOS = ConstantManager.Instance.GetAsInt("MaxPOS");

            // Add is disabled once the rows reach the limit. For example, with MaxPOS 4 and four
            // rows, 4 >= 4 disables Add, while three rows re-enable it.
            if (lvwPOSList.Items.Count >= maxPOS)
            {
                this.btnPOSAdd.Enabled = false;
            }
            else
            {
                this.btnPOSAdd.Enabled = true;
            }

            // Update needs exactly one selected row because its handler edits only the first
            // selected model. Delete accepts one or more rows.
            if (this.lvwPOSList.SelectedIndices.Count < 1)
            {
                this.btnPOSUpdate.Enabled = false;
                this.btnPOSDelete.Enabled = false;
            }
            else if (this.lvwPOSList.SelectedIndices.Count > 1)
            {
                this.btnPOSUpdate.Enabled = false;
                this.btnPOSDelete.Enabled = true;
            }
            else
            {
                this.btnPOSUpdate.Enabled = true;
                this.btnPOSDelete.Enabled = true;
            }
        }


        /// <summary>
        /// 選択された機器情報の取得
        /// </summary>
        /// <param name="equipmentList">選択元機器一覧</param>
        /// <param name="SelectedEquipments">選択情報返却先</param>
        private void GetSelectedEquipments(ListView equipmentList, Collection<EquipmentModel> SelectedEquipments)
        {
            // Adds to SelectedEquipments the model for each selected row, in selection order. The
            // caller supplies an empty collection.
            APLog.Print("SetupAp", APLog.LogLevel.Start, "MiddleItemPOSMain.GetSelectedEquipments()");

            #region 選択した機器を候補にセット
            // A row whose id matches no model in _equipments adds nothing, so the result can be
            // shorter than the selection.
            foreach (ListViewItem item in equipmentList.SelectedItems)
            {
                foreach (EquipmentModel data in this._equipments)
                {
                    // Sub-item 3 holds the id that GetEquipmentInfoList wrote with format "d". It
                    // has no column header, so it is stored but not shown.
                    if (data.EquipmentId.Equals(System.Convert.ToInt32(item.SubItems[3].Text)))
                    {
                        SelectedEquipments.Add(data);
                        break;
                    }
                }
            }
            #endregion
        }
        #endregion
        #region POSタブクリック

        /// <summary>
        /// POS追加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPOSAdd_Click(object sender, EventArgs e)
        {
            // Logs entry and shows the wait cursor while the add dialog and refresh run.
            APLog.Print("SetupAp", APLog.LogLevel.Start, "MiddleItemPOSMain.btnPOSAdd_Click()");

            // カーソルを砂時計に変更する                        
            System.Windows.Forms.Cursor cursor = System.Windows.Forms.Cursor.Current;
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // Stays false unless the dialog closes with OK, so a cancelled dialog skips
            // reinitialization and only refreshes the list.
            bool registResult = false;

            //機器情報一覧を取得
            Collection<EquipmentModel> equipments = new Collection<EquipmentModel>();
            // Fetches equipment of all types, not just the POS type, for the registration form to
            // work with.
            this._eqSetting.GetEquipmentInfoList(out equipments);

            // The using block disposes the dialog after its result is read.
            using (MiddleItemPOSRegistForm registForm = new MiddleItemPOSRegistForm(equipments))
            {
                registForm.ShowDialog();
                registResult = (registForm.DialogResult == DialogResult.OK);
            }

            // Equipment is reinitialized before the server is notified, so the service reloads
            // after local settings are in place.
            if (registResult)
            {

                //カメラ再接続する
                EquipmentInitializer.Initialize(SetupData.Instance.UserID);

                // If the remote object cannot be reached or the call throws, the service is
                // restarted instead of the error being raised.
                try
                {
                    //サーバーに対して通知を行う
                    ServiceRemoteObject svcRemoteObj = (ServiceRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("ServiceRemoteObject");
                    svcRemoteObj.InitializeLorvolinAlarmReceiver();
                }
                catch (Exception)
                {
                    // The warning appears only when restart reports true. A false result passes
                    // silently.
                    bool retRestart = RestartService.restart();
                    if (retRestart)
                    {
                        MessageBox.Show(this._resourceManager.GetString("COM_MSG_TEXT_SERVICE_ERR"), this._resourceManager.GetString("COM_MSG_CAPTION_SERVICE_ERR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }

            //機器情報一覧更新
            this.GetEquipmentInfoList();

            //ボタンの初期化
            this.InitializeButtonEnabled();


            // カーソルをもとに戻す
            Cursor.Current = cursor;
        }
        
        /// <summary>
        /// POS更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPOSUpdate_Click(object sender, EventArgs e)
        {
            // Logs entry and shows the wait cursor while the edit dialog and refresh run.
            APLog.Print("SetupAp", APLog.LogLevel.Start, "MiddleItemPOSMain.btnPOSUpdate_Click()");

            // カーソルを砂時計に変更する                        
            System.Windows.Forms.Cursor cursor = System.Windows.Forms.Cursor.Current;
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // 選択された機器情報を取得
            Collection<EquipmentModel> selectedEquipments = new Collection<EquipmentModel>();
            // InitializePOSTabButtonEnabled enables this button only when exactly one row is
            // selected, and index 0 below relies on that.
            this.GetSelectedEquipments(lvwPOSList, selectedEquipments);

            // POS連携情報を取得
            Dictionary<int, POSLinkageCameraModel> posLinkageInfo;
            // Loads the POS linkage entries for the selected equipment, keyed by int, so the form
            // can open with them.
            this._eqSetting.GetPOSInfo(selectedEquipments[0].EquipmentId, out posLinkageInfo);

            bool updateResult = false;

            //機器情報一覧を取得
            Collection<EquipmentModel> equipments = new Collection<EquipmentModel>();
            this._eqSetting.GetEquipmentInfoList(out equipments);

            // The form receives the full equipment list, the model being edited and its linkage
            // entries.
            using (MiddleItemPOSRegistForm updateForm = new MiddleItemPOSRegistForm(equipments, selectedEquipments[0], posLinkageInfo))
            {
                updateForm.ShowDialog();
                updateResult = (updateForm.DialogResult == DialogResult.OK);
            }

            // A confirmed edit goes through the same reinitialize, notify and fallback-restart
            // sequence as Add.
            if (updateResult)
            {

                //カメラ再接続する
                EquipmentInitializer.Initialize(SetupData.Instance.UserID);

                try
                {
                    //サーバーに対して通知を行う
                    ServiceRemoteObject svcRemoteObj = (ServiceRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("ServiceRemoteObject");
                    svcRemoteObj.InitializeLorvolinAlarmReceiver();
                }
                catch (Exception)
                {
                    bool retRestart = RestartService.restart();
                    if (retRestart)
                    {
                        MessageBox.Show(this._resourceManager.GetString("COM_MSG_TEXT_SERVICE_ERR"), this._resourceManager.GetString("COM_MSG_CAPTION_SERVICE_ERR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }

            //機器情報一覧更新
            this.GetEquipmentInfoList();

            //ボタンの初期化
            this.InitializeButtonEnabled();

            // カーソルをもとに戻す
            Cursor.Current = cursor;
        }

        /// <summary>
        /// POS削除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPOSDelete_Click(object sender, EventArgs e)
        {
            // Logs entry and shows the wait cursor before the permission check.
            APLog.Print("SetupAp", APLog.LogLevel.Start, "MiddleItemPOSMain.btnPOSDelete_Click()");

            // カーソルを砂時計に変更する                        
            System.Windows.Forms.Cursor cursor = System.Windows.Forms.Cursor.Current;
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // General users cannot delete. The cursor is put back before returning, because the
            // exit path at the end is skipped.
            if (SetupData.Instance.AdminFlag == AdminType.General)
            {
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
                this._resourceManager.GetString("COM_MSG_CAPTION_SET"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                // カーソルをもとに戻す
                Cursor.Current = cursor;
                return;
            }
            // 選択された機器情報を取得
            Collection<EquipmentModel> selectedEquipments = new Collection<EquipmentModel>();
            // The models are collected before the confirmation, while the selection still matches
            // the rows.
            this.GetSelectedEquipments(lvwPOSList, selectedEquipments);

            //確認メッセージ
            DialogResult result =
                  MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_DELETE"),
                  this._resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),
                  MessageBoxButtons.OKCancel,
                  MessageBoxIcon.Question,
                  MessageBoxDefaultButton.Button2);
            // The default button is Button2 (Cancel), so pressing Enter in the dialog aborts the
            // delete.
            if (result == DialogResult.Cancel)
            {
                // カーソルをもとに戻す
                Cursor.Current = cursor;
                return;
            }

            // 選択された機器情報を削除
            foreach (EquipmentModel delEquipmentInfo in selectedEquipments)
            {
                // Removes the stored records first. The visible rows are cleared afterwards, and
                // the list is then rebuilt from storage anyway.
                this._eqSetting.DeleteEquipmentInfo(delEquipmentInfo);
            }

            // リストから削除
            foreach (ListViewItem item in lvwPOSList.SelectedItems)
            {
                // Removes the selected rows at once, so the list reflects the delete before the
                // slower reinitialization and service call.
                lvwPOSList.Items.Remove(item);
            }

            // カメラ再接続する
            EquipmentInitializer.Initialize(SetupData.Instance.UserID);

            try
            {
                //サーバーに対して通知を行う
                ServiceRemoteObject svcRemoteObj = (ServiceRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("ServiceRemoteObject");
                svcRemoteObj.InitializeLorvolinAlarmReceiver();
            }
            catch (Exception)
            {
                bool retRestart = RestartService.restart();
                if (retRestart)
                {
                    MessageBox.Show(this._resourceManager.GetString("COM_MSG_TEXT_SERVICE_ERR"), this._resourceManager.GetString("COM_MSG_CAPTION_SERVICE_ERR"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            // Rebuilds rows and the count label from storage after the server notification.
            this.GetEquipmentInfoList();

            // 初期化処理
            this.InitializeButtonEnabled();

            // カーソルをもとに戻す
            Cursor.Current = cursor;
        }
        #endregion

        #region 各プロパティ変更
        /// <summary>
        /// POS選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvwPOSList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every selection change re-evaluates whether Update and Delete are allowed.
            APLog.Print("SetupAp", APLog.LogLevel.Start, "MiddleItemPOSMain.lvwPOSList_SelectedIndexChanged()");

            //ボタンの状態設定
            this.InitializePOSTabButtonEnabled();
        }
        #endregion

        #region リストビュー
        /// <summary>
        /// リストビューのソート
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lvwPOSList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Chooses the sort for the clicked column. Clicking the sorted column again toggles
            // its direction, and any other column starts ascending. For example, column 1
            // ascending clicked again becomes descending, and clicking column 2 next sorts it
            // ascending.
            APLog.Print("SetupAp", APLog.LogLevel.Start, "MiddleItemPOSMain.lvwPOSList_ColumnClick()");

            // カラムのクリックで昇降順を切り替えるかどうか
            SortOrder order = SortOrder.Ascending;

            // The cast assumes the sorter was set to a ListViewItemComparer, which Load and
            // GetTabEquipmentList both do.
            ListViewItemComparer comparer = (ListViewItemComparer)this.lvwPOSList.ListViewItemSorter;

            // カラムのクリックで昇降順を切り替えるかどうか
            if (comparer.Col == e.Column)
            {
                // Anything other than Descending, including the default Ascending, toggles to
                // Descending.
                order = (comparer.Order == SortOrder.Descending)
                            ? SortOrder.Ascending
                            : SortOrder.Descending;
            }

            // 気入れにリストビューで比較する実装クラスを使用する
            this.lvwPOSList.ListViewItemSorter
                = new ListViewItemComparer(e.Column, order);
        }
        #endregion

        #region 設備リスト
        /// <summary>
        /// 端末種別切替タブ変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabEquipmentList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads the list for the tab that became selected.
            APLog.Print("SetupAp", APLog.LogLevel.Start, "MiddleItemPOSMain.tabEquipmentList_SelectedIndexChanged()");

            TabControl tab = (TabControl)sender;
            int newTabIndex = tab.SelectedIndex;

            // Only the POS tab index is handled, so any other index leaves the list unchanged.
            switch (newTabIndex)
            {
                case TAB_POS:
                    // POS
                    this.GetTabEquipmentList(6);
                    break;
            }
        }
        #endregion

        #region タブ内容取得
        /// <summary>
        /// タブ内容取得
        /// </summary>
        /// <param name="equipmentType">端末種別</param>
        private void GetTabEquipmentList(short equipmentType)
        {
            // Sets the equipment type, reloads the list, and refreshes the POS tab's sort, count,
            // limit and buttons.
            APLog.Print("SetupAp", APLog.LogLevel.Start, "MiddleItemPOSMain.GetTabEquipmentList()");
            // カーソルを砂時計に変更する                        
            System.Windows.Forms.Cursor cursor = System.Windows.Forms.Cursor.Current;
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // 端末種別をセットする
            this._equipmentType = equipmentType;
            // 機器情報一覧を取得する
            this.GetEquipmentInfoList();

            // Only type 6 has follow-up steps. For any other type the list is still rebuilt, but
            // the sort, labels and buttons are left unchanged.
            switch (_equipmentType)
            {
                // POS
                case 6:
                    // リストビューのソート設定
                    lvwPOSList.ListViewItemSorter = new ListViewItemComparer();
                    // Rewrites the count that GetEquipmentInfoList already set. Both use the
                    // current row count.
                    this.lblPOSCount.Text = lvwPOSList.Items.Count.ToString();

                    //最大設置可能台数を表示
                    int MaxPOS = ConstantManager.Instance.GetAsInt("MaxPOS");
                    this.lblPOSMaximumCount.Text = MaxPOS.ToString("d");

                    // ボタンの状態初期化
                    this.InitializePOSTabButtonEnabled();
                    break;
             }
             // カーソルをもとに戻す
            Cursor.Current = cursor;
        }
        #endregion

        #region 機器情報一覧取得
        /// <summary>
        /// 機器情報一覧取得
        /// </summary>
        private void GetEquipmentInfoList()
        {
            // Rebuilds lvwPOSList from storage for the current _equipmentType and refreshes
            // _equipments.
            APLog.Print("SetupAp", APLog.LogLevel.Start, "MiddleItemPOSMain.GetEquipmentInfoList()");

            // Rows are cleared first, so a failed fetch leaves an empty list and a count of 0.
            this.lvwPOSList.Items.Clear();
            // 機器情報一覧を取得する
            if (_eqSetting.GetEquipmentInfoList(this._equipmentType, out _equipments) == RetValue.NoError)
            {
                foreach (EquipmentModel equipment in _equipments)
                {
                    switch (_equipmentType)
                    {
                        // POS
                        case 6:
                            // Rows stop at MaxPOS. With a limit of 4 and six stored records, only
                            // the first four fetched appear, and the rest stay only in
                            // _equipments.
                            if (lvwPOSList.Items.Count < ConstantManager.Instance.GetAsInt("MaxPOS"))
                            {
                                //カテゴリ名称複数化対応の為カテゴリ名称を機器名称ユーティリティクラスより取得
                                string afterName = NameChangeManager.Instance.GetAfterName(equipment.DispCatalogName);
                                // The order here fixes the sub-item indexes: 0 is the name, 1 is
                                // the mapped catalog name, 2 is the IP address, and 3 is the id
                                // read back by GetSelectedEquipments.
                                string[] items = { equipment.EquipmentName, afterName, equipment.IPAddress, equipment.EquipmentId.ToString("d") };
                                lvwPOSList.Items.Add(new ListViewItem(items));
                            }
                            break;

                    }
                }
            }
            // The count label shows the rows actually listed, which is capped by MaxPOS, not the
            // number of stored records.
            switch (_equipmentType)
            {
                // POS
                case 6:
                    lblPOSCount.Text = null;
                    lblPOSCount.Text = lvwPOSList.Items.Count.ToString();
                    break;
            }
            // Runs after every rebuild, whether or not the fetch succeeded.
            ExDeviceSetting setting = new ExDeviceSetting();
            setting.DeleteExDeviceLinkageFromEquipment();
        }
        #endregion

        #region 前検索結果
        /// <summary>
        /// 情報更新
        /// </summary>
        public override void UpdateInformation()
        {
            // Rebuilds the list and button state, using whichever equipment type was set last.
            APLog.Print("SetupAp", APLog.LogLevel.Start, "MiddleItemPOSMain.UpdateInformation()");
            //機器一覧のクリア・再取得
            this.GetEquipmentInfoList();

            //ボタンの状態更新
            this.InitializeButtonEnabled();
        }
        #endregion

        #endregion

    }
}
