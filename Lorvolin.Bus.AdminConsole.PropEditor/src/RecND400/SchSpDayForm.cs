/*
 * Dialog that edits one special-day schedule entry made of a month, a day and a weekday value. The
 * caller sets SpecialIndex, SpecialMonth, SpecialDay and SpecialDate before showing it. Load fills
 * the three combo boxes from MainApp.PropRec option lists and selects either the stored values or
 * 99 in all three. Changing any combo turns Save off while any of them holds 99. Save validates
 * each value and then the month/day pair through PropRec.CheckValue, and on success writes the
 * values back to the fields with DialogResult OK for the caller to read.
 */
using System;
using System.Windows.Forms;


using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.PropEditorNV;


namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    public partial class SchSpDayForm : CommonForm
    {
        /// <summary>
        /// Word ids passed to MainApp.WordCtrl.GetWord in the constructor to set the label and
        /// button texts.
        /// </summary>
        protected enum WordIds
        {
            Dummy = 0,
            Date = 2242002,
            DateMode = 2242003,
            Save = 3000003,
            Cancel = 110200041
        }

        /// <summary>
        /// Zero-based; Load shows it one-based in the title, so 0 gives "No.1".
        /// </summary>
        protected int m_index;
        public int SpecialIndex
        {
            get
            {
                return m_index;
            }
            set
            {
                m_index = value;
            }
        }

        /// <summary>
        /// A value of 0 makes Load select 99 in all three combos instead of the stored values.
        /// </summary>
        protected int m_Month;
        public int SpecialMonth
        {
            get
            {
                return m_Month;
            }
            set
            {
                m_Month = value;
            }
        }


        /// <summary>
        /// Holds the comboDate value, which is filled from option id 152 and shown beside
        /// labelDateMode.
        /// </summary>
        protected int m_Date;
        public int SpecialDate
        {
            get
            {
                return m_Date;
            }
            set
            {
                m_Date = value;
            }
        }

        protected int m_Day;
        public int SpecialDay
        {
            get
            {
                return m_Day;
            }
            set
            {
                m_Day = value;
            }
        }


        /// <summary>
        /// The three combos checked together by the selection handler; each gets its array position
        /// as Tag.
        /// </summary>
        protected ComboBoxExt[] m_CheckBoX;

        public SchSpDayForm()
        {
            InitializeComponent();

            labelDate.Text = MainApp.WordCtrl.GetWord((int)WordIds.Date);  //  日付                                                               
            labelDateMode.Text = MainApp.WordCtrl.GetWord((int)WordIds.DateMode);  //  曜日  
            btnSave.Text = MainApp.WordCtrl.GetWord((int)WordIds.Save);
            btnCancel.Text = MainApp.WordCtrl.GetWord((int)WordIds.Cancel);

            // Built after InitializeComponent, because the combo fields are only created there.
            m_CheckBoX = new ComboBoxExt[] { comboMonth, comboDay, comboDate };
            for (int index = 0; index < m_CheckBoX.Length; index++)
            {
                m_CheckBoX[index].SelectedIndexChanged += new EventHandler(m_CheckBoX_SelectedIndexChanged);
                m_CheckBoX[index].Tag = index;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void SchSpDayForm_Load(object sender, EventArgs e)
        {
            this.Text = string.Format("No.{0}", m_index + 1);

            ComboItemInfo itemInfo = new ComboItemInfo();
            int[] optVals = null;
            int id = 0;



            id = 149;  // 月
            // GetOption replaces optVals through ref, so each call lists only that id's values;
            // each value is added with its display string from GetString.
            MainApp.PropRec.GetOption(id, ref optVals);
            for (int i = 0; i < optVals.Length; i++)
            {
                this.comboMonth.Add(optVals[i], MainApp.PropRec.GetString(id, optVals[i]));
            }
            id = 150;  // 日
            MainApp.PropRec.GetOption(id, ref optVals);
            for (int i = 0; i < optVals.Length; i++)
            {
                this.comboDay.Add(optVals[i], MainApp.PropRec.GetString(id, optVals[i]));
            }
            id = 152;  // 曜日
            MainApp.PropRec.GetOption(id, ref optVals);
            for (int i = 0; i < optVals.Length; i++)
            {
                this.comboDate.Add(optVals[i], MainApp.PropRec.GetString(id, optVals[i]));
            }

            if (m_Month == 0)
            {
                comboMonth.SetInternalVal(99);
                comboDay.SetInternalVal(99);
                comboDate.SetInternalVal(99);
            }
            else
            {
                comboMonth.SetInternalVal(m_Month);
                comboDay.SetInternalVal(m_Day);
                comboDate.SetInternalVal(m_Date);
            }

        }




        private void btnSave_Click(object sender, EventArgs e)
        {
            int ret = 0;
            DateIO dateIO = new DateIO();
            
            // CheckValue returns 0 when valid; any other code is shown against the offending
            // combo, and Save stops at the first failure.
            ret = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SchSpecialMonth, comboMonth.GetInternalVal());
            if (ret != 0)
            {
                CommonControl.Error(this, comboMonth, ret);
                return;
            }

            ret = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SchSpecialDay, comboDay.GetInternalVal());
            if (ret != 0)
            {
                CommonControl.Error(this, comboDay, ret);
                return;
            }

            ret = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SchSpecialDate, comboDate.GetInternalVal());
            if (ret != 0)
            {
                CommonControl.Error(this, comboDate, ret);
                return;
            }


            // The month and day are also checked as a pair once each passes alone, and a failure
            // is reported on the month combo.
            dateIO.TimeMonth = comboMonth.GetInternalVal();
            dateIO.TimeDay = comboDay.GetInternalVal();
            ret = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SchSpecialMonthDay, dateIO);
            if (ret != 0)
            {
                CommonControl.Error(this, comboMonth, ret);
                return;
            }


            // The fields change only after every check passes, so Cancel or a failed save leaves
            // the values the form was loaded with.
            m_Month = comboMonth.GetInternalVal();
            m_Date = comboDate.GetInternalVal();
            m_Day = comboDay.GetInternalVal();
                
            DialogResult = DialogResult.OK;

        }


        /// <summary>
        /// Leaves Save disabled exactly when some combo holds 99: the first 99 disables it and
        /// breaks, and only a loop with no 99 ends with it enabled. For example, month 5, day 99,
        /// weekday 3 enables Save at month and then disables it at day.
        /// </summary>
        private void m_CheckBoX_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (int count = 0; count < m_CheckBoX.Length; count++)
            {
                if (m_CheckBoX[count].GetInternalVal() == 99)
                {
                    btnSave.Enabled = false;
                    btnSave.ForeColor = System.Drawing.SystemColors.ControlLightLight;
                    break;

                }
                else
                {
                    btnSave.Enabled = true;
                    btnSave.ForeColor = System.Drawing.SystemColors.ControlText;
                }
            }
        }

    }
}
