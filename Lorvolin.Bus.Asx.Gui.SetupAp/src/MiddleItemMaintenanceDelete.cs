/*
 * Shows and saves the operation log's automatic deletion settings on a settings tab. On load it
 * builds four fixed retention periods, reads the current setting through _sysSetting, binds the
 * periods to the combo box, then shows the flag and period. This order matters: the combo box
 * needs its data source before a selected value can be set. The set button builds a new model from
 * the screen and writes it back, unless the admin flag is General, in which case it only shows a
 * message. The on/off radio buttons enable the period combo box only while deletion is on.
 */
using System.Resources;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary> 
    /// 中項目：メンテナンス 自動削除　クラス
    /// </summary>
    /// <remarks>  [動作説明]  
    /// 自動削除設定画面を生成し、
    /// 自動削除設定に係るイベントハンドラを提供する。
    /// </remarks>
    public partial class MiddleItemMaintenanceDelete : MiddleItemBase  // PGID:231
    {
        #region Fields
        private ResourceManager      _resourceManager     // ﾘｿｰｽﾏﾈｰｼﾞｬ
            = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemEventError).Assembly);
        /// <summary>
        /// Disposed in Dispose when disposing is true, so this form owns it.
        /// </summary>
        private SettingSystemSetting _sysSetting          // メンテナンスの取得と登録 
            = new SettingSystemSetting();
        /// <summary>
        /// Replaced on load by the value from GetAutoDeleteInfo and kept so its ManagementSeq can
        /// be copied into the model written on save.
        /// </summary>
        private AutoDeleteSettingModel _autoDeleteInfo       // 自動削除設定情報
            = new AutoDeleteSettingModel();

        /// <summary>
        /// Filled by CreateSelectItems; the index order is the order of entries in the combo box.
        /// </summary>
        private LogSaveDaysItem[]      _logSaveDaysItems    // 操作ログの保存期間明細項目 
            = new LogSaveDaysItem[4];
        #endregion

        #region Constructor
        /// <summary> 
        /// 最初の中項目にコントローラが追加する処理（省略可能）
        /// </summary>
        public MiddleItemMaintenanceDelete()
        {
            InitializeComponent();
            TabName = _resourceManager.GetString("MNT_CTL_MIDDLE_TITLE_AUTO_DELETE");
        }
        #endregion

        #region Private Event Handlers
        /// <summary> 
        /// ロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MiddleItemMaintenanceDelete_Load(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Cursor cursor = System.Windows.Forms.Cursor.Current; // 待機カーソルにする
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            // 初期処理
            CreateSelectItems();            // 操作ログの保存期間のデータリスト設定
            // Must run before DispMaintenanceDeleteInfo, which reads _autoDeleteInfo.
            GetMaintenanceDeleteInfo();     // DBから操作ログの保存期間を取得
            // The data source must be set before DispMaintenanceDeleteInfo assigns SelectedValue,
            // or the value has no entry to match.
            InitializeControlsItems();      // 操作ログの保存期間データソースのセット
            DispMaintenanceDeleteInfo();    // 画面に自動削除設定内容を表示する

            System.Windows.Forms.Cursor.Current = cursor;                             // 待機カーソルを戻す
        }
        /// <summary> 
        /// 設定ボタン クリック
        /// </summary>    
        private void btnSet_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Cursor cursor = System.Windows.Forms.Cursor.Current; // 待機カーソルにする
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            // General users cannot save; the cursor is restored before the early return so it does
            // not stay a wait cursor.
            if (SetupData.Instance.AdminFlag == AdminType.General)
            {
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
                                _resourceManager.GetString("COM_MSG_CAPTION_SET"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information,
                                MessageBoxDefaultButton.Button1,0);
                System.Windows.Forms.Cursor.Current = cursor;                         // 待機カーソルを戻す
                return;
            }

            // ●DB(操作ログ)更新処理
            AutoDeleteSettingModel autoDeleteInfo = SetMaintenanceDeleteInfo();// 画面から取得する
            // Each click builds the model fresh from the screen and _autoDeleteInfo is not
            // updated, so ManagementSeq stays the value read on load.
            _sysSetting.UpdateAutoDeleteInfo(autoDeleteInfo);                  // DB

            System.Windows.Forms.Cursor.Current = cursor;                         // 待機カーソルを戻す
        }
        /// <summary> 
        /// 操作ログ削除 on/off クリック
        /// </summary>    
        private void rdoDeleteOpeLog_CheckedChanged(object sender, System.EventArgs e)
        {
            // Both radio buttons share this handler, so it runs for the button being unchecked and
            // the one being checked; the result depends only on rdoDeleteOpeLogOn.
            cboSavingTermOpeLog.Enabled = rdoDeleteOpeLogOn.Checked; // 操作ログオン時のみ操作ログの保存期間 を可能にする
        }
        #endregion

        #region Private Methods
        /// <summary> 
        /// 画面表示項目作成
        /// </summary>
        private void CreateSelectItems()
        {
            // These four day counts must match the cases in DispMaintenanceDeleteInfo.
            _logSaveDaysItems[0] = new LogSaveDaysItem(31); // 操作ログの保存期間データリスト設定
            _logSaveDaysItems[1] = new LogSaveDaysItem(92); 
            _logSaveDaysItems[2] = new LogSaveDaysItem(184);
            _logSaveDaysItems[3] = new LogSaveDaysItem(366);
        }
        /// <summary>
        /// ●操作ログ取得
        /// </summary> 
        private void GetMaintenanceDeleteInfo()
        {
            _sysSetting.GetAutoDeleteInfo(out _autoDeleteInfo); // DBから自動削除設定を取得
        }
        /// <summary>
        /// ●操作ログの保存期間データソースのセット
        /// </summary> 
        private void InitializeControlsItems()
        {
            // Binds a shallow copy of the array rather than the field's array itself.
            cboSavingTermOpeLog.DataSource    = _logSaveDaysItems.Clone();
            cboSavingTermOpeLog.DisplayMember = "ItemName";
            // ItemValue holds the day count that SelectedValue is matched against on display and
            // cast to int on save.
            cboSavingTermOpeLog.ValueMember   = "ItemValue";
        }
        /// <summary>
        /// ●画面に自動削除設定内容を表示する
        /// </summary>
        private void DispMaintenanceDeleteInfo()
        {
            // Setting both buttons fires CheckedChanged; for example a false flag checks Off and
            // disables the combo box.
            rdoDeleteOpeLogOn.Checked  = _autoDeleteInfo.LogAutoDelFlag;  // 操作ログ削除をセット
            rdoDeleteOpeLogOff.Checked = !_autoDeleteInfo.LogAutoDelFlag;

            switch (_autoDeleteInfo.LogSaveDays)         // 操作ログの保存期間
            {
                case 31:
                case 92:
                case 184:
                case 366:
                    {
                        cboSavingTermOpeLog.SelectedValue = _autoDeleteInfo.LogSaveDays;
                        break;
                    }
                // Any other stored value, such as 60, is logged at debug level and shown as 92
                // days, so saving without a change writes 92.
                default:
                    {
                        APLog.Print("TRACE", APLog.LogLevel.Debug, "MiddleItemMaintenanceDelete.DispMaintenanceDeleteInfo()");
                        cboSavingTermOpeLog.SelectedValue = 92;
                        break;
                    }
            }
        }
        /// <summary>
        /// ●画面から自動削除設定情報を取得する
        /// </summary>
        private AutoDeleteSettingModel SetMaintenanceDeleteInfo()
        {
            AutoDeleteSettingModel autoDeleteInfo               = new AutoDeleteSettingModel();
            // Only ManagementSeq comes from the setting read on load; every other field comes from
            // the controls.
            autoDeleteInfo.ManagementSeq                        = _autoDeleteInfo.ManagementSeq;
            autoDeleteInfo.LogAutoDelFlag                       = rdoDeleteOpeLogOn.Checked;               // 操作ログ削除
            // A disabled combo box keeps its selection, so the period is saved even when deletion
            // is off.
            autoDeleteInfo.LogSaveDays                          = (int)cboSavingTermOpeLog.SelectedValue;  // 操作ログの保存期間
            return autoDeleteInfo;
        }
        #endregion
    }
}
