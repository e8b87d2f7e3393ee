/*
 * Settings page for five RS-485 serial parameters and a camera channel assignment. The constructor
 * localizes the captions. The Load handler fills each drop-down list from its property id and
 * selects that property's default entry. SaveProperties validates all five selections against
 * MainApp.PropRec before it writes any of them. The camera assignment is edited in a separate
 * modal dialog, and its result is copied into MainApp.PropRec as soon as that dialog is accepted,
 * apart from SaveProperties.
 */
using System;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    public partial class PageRecNetRs485 : CommonPageSetup
    {
        /// <summary>
        /// Word ids passed to MainApp.WordCtrl.GetWord; each member other than Dummy supplies the
        /// caption of one label or of the button.
        /// </summary>
        protected enum WordIds
        {
            Dummy = 0,
            LabelProtocol = 2256000,
            LabelBaudRate = 2255202,
            LabelControlCameraCh = 2256001,
            LabelDataBit = 2255203,
            LabelParity = 2255204,
            LabelStopBit = 2255205,
            ButtonControlCameraCh = 3000009     //設定へ
        };

        #region コンストラクタ
        public PageRecNetRs485()
        {
            // InitializeComponent must run first so the controls exist; the fixed designer
            // captions are then replaced with the texts looked up by word id.
            InitializeComponent();
            labelProtocol.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelProtocol);
            labelBaudRate.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelBaudRate);
            labelControlCameraCh.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelControlCameraCh);
            labelDataBit.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelDataBit);
            labelParity.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelParity);
            labelStopBit.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelStopBit);
            btnControlCameraCh.Text = MainApp.WordCtrl.GetWord((int)WordIds.ButtonControlCameraCh);
        }
        #endregion

        #region プロパティ設定GUI生成，設定
        private void PageRecNetRs485_Load(object sender, EventArgs e)
        {
            // プロトコル
            CommonForm.AddComboBoxItems(PropId.NetRs485Protocol, comboProtocol);
            // Items are added before the default index is set, so the default has entries to
            // select from; the same pair of calls is repeated for each of the five properties.
            CommonForm.SetComboBoxDefaultIndex(PropId.NetRs485Protocol, comboProtocol);

            // ボーレート
            CommonForm.AddComboBoxItems(PropId.NetRs485BaudRate, comboBaudRate);
            CommonForm.SetComboBoxDefaultIndex(PropId.NetRs485BaudRate, comboBaudRate);

            // データビット
            CommonForm.AddComboBoxItems(PropId.NetRs485DataBit, comboDataBit);
            CommonForm.SetComboBoxDefaultIndex(PropId.NetRs485DataBit, comboDataBit);

            // パリティチェック
            CommonForm.AddComboBoxItems(PropId.NetRs485Parity, comboParity);
            CommonForm.SetComboBoxDefaultIndex(PropId.NetRs485Parity, comboParity);

            // ストップビット
            CommonForm.AddComboBoxItems(PropId.NetRs485StopBit, comboStopBit);
            CommonForm.SetComboBoxDefaultIndex(PropId.NetRs485StopBit, comboStopBit);
        }
        #endregion

        #region プロパティ取得，設定
        /// <summary>
        /// 各パラメータを検査し、製品プロパティへ設定する
        /// </summary>
        public override bool SaveProperties()
        {
            int ret = 0;
            // Each CheckValue failure throws an AdminConsoleException carrying the error code and
            // the offending combo box, so checking stops at the first bad value in the order
            // protocol, baud rate, data bit, parity, stop bit.
            try
            {
                ret = MainApp.PropRec.CheckValue(PropId.NetRs485Protocol, comboProtocol.GetInternalVal());
                if (ret != AWEErrorCode.ID_NO_ERROR)
                {
                    throw new AdminConsoleException(ret, comboProtocol);
                }
                ret = MainApp.PropRec.CheckValue(PropId.NetRs485BaudRate, comboBaudRate.GetInternalVal());
                if (ret != AWEErrorCode.ID_NO_ERROR)
                {
                    throw new AdminConsoleException(ret, comboBaudRate);
                }
                ret = MainApp.PropRec.CheckValue(PropId.NetRs485DataBit, comboDataBit.GetInternalVal());
                if (ret != AWEErrorCode.ID_NO_ERROR)
                {
                    throw new AdminConsoleException(ret, comboDataBit);
                }
                ret = MainApp.PropRec.CheckValue(PropId.NetRs485Parity, comboParity.GetInternalVal());
                if (ret != AWEErrorCode.ID_NO_ERROR)
                {
                    throw new AdminConsoleException(ret, comboParity);
                }
                ret = MainApp.PropRec.CheckValue(PropId.NetRs485StopBit, comboStopBit.GetInternalVal());
                if (ret != AWEErrorCode.ID_NO_ERROR)
                {
                    throw new AdminConsoleException(ret, comboStopBit);
                }
            }
            catch (AdminConsoleException e)
            {
                // The error is reported against the control held in the exception, and false is
                // returned before any SetValue runs, so a rejected page leaves all five properties
                // as they were.
                CommonControl.Error(this, e.ErrorControl, e.ErrorCode);
                return false;
            }

            // Reached only when all five checks returned ID_NO_ERROR; every value is written again
            // whether or not it changed.
            MainApp.PropRec.SetValue(PropId.NetRs485Protocol, comboProtocol.GetInternalVal());
            MainApp.PropRec.SetValue(PropId.NetRs485BaudRate, comboBaudRate.GetInternalVal());
            MainApp.PropRec.SetValue(PropId.NetRs485DataBit, comboDataBit.GetInternalVal());
            MainApp.PropRec.SetValue(PropId.NetRs485Parity, comboParity.GetInternalVal());
            MainApp.PropRec.SetValue(PropId.NetRs485StopBit, comboStopBit.GetInternalVal());

            //プロパティ設定は成功
            return true;
        }
        #endregion

        private void btnControlCameraCh_Click(object sender, EventArgs e)
        {
            var form = new NetRs485CamCtrlSetup();
            // Cancel leaves MainApp.PropRec untouched; any other dialog result copies the dialog's
            // edits straight away.
            if (DialogResult.Cancel == form.ShowDialog())
            {
                return;
            }
            
            int arrayLength = 0;
            int getValue = 0;
            // The element count is taken from MainApp.PropRec and used to index the dialog's own
            // PropRec; with a length of 4, elements 0 to 3 are copied one by one, and a length of
            // 0 copies nothing.
            MainApp.PropRec.GetArrayLength(PropId.NetRs485CameraCh, ref arrayLength);
            for (int i = 0; i < arrayLength; ++i)
            {
                form.PropRec.GetValue(PropId.NetRs485CameraCh, i, ref getValue);
                MainApp.PropRec.SetValue(PropId.NetRs485CameraCh, i, getValue);
            }
        }
    }
}
