/*
 * Settings page for emergency recording that lets the user pick a resolution and a maximum
 * recording time from combo boxes, and view and edit a list of per-entry recording rate and
 * quality. Load fills both combos from the property store, reads the emergency array length into
 * m_nMaxDeviceCnt and then builds the list, which needs that length for its row count. Rate and
 * quality are written to the store as soon as the edit dialog is confirmed. Resolution is written
 * as soon as its combo changes, after which rates above the new limit are lowered. SaveProperties
 * then writes resolution and maximum time again from the combos.
 */
using System;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcForms;
using static Lorvolin.Bus.AdminConsole.PropEditor.CommonForm;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    public partial class PageRecBasEmeRecording : CommonPageSetup
    {
        /// <summary>
        /// Word ids passed to MainApp.WordCtrl.GetWord to fetch the label, column and confirmation
        /// dialog texts.
        /// </summary>
        protected enum WordIds:int
        {
            Dummy = 0,
            LabelRecResolution = 2221007,
            LabelRecTime = 2221001,
            Edit = 3000005,
            ListColNo = 2233004,
            ListColRate = 2235000,
            ListColQuality = 2235001,
            ComfirmTitleChangeResolution = 3011003,
            ComfirmMsgChangeResolution = 3011025
        }

        /// <summary>
        /// Column indexes of lstVwSetRecRate, in the order the constructor adds the columns;
        /// btnEdit_Click reads the No column back to find the entry index.
        /// </summary>
        protected enum ListColumn : int
        {
            No = 0,
            Rate = 1,
            Quality = 2,

        }

        /// <summary>
        /// Pixel widths the constructor applies to the list columns of the same name.
        /// </summary>
        protected enum ListColumnSize : int
        {
            Dummy = 0,
            No = 50,
            Rate = 130,
            Quality = 130,
        }

        /// <summary>
        /// Number of emergency array entries, read on Load; RefreshEmergencyRateList adds one row
        /// per entry, so the list stays empty until Load has set it.
        /// </summary>
        protected int m_nMaxDeviceCnt;

        public PageRecBasEmeRecording()
        {
            InitializeComponent();

            //ワード登録
            this.labelResolution.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelRecResolution);
            this.labelRecordingDuration.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelRecTime);
            this.btnEdit.Text = MainApp.WordCtrl.GetWord((int)WordIds.Edit);
            //リストビュー項目
            this.lstVwSetRecRate.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListColNo));   //No.
            this.lstVwSetRecRate.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListColRate));   //記録レートレート(COMPROS)
            this.lstVwSetRecRate.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListColQuality));   //記録レートクオリティ(COMPROS)
            //リストビューの各列サイズを指定
            this.lstVwSetRecRate.Columns[(int)ListColumn.No].Width
                = (int)ListColumnSize.No;
            this.lstVwSetRecRate.Columns[(int)ListColumn.Rate].Width
                = (int)ListColumnSize.Rate;
            this.lstVwSetRecRate.Columns[(int)ListColumn.Quality].Width
                = (int)ListColumnSize.Quality;
        }

        /// <summary>
        /// Combos are filled and preset before the list is built; a failed array-length read throws
        /// PropEditorException before any rows are added.
        /// </summary>
        private void PageRecBasEmeRecording_Load(object sender, EventArgs e)
        {
            // 解像度
            AddComboBoxItems(StreamCompressionProp.EmergencyResolution, this.comboResolution);          //コンボボックスをプロパティ情報から作成
            SetComboBoxDefaultIndex(StreamCompressionProp.EmergencyResolution, this.comboResolution);   //現在設定の値を取得し、作成したコンボボックスに設定

            // 録画時間
            AddComboBoxItems(StreamCompressionProp.EmergencyMaxTime, this.comboRecTime);               //コンボボックスをプロパティ情報から作成
            SetComboBoxDefaultIndex(StreamCompressionProp.EmergencyMaxTime, this.comboRecTime);          //現在設定の値を取得し、作成したコンボボックスに設定

            // 記録レート一覧
            int err;
            err = MainApp.PropRec.GetArrayLength(
                StreamCompressionProp.EmergencyArray, ref this.m_nMaxDeviceCnt);
            if (NativeErrorCode.E_SUCCESS != err)
            {
                throw new PropEditorException(PropEditExecModule.EE_UI_CTRL);
            }
            RefreshEmergencyRateList();
            // lstVwSetRecRate_SelectedIndexChanged enables the button again once a row is
            // selected.
            this.btnEdit.Enabled = false;	// コンボボックスでリストビューの行が選択されていないので押下させないようにする

        }

        /// <summary>
        /// Rebuilds the list from the store: for entry i it adds a row numbered i + 1, then reads
        /// the stored rate and quality codes at index i and turns each into its display string. For
        /// example, three entries give rows 1, 2 and 3 for indexes 0, 1 and 2.
        /// </summary>
        private void RefreshEmergencyRateList()
        {
            // Clearing first means a refresh after an edit or a resolution change replaces the
            // rows instead of appending to them.
            this.lstVwSetRecRate.Items.Clear();
            int nValue = 0;
            string strWVal = string.Empty;

            for (int i = 0; i < this.m_nMaxDeviceCnt; i++)
            {
                ListViewItem lvItem = lstVwSetRecRate.Items.Add((i + 1).ToString());

                // リストビューに(レート,クオリティ)を表示
                MainApp.PropRec.GetValue(StreamCompressionProp.EmergencyRate, i, ref nValue);

                MainApp.PropRec.GetString(StreamCompressionProp.EmergencyRate, nValue, ref strWVal); 
                lvItem.SubItems.Add(strWVal);
                MainApp.PropRec.GetValue(StreamCompressionProp.EmergencyQuality, i, ref nValue);
                MainApp.PropRec.GetString(StreamCompressionProp.EmergencyQuality, nValue, ref strWVal);
                lvItem.SubItems.Add(strWVal);
            }

        }
        
        /// <summary>
        /// Writes only resolution and maximum time from the combos' internal values, because
        /// btnEdit_Click and the resolution handler have already stored the rate and quality
        /// entries. Always returns true.
        /// </summary>
        public override bool SaveProperties()
        {
            MainApp.PropRec.SetValue(StreamCompressionProp.EmergencyResolution, 
                this.comboResolution.GetInternalVal());
            MainApp.PropRec.SetValue(StreamCompressionProp.EmergencyMaxTime, 
                this.comboRecTime.GetInternalVal());

            return true;
        }


        #region イベントハンドラ

        /// <summary>
        /// Opens the edit dialog for the selected row and writes its result back at that entry's
        /// index.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (this.lstVwSetRecRate.SelectedItems == null)
            {
                return;
            }
            if (this.lstVwSetRecRate.SelectedItems.Count <= 0)
            {
                return;
            }

            // インデックスを取得
            int nDev = 0;
            // The No column holds the 1-based row number set in RefreshEmergencyRateList, so
            // subtracting one gives the array index; for example, row "3" becomes index 2.
            int.TryParse(this.lstVwSetRecRate.SelectedItems[0].SubItems[(int)ListColumn.No].Text, out nDev);
            nDev--;
            EmeRecordingForm form = new EmeRecordingForm(
                this.comboResolution.GetInternalVal(), nDev);

            // Any result other than OK leaves the stored rate and quality unchanged.
            if (DialogResult.OK != form.ShowDialog())
            {
                return;
            }
            // 記録レート設定
            MainApp.PropRec.SetValue(StreamCompressionProp.EmergencyRate, nDev, form.RecRate);
            // 記録クオリティ設定
            MainApp.PropRec.SetValue(StreamCompressionProp.EmergencyQuality, nDev, form.RecQuality);

            // Refresh so the edited row shows the new display strings.
            RefreshEmergencyRateList();
        }

        /// <summary>
        /// Edit is enabled only while a row is selected; MultiSelect is off, so at most one row can
        /// be selected.
        /// </summary>
        private void lstVwSetRecRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool bEnabled;
            if (0 < ((ListView)sender).SelectedItems.Count)
            {
                bEnabled = true;
            }
            else
            {
                bEnabled = false;
            }
            this.btnEdit.Enabled = bEnabled;
        }

        /// <summary>
        /// Handles a resolution change in three steps: it asks for confirmation when switching
        /// between 720P60 and either 1080 setting, stores the new resolution at once, then lowers
        /// any emergency rate the new resolution does not accept.
        /// </summary>
        private void comboResolution_SelectedIndexChanged(object sender, EventArgs e)
        {
            // nValue is the newly chosen resolution and nGetNV is the one still in the store, so
            // the comparison sees the change before it is written.
            int nValue = this.comboResolution.GetInternalVal();
            int nGetNV = 0;
            MainApp.PropRec.GetValue(StreamCompressionProp.EmergencyResolution, ref nGetNV);
            // True in both directions: stored 720P60 to a chosen 1080P60 or 1080Pi60, or stored
            // 1080P60 or 1080Pi60 to a chosen 720P60. Any other change skips the dialog. Cancel is
            // the dialog's default button.
            if (   ( (StreamCompressionValue.EmergencyResolution.Size720P60) == nGetNV 
                  && ( ((int)StreamCompressionValue.EmergencyResolution.Size1080P60)  == nValue
                    || ((int)StreamCompressionValue.EmergencyResolution.Size1080Pi60) == nValue ) )
                || (  (StreamCompressionValue.EmergencyResolution.Size720P60)  == nValue
                      && ( ((int)StreamCompressionValue.EmergencyResolution.Size1080P60)  == nGetNV
                        || ((int)StreamCompressionValue.EmergencyResolution.Size1080Pi60) == nGetNV) ) )
            {
                // 「変更確認」のダイアログ表示　「ＯＫ」or「キャンセル」
                DialogResult dr = MessageBox.Show(MainApp.WordCtrl.GetWord((int)WordIds.ComfirmMsgChangeResolution),
                    MainApp.WordCtrl.GetWord((int)WordIds.ComfirmTitleChangeResolution),
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question , MessageBoxDefaultButton.Button2);
                // On any answer but OK, the combo is set back to the stored value and nothing is
                // written.
                if (DialogResult.OK != dr)
                {
                    this.comboResolution.SetInternalVal(nGetNV);    // 解像度を元に戻す
                    return;
                }
            }

            // Written immediately, so the stored value serves as the previous resolution the next
            // time the combo changes.
            MainApp.PropRec.SetValue(StreamCompressionProp.EmergencyResolution, nValue);

            int err;
            int nValue2 = 0;
            int[] aryOption = null;
            int nLength = 0;
            err = MainApp.PropRec.GetArrayLength(StreamCompressionProp.EmergencyArray, ref nLength);
            for (int i = 0; i < nLength; i++)
            {
                MainApp.PropRec.GetValue(StreamCompressionProp.EmergencyRate, i, ref nValue2);                                          //配列の値を取得
                // Each entry's rate is checked against the new resolution, and only entries that
                // fail the check are looked at further.
                err = MainApp.PropRec.CheckValue(StreamCompressionProp.EmergencyRate, nValue, nValue2);
                if (NativeErrorCode.E_SUCCESS != err)
                {
                    aryOption = null;
                    MainApp.PropRec.GetOption(StreamCompressionProp.EmergencyRate, nValue, ref aryOption);             //解像度で選択可能な記録レートの一覧を取得
                    // A failing rate is replaced by the last entry of the allowed option list only
                    // when it is greater than that entry; a failing rate at or below it is left as
                    // it is. For example, if the options end in 8 and the stored rate is 12, the
                    // rate is set to 8.
                    if (aryOption[aryOption.Length - 1] < nValue2)
                    {
                        MainApp.PropRec.SetValue(StreamCompressionProp.EmergencyRate, i, aryOption[aryOption.Length - 1]);
                    }
                }
            }
            // Refresh so any lowered rates show in the list.
            RefreshEmergencyRateList();
        }

        #endregion
    }
}
