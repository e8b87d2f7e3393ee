/*
 * Edits one summer-time IN/OUT pair. The caller sets Index and the ten Time* properties before
 * showing the form. Load fills the hour and minute combos from the PropRec options, selects the
 * stored values and, unless the IN year is 99, puts the stored dates into the pickers. Save is
 * enabled only while all four combos hold a value other than 99. Saving checks every field, then
 * each whole date, then the IN/OUT pair through PropRec.CheckValue, stops at the first nonzero
 * result, and writes the accepted values back to the fields before returning OK.
 */
using System;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    // <summary>
    // HD-600R サマータイムフォーム
    // </summary>
    public partial class SumTimeForm : CommonForm
    {
        /// <summary>
        /// Each value is a word id that the constructor passes to MainApp.WordCtrl.GetWord to fetch
        /// the text for a label or button, so changing a value changes which text appears.
        /// </summary>
        protected enum WordIds
        {
            Dummy = 0,
            SumTimeIn = 2212008,
            SumTimeOut = 2212009,
            Save = 3000003,
            Cancel = 110200041
        }

        //フィールドにIndexを持たせる(CategoryFormから使用)
        int m_index;    //No
        /// <summary>
        /// Index is 0-based and the title shows it 1-based, so Index 0 gives the title "No.1".
        /// </summary>
        public int Index { get { return this.m_index; } set { this.m_index = value; } }

        /// <summary>
        /// These fields are the form's input and output. Load reads them once, and btnSave_Click
        /// overwrites them only after every check passes. A value of 99 in m_yearIn means the entry
        /// is not registered yet.
        /// </summary>
        private int m_yearIn;       //サマータイムIN 年
        private int m_yearOut;      //サマータイムOUT 年
        private int m_monthIn;      //サマータイムIN 月
        private int m_monthOut;     //サマータイムOUT 月
        private int m_dayIn;        //サマータイムIN 日
        private int m_dayOut;       //サマータイムOUT 日
        private int m_hourIn;       //サマータイムIN 時
        private int m_hourOut;      //サマータイムOUT 時
        private int m_minIn;        //サマータイムIN 分
        private int m_minOut;       //サマータイムOUT 分

        /// <summary>
        /// The Time* properties pass values straight through with no checking. Setting one after
        /// Load has run does not update the controls.
        /// </summary>
        public int TimeInYear
        {
            get { return this.m_yearIn; }
            set { this.m_yearIn = value; }
        }
        public int TimeOutYear
        {
            get { return this.m_yearOut; }
            set { this.m_yearOut = value; }
        }
        public int TimeInMonth
        {
            get { return this.m_monthIn; }
            set { this.m_monthIn = value; }
        }
        public int TimeOutMonth
        {
            get { return this.m_monthOut; }
            set { this.m_monthOut = value; }
        }
        public int TimeInDay
        {
            get { return this.m_dayIn; }
            set { this.m_dayIn = value; }
        }
        public int TimeOutDay
        {
            get { return this.m_dayOut; }
            set { this.m_dayOut = value; }
        }
        public int TimeInHour
        {
            get { return this.m_hourIn; }
            set { this.m_hourIn = value; }
        }
        public int TimeOutHour
        {
            get { return this.m_hourOut; }
            set { this.m_hourOut = value; }
        }
        public int TimeInMin
        {
            get { return this.m_minIn; }
            set { this.m_minIn = value; }
        }
        public int TimeOutMin
        {
            get { return this.m_minOut; }
            set { this.m_minOut = value; }
        }

        //コンストラクタ
        public SumTimeForm()
        {
            // The controls are created here, so this call must come before the text assignments
            // and handler registrations below.
            InitializeComponent();

            //ワード集から
            labelSumTimeIn.Text  = MainApp.WordCtrl.GetWord((int)SumTimeForm.WordIds.SumTimeIn);
            labelSumTimeOut.Text = MainApp.WordCtrl.GetWord((int)SumTimeForm.WordIds.SumTimeOut);
            btnSave.Text = MainApp.WordCtrl.GetWord((int)SumTimeForm.WordIds.Save);
            btnCancel.Text = MainApp.WordCtrl.GetWord((int)SumTimeForm.WordIds.Cancel);

            //イベントハンドラ登録
            this.comboHourIn.SelectedIndexChanged += new EventHandler(this.Times_SelectedIndexChanged);
            this.comboMinIn.SelectedIndexChanged += new EventHandler(this.Times_SelectedIndexChanged);
            this.comboHourOut.SelectedIndexChanged += new EventHandler(this.Times_SelectedIndexChanged);
            this.comboMinOut.SelectedIndexChanged += new EventHandler(this.Times_SelectedIndexChanged);

            // Save starts disabled. Only Times_SelectedIndexChanged enables it.
            btnSave.Enabled = false;
        }

        //ロード
        private void SumTimeForm_Load(object sender, EventArgs e)
        {
            this.Text = string.Format("No.{0}", this.m_index + 1);  //タイトルセット

            // Val is passed by ref to GetOption, which fills it with the option list for each
            // property id in turn.
            int[] Val = null;

            //年月日はPicker
            //IN 時
            int id = SumTimeRec.PropIds.TimeInHour;
            // Each option value becomes a combo item paired with its display string from GetString
            // for the same id.
            MainApp.PropRec.GetOption(id, ref Val);
            for (int i = 0; i < Val.Length; i++)
                comboHourIn.Add(Val[i], MainApp.PropRec.GetString(id, Val[i]));

            //IN 分
            id = SumTimeRec.PropIds.TimeInMin;
            MainApp.PropRec.GetOption(id, ref Val);
            for (int i = 0; i < Val.Length; i++)
                comboMinIn.Add(Val[i], MainApp.PropRec.GetString(id, Val[i]));

            //OUT 時
            id = SumTimeRec.PropIds.TimeOutHour;
            MainApp.PropRec.GetOption(id, ref Val);
            for (int i = 0; i < Val.Length; i++)
                comboHourOut.Add(Val[i], MainApp.PropRec.GetString(id, Val[i]));

            //OUT 分
            id = SumTimeRec.PropIds.TimeOutMin;
            MainApp.PropRec.GetOption(id, ref Val);
            for (int i = 0; i < Val.Length; i++)
                comboMinOut.Add(Val[i], MainApp.PropRec.GetString(id, Val[i]));

            //内部値をセット
            comboHourIn.SetInternalVal(this.m_hourIn);
            comboHourOut.SetInternalVal(this.m_hourOut);
            comboMinIn.SetInternalVal(this.m_minIn);
            comboMinOut.SetInternalVal(this.m_minOut);

            //登録済みならば日付をセット
            if (99 != this.m_yearIn)
            {
                // This runs only when the IN year is not 99. In that case the OUT date is also
                // built from the OUT fields. Otherwise both pickers keep the designer default of
                // 2009-01-01.
                dateTimeIn.Value = new DateTime(this.m_yearIn, this.m_monthIn, this.m_dayIn);
                dateTimeOut.Value = new DateTime(this.m_yearOut, this.m_monthOut, this.m_dayOut);
            }

            //グローバル部からサマータイム設定可能な年の最小値で初期化
            dateTimeIn.MinDate = new DateTime(AcCommon.SharedInstance.SummerTimeMinYear, 1, 1);
            // Both pickers get the same lower bound, January 1 of SummerTimeMinYear, which
            // replaces the 2008 minimum set in the designer.
            dateTimeOut.MinDate = dateTimeIn.MinDate;
        }

        //日付と時間のComboSelected
        void Times_SelectedIndexChanged(object sender, EventArgs e)
        {
            //省略は不可 いずれかが未選択ならば
            if ((99 != comboHourIn.GetInternalVal()) && (99 != comboMinIn.GetInternalVal())
                && (99 != comboHourOut.GetInternalVal()) && (99 != comboMinOut.GetInternalVal()))
            {
                // All four combos share this handler, and 99 marks an unselected combo. For
                // example, if both hours and the IN minute are chosen but the OUT minute is still
                // 99, Save stays disabled.
                btnSave.Enabled = true;
            }
            else
                btnSave.Enabled = false;
        }

        //保存
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Checks run in a fixed order: IN fields, the IN date, OUT fields, the OUT date, then
            // the pair. The first nonzero result is shown against the related control and the
            // method returns without setting DialogResult, so the form stays open.
            int result;
            //INの日付
            DateAndTime dtIn = new DateAndTime();
            // The year, month and day come from the picker and the hour and minute from the
            // combos, each stored as UInt16 in DateAndTime.
            dtIn.TimeYear = (UInt16)dateTimeIn.Value.Year;
            dtIn.TimeMonth = (UInt16)dateTimeIn.Value.Month;
            dtIn.TimeDay = (UInt16)dateTimeIn.Value.Day;
            dtIn.TimeHour = (UInt16)(this.comboHourIn.GetInternalVal());
            dtIn.TimeMinute = (UInt16)(this.comboMinIn.GetInternalVal());
            // CheckValue returns 0 for a valid value. Any other result is an error code that
            // CommonControl.Error reports against the control passed with it.
            result = MainApp.PropRec.CheckValue(SumTimeRec.PropIds.TimeInYear, (int)dtIn.TimeYear);
            if (result != 0)
            {
                CommonControl.Error(this, this.dateTimeIn, result);
                return;
            }
            result = MainApp.PropRec.CheckValue(SumTimeRec.PropIds.TimeInMonth, (int)dtIn.TimeMonth);
            if (result != 0)
            {
                CommonControl.Error(this, this.dateTimeIn, result);
                return;
            }
            result = MainApp.PropRec.CheckValue(SumTimeRec.PropIds.TimeInDay, (int)dtIn.TimeDay);
            if (result != 0)
            {
                CommonControl.Error(this, this.dateTimeIn, result);
                return;
            }
            result = MainApp.PropRec.CheckValue(SumTimeRec.PropIds.TimeInHour, (int)dtIn.TimeHour);
            if (result != 0)
            {
                CommonControl.Error(this, this.comboHourIn, result);
                return;
            }
            result = MainApp.PropRec.CheckValue(SumTimeRec.PropIds.TimeInMin, (int)dtIn.TimeMinute);
            if (result != 0)
            {
                CommonControl.Error(this, this.comboMinIn, result);
                return;
            }
            // The assembled IN DateAndTime is checked as a whole only after each of its parts has
            // passed on its own.
            result = MainApp.PropRec.CheckValue(SumTimeRec.PropIds.InDate, dtIn);
            if (result != 0)
            {
                CommonControl.Error(this, this.dateTimeIn, result);
                return;
            }

            //OUTの日付
            DateAndTime dtOut = new DateAndTime();
            // The OUT side repeats the IN checks field by field, and its errors point at the OUT
            // controls.
            dtOut.TimeYear = (UInt16)dateTimeOut.Value.Year;
            dtOut.TimeMonth = (UInt16)dateTimeOut.Value.Month;
            dtOut.TimeDay = (UInt16)dateTimeOut.Value.Day;
            dtOut.TimeHour = (UInt16)(this.comboHourOut.GetInternalVal());
            dtOut.TimeMinute = (UInt16)(this.comboMinOut.GetInternalVal());
            result = MainApp.PropRec.CheckValue(SumTimeRec.PropIds.TimeOutYear, (int)dtOut.TimeYear);
            if (result != 0)
            {
                CommonControl.Error(this, this.dateTimeOut, result);
                return;
            }
            result = MainApp.PropRec.CheckValue(SumTimeRec.PropIds.TimeOutMonth, (int)dtOut.TimeMonth);
            if (result != 0)
            {
                CommonControl.Error(this, this.dateTimeOut, result);
                return;
            }
            result = MainApp.PropRec.CheckValue(SumTimeRec.PropIds.TimeOutDay, (int)dtOut.TimeDay);
            if (result != 0)
            {
                CommonControl.Error(this, this.dateTimeOut, result);
                return;
            }
            result = MainApp.PropRec.CheckValue(SumTimeRec.PropIds.TimeOutHour, (int)dtOut.TimeHour);
            if (result != 0)
            {
                CommonControl.Error(this, this.comboHourOut, result);
                return;
            }
            result = MainApp.PropRec.CheckValue(SumTimeRec.PropIds.TimeOutMin, (int)dtOut.TimeMinute);
            if (result != 0)
            {
                CommonControl.Error(this, this.comboMinOut, result);
                return;
            }
            result = MainApp.PropRec.CheckValue(SumTimeRec.PropIds.OutDate, dtOut);
            if (result != 0)
            {
                CommonControl.Error(this, this.dateTimeOut, result);
                return;
            }

            //IN/OUTの組み合わせチェック
            SummerTime st = new SummerTime();
            // The pair check sees both dates together. Any error from it points at dateTimeIn,
            // even when the OUT date is the cause.
            st.SummerIn = dtIn;
            st.SummerOut = dtOut;
            result = MainApp.PropRec.CheckValue(SumTimeRec.PropIds.SummerTime, st);
            if (result != 0)
            {
                CommonControl.Error(this, this.dateTimeIn, result);
                return;
            }

            //成功
            m_yearIn = dtIn.TimeYear; m_monthIn = dtIn.TimeMonth; m_dayIn = dtIn.TimeDay; m_hourIn = dtIn.TimeHour; m_minIn = dtIn.TimeMinute;
            m_yearOut = dtOut.TimeYear; m_monthOut = dtOut.TimeMonth; m_dayOut = dtOut.TimeDay; m_hourOut = dtOut.TimeHour; m_minOut = dtOut.TimeMinute;
            this.DialogResult = DialogResult.OK;
        }

        //キャンセル
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel sets only DialogResult, so the fields keep the values the caller supplied.
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
