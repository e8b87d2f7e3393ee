/*
 * Edits one special-day entry through a modal dialog with three combo boxes: month, day and the
 * value shown in comboDate. The caller sets SpecialIndex and the Special* properties before
 * showing the form. Load fills the month and comboDate lists and restores the stored values, and
 * each month change refills the day list. Save validates through MainApp.PropRec, copies the
 * choices back into the fields and closes with OK, so the properties hold new values only after an
 * OK result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    /// <summary>
    /// 特定日の詳細設定画面
    /// </summary>
    public partial class SchSpDayForm : CommonForm
    {
        #region enum

        protected enum WordIds
        {
            Dummy = 0,

            Date        = 2242002,  // 日付
            DateMode    = 2242003,  // 曜日
            Save        = 3000003,  // 設定保存
            Cancel      = 110200041,// キャンセル
        }

        #endregion

        #region protected変数

        protected int m_index;
        protected int m_Month;
        protected int m_Date;
        protected int m_Day;
        protected ComboBoxExt[] m_CheckBoX;

        #endregion

        #region プロパティ

        public int SpecialIndex
        {
            get { return m_index; }
            set { m_index = value; }
        }

        public int SpecialMonth
        {
            get { return m_Month; }
            set { m_Month = value; }
        }

        /// <summary>
        /// Backs comboDate, the list filled from AB_YOBI; the day of the month is SpecialDay.
        /// </summary>
        public int SpecialDate
        {
            get { return m_Date; }
            set { m_Date = value; }
        }

        public int SpecialDay
        {
            get { return m_Day; }
            set { m_Day = value; }
        }

        #endregion

        #region コンストラクタ
                
        public SchSpDayForm()
        {
            this.InitializeComponent();

            //画面文字設定
            this.labelDate.Text = MainApp.WordCtrl.GetWord((int)WordIds.Date);
            this.labelDateMode.Text = MainApp.WordCtrl.GetWord((int)WordIds.DateMode);
            this.btnSave.Text = MainApp.WordCtrl.GetWord((int)WordIds.Save);
            this.btnCancel.Text = MainApp.WordCtrl.GetWord((int)WordIds.Cancel);

            // Array order sets each Tag to 0 for month, 1 for day and 2 for comboDate, and gives
            // the order in which the Save check scans them.
            this.m_CheckBoX = new ComboBoxExt[]
             {
                this.comboMonth,this.comboDay,this.comboDate
             };

            int index = 0;
            foreach (ComboBoxExt com in m_CheckBoX)
            {
                // comboMonth already has its day-refill handler from InitializeComponent, so on a
                // month change the day list is rebuilt before this check runs.
                com.SelectedIndexChanged += new EventHandler(m_CheckBoX_SelectedIndexChanged);
                com.Tag = index++;
            }
        }
        #endregion

        #region event

        #region Void1-button

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a dialog shown with ShowDialog, and the fields keep the
            // caller's values.
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion

        #endregion

        #region Void2-Load

        private void SchSpDayForm_Load(object sender, EventArgs e)
        {
            // m_index is zero-based, so index 2 gives the title "No.3".
            this.Text = string.Format("No.{0}", m_index + 1);

            ComboItemInfo combInfo = new ComboItemInfo();
            AddComboBoxItems(RecHD600Prop.AB_CAL, comboMonth);
            AddComboBoxItems(RecHD600Prop.AB_YOBI, comboDate);

            // A month of 0 is taken as an empty entry, and all three combos are set to 99, the
            // value the Save check treats as unset.
            if (m_Month == 0)
            {
                comboMonth.SetInternalVal(99);
                comboDay.SetInternalVal(99);
                comboDate.SetInternalVal(99);
            }
            else
            {
                // The month is set before the day so the day list can be filled for that month
                // before m_Day is looked up.
                comboMonth.SetInternalVal(m_Month);
                comboDay.SetInternalVal(m_Day);
                comboDate.SetInternalVal(m_Date);
            }
        }
        #endregion

        #region Void3-SaveClick
        private void btnSave_Click(object sender, EventArgs e)
        {
            int ret = 0;
            DateIO date = new DateIO();

            // Checks run in a fixed order, and the first failure reports on the related combo and
            // stops without changing any field.
            ret = MainApp.PropRec.CheckValue(RecHD600Prop.AB_CAL, comboMonth.GetInternalVal());
            if (ret != CheckRecord.RET_OK)
            {
                CommonControl.Error(this, comboMonth, ret);
                return;
            }
            // The day is checked against the chosen month, not on its own.
            ret = MainApp.PropRec.CheckValue(RecHD600Prop.AB_DAY, comboMonth.GetInternalVal(), comboDay.GetInternalVal());
            if (ret != CheckRecord.RET_OK)
            {
                CommonControl.Error(this, comboDay, ret);
                return;
            }
            ret = MainApp.PropRec.CheckValue(RecHD600Prop.AB_YOBI, comboDate.GetInternalVal());
            if (ret != CheckRecord.RET_OK)
            {
                CommonControl.Error(this, comboDate, ret);
                return;
            }

            date.TimeMonth = comboMonth.GetInternalVal();
            date.TimeDay = comboDay.GetInternalVal();
            // Month and day are also checked together as one date, with the error shown on the
            // month combo.
            ret = MainApp.PropRec.CheckValue(RecHD600Prop.AB_YMD, date);
            if (ret != CheckRecord.RET_OK)
            {
                CommonControl.Error(this, comboMonth, ret);
                return;
            }

            // Fields change only after every check has passed.
            this.m_Month = comboMonth.GetInternalVal();
            this.m_Date = comboDate.GetInternalVal();
            this.m_Day = comboDay.GetInternalVal();

            this.DialogResult = DialogResult.OK;
        }
        #endregion

        #region Void4-ComboBoxチェック
        private void m_CheckBoX_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The loop stops at the first 99, so Save stays enabled only when no combo is 99;
            // month 5 with day 99 disables it.
            for (int i = 0; i < m_CheckBoX.Length; i++)
			{
                if (m_CheckBoX[i].GetInternalVal() == 99)
                {
                    btnSave.Enabled = false;
                    btnSave.ForeColor = SystemColors.ControlLightLight;
                    break;
                }
                else
                {
                    btnSave.Enabled = true;
                    btnSave.ForeColor = SystemColors.ControlText;
                }
			}
        }

        #endregion

        #region Void5-月選択時の日付データ追加
        private void comboMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the old day so it survives the refill; if the new month's list lacks it,
            // SetInternalVal returns false and the first item is selected.
            int temp = comboDay.GetInternalVal();
            AddComboBoxItems(RecHD600Prop.AB_DAY, comboMonth.GetInternalVal(), comboDay);
            if (!comboDay.SetInternalVal(temp))
            {
                comboDay.SelectedIndex = 0;
            }
        }
        #endregion
    }
}
