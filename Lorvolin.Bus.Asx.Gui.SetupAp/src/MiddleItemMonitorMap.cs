/*
 * Lists the registered maps in a list view and lets the user add, edit or delete them, showing the
 * current count against a maximum parsed once from the "MaxMap" constant. Every path that can
 * change the data (the Load handler, each button handler and UpdateInformation) ends the same way.
 * It reloads the list through GetMapInfoList and then calls InitializeButtonEnabled, which must
 * come second because it reads the refreshed item count and selection. Each list item carries its
 * MapSettingModel in Tag, and GetSelectedMaps reads that back to feed the register dialog or the
 * delete call. Deletion runs a mode check, an optional usage warning and a final confirmation
 * before MapSetting removes anything.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using System.Resources;
using System.Reflection;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Logic.AsDB;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// [画面制御 - 設定 - 地図表示]中枠に使用する地図表示画面
    /// </summary>
    public partial class MiddleItemMonitorMap : MiddleItemBase
    {
        /// <summary>
        /// リソースマネージャ
        /// </summary>
        private ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemCameraGroup).Assembly);

        /// <summary>
        /// 地図の最大登録数
        /// </summary>
        private int _maxMapCount = int.Parse(ConstantManager.Instance.GetAsString("MaxMap"));

        /// <summary>
        /// ロジック保持クラス：地図設定
        /// </summary>
        private MapSetting _mapSetting = new MapSetting();

        /// <summary>
        /// 地図情報ディテール格納用コレクション
        /// </summary>
        private Collection<MapSettingModel> _mapInfoList = new Collection<MapSettingModel>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MiddleItemMonitorMap()
        {
            // InitializeComponent must run first because it creates the controls and wires the
            // Load, click and selection handlers; only then is TabName read from the string
            // resources.
            InitializeComponent();

            //ﾀｲﾄﾙ設定
            TabName = _resourceManager.GetString("MON_CTL_MIDDLE_TITLE_MAP");
        }

        /// <summary>
        /// [画面制御 - 設定 - 地図表示]中枠画面のLoadイベント
        /// </summary>
        /// <param name="sender">ｲﾍﾞﾝﾄ発行オブジェクト</param>
        /// <param name="e">ｲﾍﾞﾝﾄｱｸｼｮﾝ引数</param>
        private void MiddleItemMonitorMap_Load(object sender, EventArgs e)
        {
            // The current cursor is saved so that each exit of the handler can put it back after
            // the wait cursor.
            Cursor backCursor = Cursor.Current;

            // Waitカーソルに切り替え
            Cursor.Current = Cursors.WaitCursor;

            // 最大登録数表示
            this.lblMaximumCount.Text = this._maxMapCount.ToString();

            // 地図情報ディテール取得処理
            this.GetMapInfoList();

            // イベントボタン 有効/無効 処理
            this.InitializeButtonEnabled();

            Cursor.Current = backCursor;
        }

        /// <summary>
        /// 地図登録ボタンクリック時の処理
        /// </summary>
        /// <param name="sender">ｲﾍﾞﾝﾄ発行オブジェクト</param>
        /// <param name="e">ｲﾍﾞﾝﾄｱｸｼｮﾝ引数</param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            Cursor backCursor = Cursor.Current;

            // Waitカーソルに切り替え
            Cursor.Current = Cursors.WaitCursor;

            // 登録画面表示
            MiddleItemMonitorMapRegisterForm form = new MiddleItemMonitorMapRegisterForm();
            // ShowDialog blocks until the register dialog closes, so the reload below sees
            // whatever the dialog saved.
            form.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed
            // explicitly here.
            form.Dispose();
            form = null;

            // Waitカーソルに切り替え
            Cursor.Current = Cursors.WaitCursor;

            // 地図情報ディテール取得処理
            this.GetMapInfoList();

            // イベントボタン 有効/無効 処理
            this.InitializeButtonEnabled();

            Cursor.Current = backCursor;
        }

        /// <summary>
        /// 地図編集ボタンクリック時の処理
        /// </summary>
        /// <param name="sender">ｲﾍﾞﾝﾄ発行オブジェクト</param>
        /// <param name="e">ｲﾍﾞﾝﾄｱｸｼｮﾝ引数</param>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            Cursor backCursor = Cursor.Current;

            // Waitカーソルに切り替え
            Cursor.Current = Cursors.WaitCursor;

            // 選択された地図情報ディテール取得処理
            Collection<MapSettingModel> selectedMapInfo = this.GetSelectedMaps();

            // InitializeButtonEnabled enables this button only when exactly one item is selected,
            // so this guard and the [0] index below normally see a single model.
            if (selectedMapInfo.Count > 1)
            {
                // 選択された項目が2項目以上の場合
                Cursor.Current = backCursor;
                return;
            }

            // 登録画面表示
            MiddleItemMonitorMapRegisterForm form = new MiddleItemMonitorMapRegisterForm(selectedMapInfo[0]);
            // Passing the selected model makes the dialog edit that map rather than register a new
            // one.
            form.ShowDialog();
            form.Dispose();
            form = null;

            // 地図情報ディテール取得処理
            this.GetMapInfoList();

            // イベントボタン 有効/無効 処理
            this.InitializeButtonEnabled();

            Cursor.Current = backCursor;
        }

        /// <summary>
        /// 地図削除ボタンクリック時の処理
        /// </summary>
        /// <param name="sender">ｲﾍﾞﾝﾄ発行オブジェクト</param>
        /// <param name="e">ｲﾍﾞﾝﾄｱｸｼｮﾝ引数</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            Cursor backCursor = Cursor.Current;

            // Waitカーソルに切り替え
            Cursor.Current = Cursors.WaitCursor;

            // 管理者モードチェック
            if (SetupData.Instance.AdminFlag == AdminType.General)
            {
                // 「指令室モードでは操作できません。」
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
                                _resourceManager.GetString("COM_MSG_CAPTION_SET"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk,
                                MessageBoxDefaultButton.Button1,
                                (MessageBoxOptions)0);

                // In General mode the handler stops after the message, before any selection is
                // read or any data touched.
                Cursor.Current = backCursor;
                return;
            }

            // 選択された地図情報ディテール取得処理
            Collection<MapSettingModel> selectedMaps = this.GetSelectedMaps();

            // With no selection there is nothing to delete, so the handler returns without showing
            // any dialog.
            if (selectedMaps.Count < 1)
            {
                // 選択された項目がない場合
                Cursor.Current = backCursor;
                return;
            }

            // 選択された地図SEQをコレクションに格納する
            Collection<int> deleteMaps = new Collection<int>();
            // The sequence numbers of the selected maps form one collection that is used by both
            // the usage check and the delete; for example, selecting maps with MapSeq 3 and 7
            // gives {3, 7}.
            foreach (MapSettingModel model in selectedMaps)
            {
                deleteMaps.Add(model.MapSeq);
            }

            // 地図利用箇所確認処理
            if (this._mapSetting.ConfirmMapArangeUsage(deleteMaps) != 0)
            {
                // A non-zero usage result adds this warning ahead of the normal delete
                // confirmation; both dialogs default to Cancel, so pressing Enter does not delete.
                DialogResult result = MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_INFLUENCE"),
                                                      _resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),
                                                      MessageBoxButtons.OKCancel,
                                                      MessageBoxIcon.Question,
                                                      MessageBoxDefaultButton.Button2,
                                                      (MessageBoxOptions)0);

                // Cancelling here also skips the delete confirmation, so the user never sees it.
                if (result == DialogResult.Cancel)
                {
                    // キャンセル時は何もしない
                    Cursor.Current = backCursor;
                    return;
                }
            }

            // 削除確認ダイアログ出力
            if (MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_DELETE"),
                                _resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),
                                MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button2,
                                (MessageBoxOptions)0) == DialogResult.Cancel)
            {
                // キャンセル時は何もしない
                Cursor.Current = backCursor;
                return;
            }

            // 地図削除処理
            this._mapSetting.DeleteMapSetting(deleteMaps);

            // 地図情報ディテール取得処理
            this.GetMapInfoList();

            // イベントボタン 有効/無効 処理
            this.InitializeButtonEnabled();

            Cursor.Current = backCursor;
        }

        /// <summary>
        /// 地図情報リスト選択時の処理
        /// </summary>
        /// <param name="sender">ｲﾍﾞﾝﾄ発行オブジェクト</param>
        /// <param name="e">ｲﾍﾞﾝﾄｱｸｼｮﾝ引数</param>
        private void lvwMapList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // イベントボタン 有効/無効 処理
            this.InitializeButtonEnabled();
        }

        /// <summary>
        /// 更新処理
        /// </summary>
        public override void UpdateInformation()
        {
            // 地図情報ディテール取得処理
            this.GetMapInfoList();

            // イベントボタン 有効/無効 処理
            this.InitializeButtonEnabled();
        }

        /// <summary>
        /// イベントボタン 有効/無効 処理
        /// </summary>
        private void InitializeButtonEnabled()
        {
            // Add is disabled once the list holds the maximum; with MaxMap 10, ten items disable
            // it and nine enable it.
            if (this.lvwMapList.Items.Count >= this._maxMapCount)
            {
                // 登録可能最大数に達した場合
                this.btnAdd.Enabled = false;
            }
            else
            {
                // 登録可能最大数未満の場合ボタンを使用可とする
                this.btnAdd.Enabled = true;
            }

            // 選択状態に応じてボタンの有効無効を制御する
            if (this.lvwMapList.SelectedIndices.Count < 1)
            {
                // 未選択の場合ボタンを使用不可とする
                this.btnUpdate.Enabled = false;
                // Selection count decides the other two buttons: none disables both, several allow
                // only Delete, and exactly one allows both.
                this.btnDelete.Enabled = false;
            }
            else if (this.lvwMapList.SelectedIndices.Count > 1)
            {
                // 複数選択の場合は編集ボタン使用不可
                this.btnUpdate.Enabled = false;
                this.btnDelete.Enabled = true;
            }
            else
            {
                // 単一選択の場合ボタンを使用可とする
                this.btnUpdate.Enabled = true;
                this.btnDelete.Enabled = true;
            }
        }

        /// <summary>
        /// 地図情報ディテール取得処理
        /// </summary>
        private void GetMapInfoList()
        {
            // 一旦リストを初期化
            this.lvwMapList.Items.Clear();

            // Clearing the items above also clears the selection, so after every reload Update and
            // Delete stay disabled until the user selects again. The call fills _mapInfoList
            // through its out parameter, and only a return of 0 adds items; otherwise the list
            // stays empty and the count label shows 0.
            if (this._mapSetting.GetMapSetting(out this._mapInfoList) == 0)
            {
                // 地図取得処理実行成功の場合
                foreach (MapSettingModel model in this._mapInfoList)
                {
                    // 地図をリストに追加
                    System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem();
                    item.Text = model.MapName;
                    // The model is kept in Tag so GetSelectedMaps can get it back from the list
                    // item without another lookup.
                    item.Tag = model;
                    this.lvwMapList.Items.Add(item);
                }
            }

            // 地図数を更新する
            this.lblCount.Text = this.lvwMapList.Items.Count.ToString();
        }

        /// <summary>
        /// 選択された地図の情報ディテール格納用コレクションを取得する
        /// </summary>
        /// <returns>選択された地図の情報ディテール格納用コレクション</returns>
        private Collection<MapSettingModel> GetSelectedMaps()
        {
            // A new collection is built on each call, and it is empty when nothing is selected.
            Collection<MapSettingModel> returnValue = new Collection<MapSettingModel>();

            // 選択された項目から情報ディテールを取得する
            foreach (System.Windows.Forms.ListViewItem item in this.lvwMapList.SelectedItems)
            {
                // This cast holds because GetMapInfoList stores a MapSettingModel in the Tag of
                // every item it adds.
                returnValue.Add((MapSettingModel)item.Tag);
            }

            return returnValue;
        }

        #region IDisposable メンバー

        /// <summary>
        /// Disposeイベント
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // disposing is true only on an explicit Dispose call; during finalization the managed
            // objects are left alone.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // _mapSetting is disposed whenever managed resources are released, whether or not
                // the designer components exist.
                this._mapSetting.Dispose();
            }
            // Base class disposal runs last, after this control has released its own resources.
            base.Dispose(disposing);
        }

        #endregion

    }
}
