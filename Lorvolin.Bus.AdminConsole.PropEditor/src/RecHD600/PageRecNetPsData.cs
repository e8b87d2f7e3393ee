/*
 * Property page for one group of recorder settings. The constructor swaps the designer's label and
 * button texts for words looked up by ID. On load, each of the seven combo boxes is filled and
 * given its default index from its property item. Five of them (data bit, parity, stop bit, retry
 * timing, alarm data) are then disabled. SaveProperties validates and stores only the two unit
 * address combos and the baud rate combo. The button opens a child dialog and, unless it is
 * cancelled, copies the child's camera number array into MainApp.PropRec.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    /// <summary>
    /// HDレコーダー共通- 入出力2のネットデータのタブクラス
    /// </summary>
    public partial class PageRecNetPsData : CommonPageSetup
    {
        /// <summary>日本語　スプレッドシート用ID</summary>
        protected enum WordIds
        {
            Dummy = 0,

            /// <summary>
            /// These IDs are passed to MainApp.WordCtrl.GetWord in the constructor, and the text it
            /// returns replaces the text the designer set on each label and on the button.
            /// </summary>
            LabelUnitAddressSystem = 2255200,
            LabelUnitAddressController = 2255201,
            LabelBaudRate = 2255202,
            LabelDataBit = 2255203,
            LabelParity = 2255204,
            LabelStopBit = 2255205,
            LabelRetryTiming = 2255206,
            LabelAlarmData = 2255207,
            LabelCameraNumberSetup = 2255208,

            ButtonSetupCameraNumber = 3000009
        }

        /// <summary>コンストラクタ</summary>
        public PageRecNetPsData()
        {
            // This must run first because the label and button fields stay null until
            // InitializeComponent creates them, and the assignments below would then throw.
            InitializeComponent();


            //メッセージ文言設定
            labelUnitAddressSystem.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelUnitAddressSystem);
            labelUnitAddressController.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelUnitAddressController);
            labelBaudRate.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelBaudRate);
            labelDataBit.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelDataBit);
            labelParity.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelParity);
            labelStopBit.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelStopBit);
            labelRetryTiming.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelRetryTiming);
            labelAlarmData.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelAlarmData);
            labelCameraNumberSetup.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelCameraNumberSetup);            
            btnSetupCameraNumber.Text = MainApp.WordCtrl.GetWord((int)WordIds.ButtonSetupCameraNumber);
        }

        /// <summary>
        /// ロード
        /// </summary>
        /// <param name="sender">発生源</param>
        /// <param name="e">引数</param>       
        private void PageRecNetPsData_Load(object sender, EventArgs e)
        {
            // コンボボックス初期化
            CommonForm.AddComboBoxItems(EnumRec600.enPropertyItem.prNetPsDataUnitAddressSys, this.comboUnitAddressSystem);
            // In each pair, items are added before the default index is set, so the index is
            // applied to the list that was just filled for the same property item.
            CommonForm.SetComboBoxDefaultIndex(EnumRec600.enPropertyItem.prNetPsDataUnitAddressSys, this.comboUnitAddressSystem);

            CommonForm.AddComboBoxItems(EnumRec600.enPropertyItem.prNetPsDataUnitAddressCtr, this.comboUnitAddressController);
            CommonForm.SetComboBoxDefaultIndex(EnumRec600.enPropertyItem.prNetPsDataUnitAddressCtr, this.comboUnitAddressController);

            CommonForm.AddComboBoxItems(EnumRec600.enPropertyItem.prNetPsDataBaudRate, this.comboBaudRate);
            CommonForm.SetComboBoxDefaultIndex(EnumRec600.enPropertyItem.prNetPsDataBaudRate, this.comboBaudRate);

            CommonForm.AddComboBoxItems(EnumRec600.enPropertyItem.prNetPsDataDataBit, this.comboDataBit);
            CommonForm.SetComboBoxDefaultIndex(EnumRec600.enPropertyItem.prNetPsDataDataBit, this.comboDataBit);

            CommonForm.AddComboBoxItems(EnumRec600.enPropertyItem.prNetPsDataParity, this.comboParity);
            CommonForm.SetComboBoxDefaultIndex(EnumRec600.enPropertyItem.prNetPsDataParity, this.comboParity);

            CommonForm.AddComboBoxItems(EnumRec600.enPropertyItem.prNetPsDataStopBit, this.comboStopBit);
            CommonForm.SetComboBoxDefaultIndex(EnumRec600.enPropertyItem.prNetPsDataStopBit, this.comboStopBit);

            CommonForm.AddComboBoxItems(EnumRec600.enPropertyItem.prNetPsDataRetryTiming, this.comboRetryTiming);
            CommonForm.SetComboBoxDefaultIndex(EnumRec600.enPropertyItem.prNetPsDataRetryTiming, this.comboRetryTiming);

            CommonForm.AddComboBoxItems(EnumRec600.enPropertyItem.prNetPsDataAlarmData, this.comboAlarmData);
            CommonForm.SetComboBoxDefaultIndex(EnumRec600.enPropertyItem.prNetPsDataAlarmData, this.comboAlarmData);

            // 変更可否設定
            comboDataBit.Enabled = comboParity.Enabled = comboStopBit.Enabled
                = comboRetryTiming.Enabled = comboAlarmData.Enabled = false;
        }

        /// <summary>
        /// 設定内容の保存
        /// </summary>
        /// <returns>true:正常終了 false:エラー</returns>
        public override bool SaveProperties()
        {
            // Holds the result of each CheckValue call, and each result is compared against
            // enAcErrorCode.AcOk.
            int ret = 0;

            // The checks run in a fixed order: unit address (system), unit address (controller),
            // then baud rate. The first failure throws and skips the later checks.
            try
            {
                ret = MainApp.PropRec.CheckValue(EnumRec600.enPropertyItem.prNetPsDataUnitAddressSys, comboUnitAddressSystem.GetInternalVal());
                if (ret != enAcErrorCode.AcOk)
                {
                    throw new AdminConsoleException(ret, comboUnitAddressSystem);
                }

                ret = MainApp.PropRec.CheckValue(EnumRec600.enPropertyItem.prNetPsDataUnitAddressCtr, comboUnitAddressController.GetInternalVal());
                if (ret != enAcErrorCode.AcOk)
                {
                    throw new AdminConsoleException(ret, comboUnitAddressController);
                }

                ret = MainApp.PropRec.CheckValue(EnumRec600.enPropertyItem.prNetPsDataBaudRate, comboBaudRate.GetInternalVal());
                if (ret != enAcErrorCode.AcOk)
                {
                    throw new AdminConsoleException(ret, comboBaudRate);
                }
            }
            catch (AdminConsoleException ex)
            {
                // Shows the error code against the control that failed, then returns false before
                // any SetValue runs, so the stored properties keep their earlier values.
                CommonControl.Error(this, ex.ErrorControl, ex.ErrorCode);
                return false;
            }

            // These writes run only after all three values have passed the checks. The five
            // disabled combos are never written here.
            MainApp.PropRec.SetValue(EnumRec600.enPropertyItem.prNetPsDataUnitAddressSys, comboUnitAddressSystem.GetInternalVal());
            MainApp.PropRec.SetValue(EnumRec600.enPropertyItem.prNetPsDataUnitAddressCtr, comboUnitAddressController.GetInternalVal());
            MainApp.PropRec.SetValue(EnumRec600.enPropertyItem.prNetPsDataBaudRate, comboBaudRate.GetInternalVal());

            return true;
        }

        /// <summary>
        /// ネットPCデータ（カメラ番号）設定ボタンクリックイベント
        /// </summary>
        /// <param name="sender">発生源</param>
        /// <param name="e">引数</param>
        private void btnSetupCameraNumber_Click(object sender, EventArgs e)
        {
            NetPsDataCamNumSetup children = new NetPsDataCamNumSetup();

            // Any result other than Cancel, such as OK, goes on to copy the dialog's values.
            if (DialogResult.Cancel == children.ShowDialog())
            {
                return;
            }

            // 子画面の設定値を反映
            int value = 0;
            int length = 0;
            // The loop count comes from MainApp.PropRec, not from the child, and the values are
            // read from the child's PropRec. For example, a length of 4 copies indices 0 to 3, and
            // a length of 0 copies nothing.
            MainApp.PropRec.GetArrayLength(EnumRec600.enPropertyItem.prNetPsDataCameraNumber, ref length);
            for (int i = 0; i < length; i++)
            {
                // The same value variable is reused for each index, and GetValue fills it before
                // SetValue writes it to the same index in MainApp.PropRec.
                children.PropRec.GetValue(EnumRec600.enPropertyItem.prNetPsDataCameraNumber, i, ref value);
                MainApp.PropRec.SetValue(EnumRec600.enPropertyItem.prNetPsDataCameraNumber, i, value);
            }
        }
    }
}
