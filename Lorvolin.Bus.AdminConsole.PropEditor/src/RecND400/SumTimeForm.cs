/*
 * Edits one period made of an IN date and time and an OUT date and time, shown as a modal dialog
 * whose caption is numbered from Index. The fields behind the properties must be set before the
 * form loads. Load fills the four hour and minute lists from PropRec option codes, selects the
 * stored values, and puts the stored dates into the pickers. Each combo change re-enables Save
 * only when no list reads 99. Save validates each part, then each whole date, then the IN/OUT pair
 * through PropRec.CheckValue, and writes the fields back only when every check returns 0.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
	/// <summary>
	/// サマーライガル時間指定（１項目分）サブダイヤログクラス。
	/// </summary>
	public class SumTimeForm : CommonForm
	{
        /// <summary>
        /// ビューワ側から呼んだ時のword ID
        /// </summary>
        protected enum WordIds : int
        {
            Dummy = 0,                   /// ダミー
            /// <summary>
            /// Passed to MainApp.WordCtrl.GetWord in the constructor to replace the designer's
            /// fixed label and button texts.
            /// </summary>
            SumTimeIn = 2212008,                   /// SUM TIME IN
            SumTimeOut = 2212009,                  /// SUM TIME OUT
            Save = 3000003,                   /// 設定保存
            Cancel = 110200041,                 /// キャンセル
        }

        #region プロパティ
        /// <summary>
        /// Load reads these ten values, and only a Save that passes every check overwrites them, so
        /// after Cancel or a failed check they still hold what was set before the dialog opened.
        /// </summary>
        private int m_yearIn;
        private int m_yearOut;
        private int m_monthIn;
        private int m_monthOut;
        private int m_dayIn;
        private int m_dayOut;
        private int m_hourIn;
        private int m_hourOut;
        private int m_minIn;
        private int m_minOut;
        /// <summary>
        /// Used only for the caption, which adds one, so 0 is shown as "No.1".
        /// </summary>
        private int m_index;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelSumTimeIn;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panelSumTimeOut;

        private System.Windows.Forms.Label labelSumTimeOut;
        private System.Windows.Forms.Label labelSumTimeIn;
        /// <summary>
        /// The four combos store an option code with each display string, and the code reads and
        /// writes that code through GetInternalVal and SetInternalVal rather than through the
        /// visible text.
        /// </summary>
        private ComboBoxExt comboHourIn;
        private ComboBoxExt comboMinIn;
        private ComboBoxExt comboMinOut;
        private ComboBoxExt comboHourOut;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// The pickers supply only year, month and day; hour and minute come from the combos.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dateTimeIn;
        private System.Windows.Forms.DateTimePicker dateTimeOut;

        /// <summary>
        /// Indexを取得/設定
        /// </summary>
        public int Index
        {
            get { return m_index; }
            set { m_index = value; }
        }

        /// <summary>
        /// Inの年を取得/設定
        /// </summary>
        public int TimeInYear
        {
            // A value of 99 makes Load skip both pickers, which then keep their designer default
            // of 2008-01-01.
            get { return m_yearIn; }
            set { m_yearIn = value; }
        }

        /// <summary>
        ///  Outの年を取得/設定
        /// </summary>
        public int TimeOutYear
        {
            get { return m_yearOut; }
            set { m_yearOut = value; }
        }

        /// <summary>
        ///  Inの月を取得/設定
        /// </summary>
        public int TimeInMonth
        {
            get { return m_monthIn; }
            set { m_monthIn = value; }
        }

        /// <summary>
        ///  Outの月を取得/設定
        /// </summary>
        public int TimeOutMonth
        {
            get { return m_monthOut; }
            set { m_monthOut = value; }
        }

        /// <summary>
        ///  Inの日を取得/設定
        /// </summary>
        public int TimeInDay
        {
            get { return m_dayIn; }
            set { m_dayIn = value; }
        }

        /// <summary>
        ///  Outの日を取得/設定
        /// </summary>
        public int TimeOutDay
        {
            get { return m_dayOut; }
            set { m_dayOut = value; }
        }

        /// <summary>
        ///  Inの時を取得/設定
        /// </summary>
        public int TimeInHour
        {
            get { return m_hourIn; }
            set { m_hourIn = value; }
        }

        /// <summary>
        ///  Outの時を取得/設定
        /// </summary>
        public int TimeOutHour
        {
            get { return m_hourOut; }
            set { m_hourOut = value; }
        }

        /// <summary>
        ///  Inの分を取得/設定
        /// </summary>
        public int TimeInMin
        {
            get { return m_minIn; }
            set { m_minIn = value; }
        }

        /// <summary>
        ///  Outの分を取得/設定
        /// </summary>
        public int TimeOutMin
        {
            get { return m_minOut; }
            set { m_minOut = value; }
        }
        #endregion

		#region コンストラクタ
		/// <summary>
		/// サマーライガル時間指定（１項目分）サブダイヤログクラスのコンストラクタ
		/// </summary>
		public SumTimeForm()
		{
			// Must run first, because every following line uses controls it creates, and it also
			// attaches the Load handler.
			InitializeComponent();

            // テキストの読み込み
            this.labelSumTimeIn.Text = MainApp.WordCtrl.GetWord((int)WordIds.SumTimeIn);
            this.labelSumTimeOut.Text = MainApp.WordCtrl.GetWord((int)WordIds.SumTimeOut);
            this.btnSave.Text = MainApp.WordCtrl.GetWord((int)WordIds.Save);
            this.btnCancel.Text = MainApp.WordCtrl.GetWord((int)WordIds.Cancel);

            // All four combos share one handler that reads all four lists and ignores the sender,
            // so any change re-evaluates the Save button.
            this.comboHourIn.SelectedIndexChanged += new EventHandler(Times_SelectedIndexChanged);
            this.comboMinIn.SelectedIndexChanged += new EventHandler(Times_SelectedIndexChanged);
            this.comboHourOut.SelectedIndexChanged += new EventHandler(Times_SelectedIndexChanged);
            this.comboMinOut.SelectedIndexChanged += new EventHandler(Times_SelectedIndexChanged);

            // 初期はＳａｖｅをDisableとする
            this.btnSave.Enabled = false;
        }
        #endregion     // end of コンストラクタ

        #region フォームロードイベント
        /// <summary>
        ///  フォームロードイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SumTimeForm_Load(object sender, System.EventArgs e)
        {
            // The caption shows the period number counted from one, so Index 0 appears as "No.1".
            this.Text  = string.Format("No.{0}", (m_index + 1));
   
            // iOption starts null and is replaced by GetOption; if it came back null, the Length
            // read in the loop would throw NullReferenceException.
            int[] iOption = null;
            int iCode = 0;
            iCode = 30;
            // GetOption fills iOption through ref; codes 30, 31, 35 and 36 are the same item codes
            // btnSave_Click later passes to CheckValue for hour and minute, so each list offers
            // exactly the values that are checked on save.
            MainApp.PropRec.GetOption(iCode, ref iOption);
            for (int i = 0; i < iOption.Length; i++)
            {
                // Each entry pairs the option code (the internal value later stored in m_hourIn
                // and similar fields) with its display string for that same item code.
                this.comboHourIn.Add(iOption[i], MainApp.PropRec.GetString(iCode, iOption[i]));

            }
            // The same array variable is reused for every item code; each GetOption call replaces
            // its contents through ref before the next loop.
            iCode = 31;
            MainApp.PropRec.GetOption(iCode, ref iOption);
            for (int i = 0; i < iOption.Length; i++)
            {
                this.comboMinIn.Add(iOption[i], MainApp.PropRec.GetString(iCode, iOption[i]));

            }
            iCode = 35;
            MainApp.PropRec.GetOption(iCode, ref iOption);
            for (int i = 0; i < iOption.Length; i++)
            {
                this.comboHourOut.Add(iOption[i], MainApp.PropRec.GetString(iCode, iOption[i]));

            }
            iCode = 36;
            MainApp.PropRec.GetOption(iCode, ref iOption);
            for (int i = 0; i < iOption.Length; i++)
            {
                this.comboMinOut.Add(iOption[i], MainApp.PropRec.GetString(iCode, iOption[i]));

            }
            // Selecting the stored values here can raise SelectedIndexChanged, which sets the Save
            // button from the four combo values once all lists are filled.
            this.comboHourIn.SetInternalVal(m_hourIn);
            // The selections run in the order hour in, hour out, minute in, minute out, and the
            // last handler call decides the final Save state. For example, a stored minute out of
            // 99 leaves Save disabled even if the others are real.
            this.comboHourOut.SetInternalVal(m_hourOut);
            this.comboMinIn.SetInternalVal(m_minIn);
            this.comboMinOut.SetInternalVal(m_minOut);
            // A year of 99 marks a period with no date yet; the pickers keep their designer
            // default date, and building a DateTime from those fields would otherwise throw for an
            // invalid year, month or day.
            if (99 != m_yearIn)
            {
                // The picker still has the designer range 2008-01-01 to 2034-12-31, so a stored
                // year outside it, such as 2040, throws here. An invalid month or day, such as
                // 2/30, makes the DateTime constructor throw.
                this.dateTimeIn.Value = new DateTime(m_yearIn, m_monthIn, m_dayIn);
                // Only m_yearIn decides whether both pickers are set, so the OUT fields are used
                // whenever the IN year is not 99.
                this.dateTimeOut.Value = new DateTime(m_yearOut, m_monthOut, m_dayOut);
            }

            // MinDate is set after Value, so a stored date earlier than SummerTimeMinYear is
            // either raised to the minimum by the picker or causes an exception if the minimum
            // exceeds MaxDate; keep this order in mind when moving these lines.
            this.dateTimeIn.MinDate = new DateTime(AcCommon.SharedInstance.SummerTimeMinYear, 1, 1);
            // Both pickers share the IN picker's minimum.
            this.dateTimeOut.MinDate = this.dateTimeIn.MinDate;
        }
        #endregion // フォームロードイベント

        #region Timeセレクトイベント
        /// <summary>
        ///  Timeセレクトイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Times_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // An internal value of 99 in any hour or minute list means that item is unset, and
            // Save stays disabled until all four hold a real value.
            if (99 == this.comboHourIn.GetInternalVal() ||
                99 == this.comboMinIn.GetInternalVal() ||
                99 == this.comboHourOut.GetInternalVal() ||
                99 == this.comboMinOut.GetInternalVal()   )
            {
                // The constructor also starts Save disabled, so this handler is the only place
                // that enables it.
                this.btnSave.Enabled = false;
            }
            else
            {
                this.btnSave.Enabled = true;
            }
    
        }
        #endregion       // Timeセレクトイベント

        #region Saveクリックイベント
        /// <summary>
        /// SAVEクリックイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // The checks run in screen order, first the IN date and time and then the OUT date and
            // time; the first nonzero result reports the error on its control and stops, so
            // nothing is stored.
            int iRet;
 
            // タイマーインの日時 日時[1-127] (※SummerTimeにて入力チェック)
            DateAndTime dateTimeIn = new DateAndTime();
            // The picker values are narrowed to ushort; year, month and day always fit, because
            // the designer range limits years to at most 2034.
            dateTimeIn.TimeYear = (ushort)this.dateTimeIn.Value.Year;
            dateTimeIn.TimeMonth = (ushort)this.dateTimeIn.Value.Month;
            dateTimeIn.TimeDay = (ushort)this.dateTimeIn.Value.Day;
            // The hour and minute stored are the combos' option codes, not their display text.
            // Save can be clicked only after the handler has seen no 99 in any of the four combos.
            dateTimeIn.TimeHour = (ushort)this.comboHourIn.GetInternalVal();
            dateTimeIn.TimeMinute = (ushort)this.comboMinIn.GetInternalVal();

            // タイマーインの年単体チェック
            iRet = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SysDateInYear, (int)dateTimeIn.TimeYear);
            // CheckValue returns 0 for a pass. A nonzero value is an error code that
            // CommonControl.Error reports against the control passed to it.
            if (iRet != 0)
            {
                // Year, month and day errors point at the date picker; hour and minute errors
                // point at their own combo.
                CommonControl.Error(this, this.dateTimeIn, iRet);
                // Returning without setting DialogResult keeps the modal dialog open for
                // correction, because btnSave has no DialogResult set in the designer.
                return;
            }
            // タイマーインの月単体チェック
            iRet = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SysDateInMonth, (int)dateTimeIn.TimeMonth);
            if (iRet != 0)
            {
                CommonControl.Error(this, this.dateTimeIn, iRet);
                return;
            }
            // タイマーインの日単体チェック
            iRet = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SysDateInDay, (int)dateTimeIn.TimeDay);
            if (iRet != 0)
            {
                CommonControl.Error(this, this.dateTimeIn, iRet);
                return;
            }
            // タイマーインの時単体チェック
            iRet = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SysDateInHour, (int)dateTimeIn.TimeHour);
            if (iRet != 0)
            {
                CommonControl.Error(this, this.comboHourIn, iRet);
                return;
            }
            // タイマーインの分単体チェック
            iRet = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SysDateInMinute, (int)dateTimeIn.TimeMinute);
            if (iRet != 0)
            {
                CommonControl.Error(this, this.comboMinIn, iRet);
                return;
            }
            // サマータイムタイマーインの月の日数チェック
            iRet = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SysDateInDate, dateTimeIn);
            // This check receives the whole DateAndTime rather than one field, so it runs only
            // after year, month, day, hour and minute have each passed alone.
            if (iRet != 0)
            {
                CommonControl.Error(this, this.dateTimeIn, iRet);
                return;
            }

            // タイマーアウトの日時 日時[1-127] (※SummerTimeにて入力チェック)
            DateAndTime dateTimeOut = new DateAndTime();
            // The OUT side is built the same way from its own picker and from the combos filled
            // with codes 35 and 36.
            dateTimeOut.TimeYear = (ushort)this.dateTimeOut.Value.Year;
            dateTimeOut.TimeMonth = (ushort)this.dateTimeOut.Value.Month;
            dateTimeOut.TimeDay = (ushort)this.dateTimeOut.Value.Day;
            dateTimeOut.TimeHour = (ushort)this.comboHourOut.GetInternalVal();
            dateTimeOut.TimeMinute = (ushort)this.comboMinOut.GetInternalVal();

            // タイマーアウトの年単体チェック
            iRet = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SysDateOutYear, (int)dateTimeOut.TimeYear);
            if (iRet != 0)
            {
                CommonControl.Error(this, this.dateTimeOut, iRet);
                return;
            }
            // タイマーアウトの月単体チェック
            iRet = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SysDateOutMonth, (int)dateTimeOut.TimeMonth);
            if (iRet != 0)
            {
                CommonControl.Error(this, this.dateTimeOut, iRet);
                return;
            }
            // タイマーアウトの日単体チェック
            iRet = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SysDateOutDay, (int)dateTimeOut.TimeDay);
            if (iRet != 0)
            {
                CommonControl.Error(this, this.dateTimeOut, iRet);
                return;
            }
            // タイマーアウトの時単体チェック
            iRet = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SysDateOutHour, (int)dateTimeOut.TimeHour);
            if (iRet != 0)
            {
                CommonControl.Error(this, this.comboHourOut, iRet);
                return;
            }
            // タイマーアウトの分単体チェック
            iRet = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SysDateOutMinute, (int)dateTimeOut.TimeMinute);
            if (iRet != 0)
            {
                CommonControl.Error(this, this.comboMinOut, iRet);
                return;
            }
            // サマータイムタイマーアウトの月の日数チェック
            iRet = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SysDateOutDate, dateTimeOut);
            if (iRet != 0)
            {
                CommonControl.Error(this, this.dateTimeOut, iRet);
                return;
            }

            // 時刻整合性チェック
            SummerTime summerTime = new SummerTime();
            // The pair check runs only after both sides have passed every single-side check, so it
            // sees two complete values.
            summerTime.SummerIn = dateTimeIn;
            summerTime.SummerOut = dateTimeOut;
            iRet = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SysDateInOutDate, summerTime);
            if (iRet != 0)
            {
                // 整合性チェックエラーは起動時と同じむ設定開始日時にフォーカスを当てる
                CommonControl.Error(this, this.dateTimeIn, iRet);
                // No fields have been written yet, so the stored period is unchanged on this path
                // as well.
                return;
            }

            // ダイヤログデータをフィールド変数に格納
            // イン
            m_yearIn = dateTimeIn.TimeYear;
            // Written only after all thirteen checks pass. The ushort values widen to int, and
            // these are the values the properties return once the dialog closes.
            m_monthIn = dateTimeIn.TimeMonth;
            m_dayIn = dateTimeIn.TimeDay;
            m_hourIn = dateTimeIn.TimeHour;
            m_minIn = dateTimeIn.TimeMinute;

            // アウト
            m_yearOut = dateTimeOut.TimeYear;
            m_monthOut = dateTimeOut.TimeMonth;
            m_dayOut = dateTimeOut.TimeDay;
            m_hourOut = dateTimeOut.TimeHour;
            m_minOut = dateTimeOut.TimeMinute;

            // ダイヤログボックスをＯＫにします
            // ここで設定しないと、ＯＫボタンダウンであっても、Okで戻ってこない
            this.DialogResult = DialogResult.OK;
        }
        #endregion  // Saveクリックイベント

        #region Cancelクリックイベント
        /// <summary>
        ///  Cancelクリックイベント処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // ダイヤログボックスをキャンセルにします
            // ここで設定しないと、キャンセルボタンダウンであっても、Cancelで戻ってこない
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion    // Cancelクリックイベント

        #region ウィンドウが閉じられる直前
        /// <summary>
        ///  ウィンドウが閉じられる直前イベント処理
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only when called from Dispose rather than
            // from a finalizer.
            if (disposing)
            {
                // Only components is released here. The controls added to the form are released by
                // the base Dispose call that follows.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Runs in both the disposing and the finalizer paths, after the components container
            // has been handled.
            base.Dispose(disposing);
        }
        #endregion    // ウィンドウが閉じられる直前

        #region Windows フォーム デザイナで生成されたコード 
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelSumTimeIn = new System.Windows.Forms.Panel();
            this.dateTimeIn = new System.Windows.Forms.DateTimePicker();
            this.comboMinIn = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.comboHourIn = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.label4 = new System.Windows.Forms.Label();
            this.labelSumTimeIn = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panelSumTimeOut = new System.Windows.Forms.Panel();
            this.dateTimeOut = new System.Windows.Forms.DateTimePicker();
            this.comboMinOut = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.comboHourOut = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelSumTimeOut = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelSumTimeIn.SuspendLayout();
            this.panelSumTimeOut.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelSumTimeIn
            // 
            this.panelSumTimeIn.BackColor = MainApp.SettingColor;
            this.panelSumTimeIn.Controls.Add(this.dateTimeIn);
            this.panelSumTimeIn.Controls.Add(this.comboMinIn);
            this.panelSumTimeIn.Controls.Add(this.comboHourIn);
            this.panelSumTimeIn.Controls.Add(this.label4);
            this.panelSumTimeIn.Controls.Add(this.labelSumTimeIn);
            this.panelSumTimeIn.Location = new System.Drawing.Point(20, 22);
            this.panelSumTimeIn.Name = "panelSumTimeIn";
            this.panelSumTimeIn.Size = new System.Drawing.Size(280, 78);
            this.panelSumTimeIn.TabIndex = 1;
            // 
            // dateTimeIn
            // 
            this.dateTimeIn.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimeIn.Location = new System.Drawing.Point(12, 45);
            this.dateTimeIn.MaxDate = new System.DateTime(2034, 12, 31, 0, 0, 0, 0);
            this.dateTimeIn.MinDate = new System.DateTime(2008, 1, 1, 0, 0, 0, 0);
            this.dateTimeIn.Name = "dateTimeIn";
            this.dateTimeIn.Size = new System.Drawing.Size(102, 20);
            this.dateTimeIn.TabIndex = 5;
            this.dateTimeIn.Value = new System.DateTime(2008, 1, 1, 0, 0, 0, 0);
            // 
            // comboMinIn
            // 
            this.comboMinIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMinIn.FormattingEnabled = true;
            this.comboMinIn.IntegralHeight = false;
            this.comboMinIn.Location = new System.Drawing.Point(214, 45);
            this.comboMinIn.Name = "comboMinIn";
            this.comboMinIn.Size = new System.Drawing.Size(52, 21);
            this.comboMinIn.TabIndex = 7;
            // 
            // comboHourIn
            // 
            this.comboHourIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboHourIn.FormattingEnabled = true;
            this.comboHourIn.Location = new System.Drawing.Point(145, 45);
            this.comboHourIn.Name = "comboHourIn";
            this.comboHourIn.Size = new System.Drawing.Size(52, 21);
            this.comboHourIn.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(200, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(10, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = ":";
            // 
            // labelSumTimeIn
            // 
            this.labelSumTimeIn.BackColor = MainApp.TitleColor;
            this.labelSumTimeIn.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelSumTimeIn.ForeColor = System.Drawing.Color.White;
            this.labelSumTimeIn.Location = new System.Drawing.Point(0, 0);
            this.labelSumTimeIn.Name = "labelSumTimeIn";
            this.labelSumTimeIn.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelSumTimeIn.Size = new System.Drawing.Size(280, 30);
            this.labelSumTimeIn.TabIndex = 13;
            this.labelSumTimeIn.Text = "IN (年月日時分)";
            this.labelSumTimeIn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(200, 48);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(10, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = ":";
            // 
            // panelSumTimeOut
            // 
            this.panelSumTimeOut.BackColor = MainApp.SettingColor;
            this.panelSumTimeOut.Controls.Add(this.dateTimeOut);
            this.panelSumTimeOut.Controls.Add(this.comboMinOut);
            this.panelSumTimeOut.Controls.Add(this.comboHourOut);
            this.panelSumTimeOut.Controls.Add(this.label5);
            this.panelSumTimeOut.Controls.Add(this.labelSumTimeOut);
            this.panelSumTimeOut.Location = new System.Drawing.Point(302, 22);
            this.panelSumTimeOut.Name = "panelSumTimeOut";
            this.panelSumTimeOut.Size = new System.Drawing.Size(280, 78);
            this.panelSumTimeOut.TabIndex = 2;
            // 
            // dateTimeOut
            // 
            this.dateTimeOut.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimeOut.Location = new System.Drawing.Point(12, 45);
            this.dateTimeOut.MaxDate = new System.DateTime(2034, 12, 31, 0, 0, 0, 0);
            this.dateTimeOut.MinDate = new System.DateTime(2008, 1, 1, 0, 0, 0, 0);
            this.dateTimeOut.Name = "dateTimeOut";
            this.dateTimeOut.Size = new System.Drawing.Size(102, 20);
            this.dateTimeOut.TabIndex = 8;
            this.dateTimeOut.Value = new System.DateTime(2008, 1, 1, 0, 0, 0, 0);
            // 
            // comboMinOut
            // 
            this.comboMinOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMinOut.FormattingEnabled = true;
            this.comboMinOut.IntegralHeight = false;
            this.comboMinOut.Location = new System.Drawing.Point(214, 45);
            this.comboMinOut.Name = "comboMinOut";
            this.comboMinOut.Size = new System.Drawing.Size(52, 21);
            this.comboMinOut.TabIndex = 10;
            // 
            // comboHourOut
            // 
            this.comboHourOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboHourOut.FormattingEnabled = true;
            this.comboHourOut.Location = new System.Drawing.Point(145, 45);
            this.comboHourOut.Name = "comboHourOut";
            this.comboHourOut.Size = new System.Drawing.Size(52, 21);
            this.comboHourOut.TabIndex = 9;
            // 
            // labelSumTimeOut
            // 
            this.labelSumTimeOut.BackColor = MainApp.TitleColor;
            this.labelSumTimeOut.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelSumTimeOut.ForeColor = System.Drawing.Color.White;
            this.labelSumTimeOut.Location = new System.Drawing.Point(0, 0);
            this.labelSumTimeOut.Name = "labelSumTimeOut";
            this.labelSumTimeOut.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelSumTimeOut.Size = new System.Drawing.Size(280, 30);
            this.labelSumTimeOut.TabIndex = 14;
            this.labelSumTimeOut.Text = "OUT(年月日時分)";
            this.labelSumTimeOut.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.Location = new System.Drawing.Point(400, 107);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 25);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "設定保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.Location = new System.Drawing.Point(495, 107);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 25);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SumTimeForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.ClientSize = new System.Drawing.Size(602, 142);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.panelSumTimeIn);
            this.Controls.Add(this.panelSumTimeOut);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SumTimeForm";
            this.Load += new System.EventHandler(this.SumTimeForm_Load);
            this.panelSumTimeIn.ResumeLayout(false);
            this.panelSumTimeIn.PerformLayout();
            this.panelSumTimeOut.ResumeLayout(false);
            this.panelSumTimeOut.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
