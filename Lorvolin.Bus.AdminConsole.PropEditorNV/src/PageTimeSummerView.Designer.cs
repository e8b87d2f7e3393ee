namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    partial class PageTimeSummerView
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnl_SummerTime = new System.Windows.Forms.Panel();
            this.cmb_SummerTime = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.lbl_SummerTime = new System.Windows.Forms.Label();
            this.lbl_SummerTIme_Title = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pnl_In_Month = new System.Windows.Forms.Panel();
            this.cmb_In_Month = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.lbl_Month = new System.Windows.Forms.Label();
            this.lbl_In = new System.Windows.Forms.Label();
            this.lbl_Out = new System.Windows.Forms.Label();
            this.lbl_Index = new System.Windows.Forms.Label();
            this.lbl_Day = new System.Windows.Forms.Label();
            this.lbl_Year = new System.Windows.Forms.Label();
            this.lbl_Hour = new System.Windows.Forms.Label();
            this.lbl_Minute = new System.Windows.Forms.Label();
            this.pnl_In_Day = new System.Windows.Forms.Panel();
            this.cmb_In_Day = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.pnl_In_Year = new System.Windows.Forms.Panel();
            this.cmb_In_Year = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.pnl_In_Hour = new System.Windows.Forms.Panel();
            this.cmb_In_Hour = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.pnl_In_Minute = new System.Windows.Forms.Panel();
            this.cmb_In_Minute = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.pnl_Out_Month = new System.Windows.Forms.Panel();
            this.cmb_Out_Month = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.pnl_Out_Day = new System.Windows.Forms.Panel();
            this.cmb_Out_Day = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.pnl_Out_Year = new System.Windows.Forms.Panel();
            this.cmb_Out_Year = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.pnl_Out_Hour = new System.Windows.Forms.Panel();
            this.cmb_Out_Hour = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.pnl_Out_Minute = new System.Windows.Forms.Panel();
            this.cmb_Out_Minute = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.pnl_BulkSetting = new System.Windows.Forms.Panel();
            this.btn_Update = new ButtonExt();
            this.lbl_Description = new System.Windows.Forms.Label();
            this.pnl_Bulk_Out_Minute = new System.Windows.Forms.Panel();
            this.cmb_Bulk_Out_Minute = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.pnl_Bulk_Out_DayOfWeek = new System.Windows.Forms.Panel();
            this.cmb_Bulk_Out_DayOfWeek = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.cmb_Bulk_Out_Week = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.pnl_Bulk_Out_Hour = new System.Windows.Forms.Panel();
            this.cmb_Bulk_Out_Hour = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.label5 = new System.Windows.Forms.Label();
            this.pnl_Bulk_In_Minute = new System.Windows.Forms.Panel();
            this.cmb_Bulk_In_Minute = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.pnl_Bulk_In_DayOfWeek = new System.Windows.Forms.Panel();
            this.cmb_Bulk_In_DayOfWeek = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.cmb_Bulk_In_Week = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.pnl_Bulk_In_Hour = new System.Windows.Forms.Panel();
            this.cmb_Bulk_In_Hour = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.pnl_Bulk_Out_Month = new System.Windows.Forms.Panel();
            this.cmb_Bulk_Out_Month = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.lbl_Bulk_Minute = new System.Windows.Forms.Label();
            this.lbl_Bulk_DayOfWeek = new System.Windows.Forms.Label();
            this.lbl_Bulk_Hour = new System.Windows.Forms.Label();
            this.lbl_Bulk_Out = new System.Windows.Forms.Label();
            this.lbl_Bulk_Month = new System.Windows.Forms.Label();
            this.pnl_Bulk_In_Month = new System.Windows.Forms.Panel();
            this.cmb_Bulk_In_Month = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.lbl_Bulk_In = new System.Windows.Forms.Label();
            this.pnl_SummerTime.SuspendLayout();
            this.pnl_In_Month.SuspendLayout();
            this.pnl_In_Day.SuspendLayout();
            this.pnl_In_Year.SuspendLayout();
            this.pnl_In_Hour.SuspendLayout();
            this.pnl_In_Minute.SuspendLayout();
            this.pnl_Out_Month.SuspendLayout();
            this.pnl_Out_Day.SuspendLayout();
            this.pnl_Out_Year.SuspendLayout();
            this.pnl_Out_Hour.SuspendLayout();
            this.pnl_Out_Minute.SuspendLayout();
            this.pnl_BulkSetting.SuspendLayout();
            this.pnl_Bulk_Out_Minute.SuspendLayout();
            this.pnl_Bulk_Out_DayOfWeek.SuspendLayout();
            this.pnl_Bulk_Out_Hour.SuspendLayout();
            this.pnl_Bulk_In_Minute.SuspendLayout();
            this.pnl_Bulk_In_DayOfWeek.SuspendLayout();
            this.pnl_Bulk_In_Hour.SuspendLayout();
            this.pnl_Bulk_Out_Month.SuspendLayout();
            this.pnl_Bulk_In_Month.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_SummerTime
            // 
            this.pnl_SummerTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_SummerTime.Controls.Add(this.cmb_SummerTime);
            this.pnl_SummerTime.Controls.Add(this.lbl_SummerTime);
            this.pnl_SummerTime.Font = new System.Drawing.Font("Arial", 9F);
            this.pnl_SummerTime.Location = new System.Drawing.Point(10, 43);
            this.pnl_SummerTime.Name = "pnl_SummerTime";
            this.pnl_SummerTime.Size = new System.Drawing.Size(675, 31);
            this.pnl_SummerTime.TabIndex = 0;
            this.pnl_SummerTime.Tag = "PANEL";
            // 
            // cmb_SummerTime
            // 
            this.cmb_SummerTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_SummerTime.FormattingEnabled = true;
            this.cmb_SummerTime.Location = new System.Drawing.Point(217, 4);
            this.cmb_SummerTime.Name = "cmb_SummerTime";
            this.cmb_SummerTime.Size = new System.Drawing.Size(123, 23);
            this.cmb_SummerTime.TabIndex = 0;
            // 
            // lbl_SummerTime
            // 
            this.lbl_SummerTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_SummerTime.ForeColor = System.Drawing.Color.White;
            this.lbl_SummerTime.Location = new System.Drawing.Point(0, 0);
            this.lbl_SummerTime.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_SummerTime.Name = "lbl_SummerTime";
            this.lbl_SummerTime.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.lbl_SummerTime.Size = new System.Drawing.Size(212, 31);
            this.lbl_SummerTime.TabIndex = 1;
            this.lbl_SummerTime.Tag = "LABEL";
            this.lbl_SummerTime.Text = "サマータイム";
            this.lbl_SummerTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_SummerTIme_Title
            // 
            this.lbl_SummerTIme_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_SummerTIme_Title.ForeColor = System.Drawing.Color.White;
            this.lbl_SummerTIme_Title.Location = new System.Drawing.Point(10, 10);
            this.lbl_SummerTIme_Title.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_SummerTIme_Title.Name = "lbl_SummerTIme_Title";
            this.lbl_SummerTIme_Title.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_SummerTIme_Title.Size = new System.Drawing.Size(675, 31);
            this.lbl_SummerTIme_Title.TabIndex = 1;
            this.lbl_SummerTIme_Title.Tag = "LABEL";
            this.lbl_SummerTIme_Title.Text = "サマータイム切り替え";
            this.lbl_SummerTIme_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(10, 89);
            this.label1.Margin = new System.Windows.Forms.Padding(1);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.label1.Size = new System.Drawing.Size(99, 31);
            this.label1.TabIndex = 2;
            this.label1.Tag = "LABEL";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnl_In_Month
            // 
            this.pnl_In_Month.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_In_Month.Controls.Add(this.cmb_In_Month);
            this.pnl_In_Month.Font = new System.Drawing.Font("Arial", 9F);
            this.pnl_In_Month.Location = new System.Drawing.Point(110, 121);
            this.pnl_In_Month.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_In_Month.Name = "pnl_In_Month";
            this.pnl_In_Month.Size = new System.Drawing.Size(100, 31);
            this.pnl_In_Month.TabIndex = 10;
            this.pnl_In_Month.Tag = "PANEL";
            // 
            // cmb_In_Month
            // 
            this.cmb_In_Month.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_In_Month.FormattingEnabled = true;
            this.cmb_In_Month.Location = new System.Drawing.Point(15, 4);
            this.cmb_In_Month.Name = "cmb_In_Month";
            this.cmb_In_Month.Size = new System.Drawing.Size(70, 23);
            this.cmb_In_Month.TabIndex = 0;
            // 
            // lbl_Month
            // 
            this.lbl_Month.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_Month.ForeColor = System.Drawing.Color.White;
            this.lbl_Month.Location = new System.Drawing.Point(110, 89);
            this.lbl_Month.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Month.Name = "lbl_Month";
            this.lbl_Month.Size = new System.Drawing.Size(100, 31);
            this.lbl_Month.TabIndex = 3;
            this.lbl_Month.Tag = "LABEL";
            this.lbl_Month.Text = "月";
            this.lbl_Month.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_In
            // 
            this.lbl_In.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_In.ForeColor = System.Drawing.Color.White;
            this.lbl_In.Location = new System.Drawing.Point(50, 121);
            this.lbl_In.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_In.Name = "lbl_In";
            this.lbl_In.Size = new System.Drawing.Size(59, 31);
            this.lbl_In.TabIndex = 9;
            this.lbl_In.Tag = "LABEL";
            this.lbl_In.Text = "IN";
            this.lbl_In.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Out
            // 
            this.lbl_Out.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_Out.ForeColor = System.Drawing.Color.White;
            this.lbl_Out.Location = new System.Drawing.Point(50, 153);
            this.lbl_Out.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Out.Name = "lbl_Out";
            this.lbl_Out.Size = new System.Drawing.Size(59, 31);
            this.lbl_Out.TabIndex = 15;
            this.lbl_Out.Tag = "LABEL";
            this.lbl_Out.Text = "OUT";
            this.lbl_Out.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Index
            // 
            this.lbl_Index.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_Index.ForeColor = System.Drawing.Color.White;
            this.lbl_Index.Location = new System.Drawing.Point(10, 121);
            this.lbl_Index.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Index.Name = "lbl_Index";
            this.lbl_Index.Size = new System.Drawing.Size(39, 63);
            this.lbl_Index.TabIndex = 8;
            this.lbl_Index.Tag = "LABEL";
            this.lbl_Index.Text = "1";
            this.lbl_Index.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Day
            // 
            this.lbl_Day.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_Day.ForeColor = System.Drawing.Color.White;
            this.lbl_Day.Location = new System.Drawing.Point(211, 89);
            this.lbl_Day.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Day.Name = "lbl_Day";
            this.lbl_Day.Size = new System.Drawing.Size(100, 31);
            this.lbl_Day.TabIndex = 4;
            this.lbl_Day.Tag = "LABEL";
            this.lbl_Day.Text = "日";
            this.lbl_Day.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Year
            // 
            this.lbl_Year.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_Year.ForeColor = System.Drawing.Color.White;
            this.lbl_Year.Location = new System.Drawing.Point(312, 89);
            this.lbl_Year.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Year.Name = "lbl_Year";
            this.lbl_Year.Size = new System.Drawing.Size(100, 31);
            this.lbl_Year.TabIndex = 5;
            this.lbl_Year.Tag = "LABEL";
            this.lbl_Year.Text = "年";
            this.lbl_Year.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Hour
            // 
            this.lbl_Hour.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_Hour.ForeColor = System.Drawing.Color.White;
            this.lbl_Hour.Location = new System.Drawing.Point(413, 89);
            this.lbl_Hour.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Hour.Name = "lbl_Hour";
            this.lbl_Hour.Size = new System.Drawing.Size(100, 31);
            this.lbl_Hour.TabIndex = 6;
            this.lbl_Hour.Tag = "LABEL";
            this.lbl_Hour.Text = "時";
            this.lbl_Hour.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Minute
            // 
            this.lbl_Minute.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_Minute.ForeColor = System.Drawing.Color.White;
            this.lbl_Minute.Location = new System.Drawing.Point(514, 89);
            this.lbl_Minute.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Minute.Name = "lbl_Minute";
            this.lbl_Minute.Size = new System.Drawing.Size(100, 31);
            this.lbl_Minute.TabIndex = 7;
            this.lbl_Minute.Tag = "LABEL";
            this.lbl_Minute.Text = "分";
            this.lbl_Minute.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnl_In_Day
            // 
            this.pnl_In_Day.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_In_Day.Controls.Add(this.cmb_In_Day);
            this.pnl_In_Day.Font = new System.Drawing.Font("Arial", 9F);
            this.pnl_In_Day.Location = new System.Drawing.Point(211, 121);
            this.pnl_In_Day.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_In_Day.Name = "pnl_In_Day";
            this.pnl_In_Day.Size = new System.Drawing.Size(100, 31);
            this.pnl_In_Day.TabIndex = 11;
            this.pnl_In_Day.Tag = "PANEL";
            // 
            // cmb_In_Day
            // 
            this.cmb_In_Day.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_In_Day.FormattingEnabled = true;
            this.cmb_In_Day.Location = new System.Drawing.Point(15, 4);
            this.cmb_In_Day.Name = "cmb_In_Day";
            this.cmb_In_Day.Size = new System.Drawing.Size(70, 23);
            this.cmb_In_Day.TabIndex = 0;
            // 
            // pnl_In_Year
            // 
            this.pnl_In_Year.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_In_Year.Controls.Add(this.cmb_In_Year);
            this.pnl_In_Year.Font = new System.Drawing.Font("Arial", 9F);
            this.pnl_In_Year.Location = new System.Drawing.Point(312, 121);
            this.pnl_In_Year.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_In_Year.Name = "pnl_In_Year";
            this.pnl_In_Year.Size = new System.Drawing.Size(100, 31);
            this.pnl_In_Year.TabIndex = 12;
            this.pnl_In_Year.Tag = "PANEL";
            // 
            // cmb_In_Year
            // 
            this.cmb_In_Year.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_In_Year.FormattingEnabled = true;
            this.cmb_In_Year.Location = new System.Drawing.Point(15, 4);
            this.cmb_In_Year.Name = "cmb_In_Year";
            this.cmb_In_Year.Size = new System.Drawing.Size(70, 23);
            this.cmb_In_Year.TabIndex = 0;
            // 
            // pnl_In_Hour
            // 
            this.pnl_In_Hour.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_In_Hour.Controls.Add(this.cmb_In_Hour);
            this.pnl_In_Hour.Font = new System.Drawing.Font("Arial", 9F);
            this.pnl_In_Hour.Location = new System.Drawing.Point(413, 121);
            this.pnl_In_Hour.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_In_Hour.Name = "pnl_In_Hour";
            this.pnl_In_Hour.Size = new System.Drawing.Size(100, 31);
            this.pnl_In_Hour.TabIndex = 13;
            this.pnl_In_Hour.Tag = "PANEL";
            // 
            // cmb_In_Hour
            // 
            this.cmb_In_Hour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_In_Hour.FormattingEnabled = true;
            this.cmb_In_Hour.Location = new System.Drawing.Point(15, 4);
            this.cmb_In_Hour.Name = "cmb_In_Hour";
            this.cmb_In_Hour.Size = new System.Drawing.Size(70, 23);
            this.cmb_In_Hour.TabIndex = 0;
            // 
            // pnl_In_Minute
            // 
            this.pnl_In_Minute.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_In_Minute.Controls.Add(this.cmb_In_Minute);
            this.pnl_In_Minute.Font = new System.Drawing.Font("Arial", 9F);
            this.pnl_In_Minute.Location = new System.Drawing.Point(514, 121);
            this.pnl_In_Minute.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_In_Minute.Name = "pnl_In_Minute";
            this.pnl_In_Minute.Size = new System.Drawing.Size(100, 31);
            this.pnl_In_Minute.TabIndex = 14;
            this.pnl_In_Minute.Tag = "PANEL";
            // 
            // cmb_In_Minute
            // 
            this.cmb_In_Minute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_In_Minute.FormattingEnabled = true;
            this.cmb_In_Minute.Location = new System.Drawing.Point(15, 4);
            this.cmb_In_Minute.Name = "cmb_In_Minute";
            this.cmb_In_Minute.Size = new System.Drawing.Size(70, 23);
            this.cmb_In_Minute.TabIndex = 0;
            // 
            // pnl_Out_Month
            // 
            this.pnl_Out_Month.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_Out_Month.Controls.Add(this.cmb_Out_Month);
            this.pnl_Out_Month.Font = new System.Drawing.Font("Arial", 9F);
            this.pnl_Out_Month.Location = new System.Drawing.Point(110, 153);
            this.pnl_Out_Month.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_Out_Month.Name = "pnl_Out_Month";
            this.pnl_Out_Month.Size = new System.Drawing.Size(100, 31);
            this.pnl_Out_Month.TabIndex = 16;
            this.pnl_Out_Month.Tag = "PANEL";
            // 
            // cmb_Out_Month
            // 
            this.cmb_Out_Month.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Out_Month.FormattingEnabled = true;
            this.cmb_Out_Month.Location = new System.Drawing.Point(15, 4);
            this.cmb_Out_Month.Name = "cmb_Out_Month";
            this.cmb_Out_Month.Size = new System.Drawing.Size(70, 23);
            this.cmb_Out_Month.TabIndex = 0;
            // 
            // pnl_Out_Day
            // 
            this.pnl_Out_Day.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_Out_Day.Controls.Add(this.cmb_Out_Day);
            this.pnl_Out_Day.Font = new System.Drawing.Font("Arial", 9F);
            this.pnl_Out_Day.Location = new System.Drawing.Point(211, 153);
            this.pnl_Out_Day.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_Out_Day.Name = "pnl_Out_Day";
            this.pnl_Out_Day.Size = new System.Drawing.Size(100, 31);
            this.pnl_Out_Day.TabIndex = 17;
            this.pnl_Out_Day.Tag = "PANEL";
            // 
            // cmb_Out_Day
            // 
            this.cmb_Out_Day.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Out_Day.FormattingEnabled = true;
            this.cmb_Out_Day.Location = new System.Drawing.Point(15, 4);
            this.cmb_Out_Day.Name = "cmb_Out_Day";
            this.cmb_Out_Day.Size = new System.Drawing.Size(70, 23);
            this.cmb_Out_Day.TabIndex = 0;
            // 
            // pnl_Out_Year
            // 
            this.pnl_Out_Year.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_Out_Year.Controls.Add(this.cmb_Out_Year);
            this.pnl_Out_Year.Font = new System.Drawing.Font("Arial", 9F);
            this.pnl_Out_Year.Location = new System.Drawing.Point(312, 153);
            this.pnl_Out_Year.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_Out_Year.Name = "pnl_Out_Year";
            this.pnl_Out_Year.Size = new System.Drawing.Size(100, 31);
            this.pnl_Out_Year.TabIndex = 18;
            this.pnl_Out_Year.Tag = "PANEL";
            // 
            // cmb_Out_Year
            // 
            this.cmb_Out_Year.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Out_Year.FormattingEnabled = true;
            this.cmb_Out_Year.Location = new System.Drawing.Point(15, 4);
            this.cmb_Out_Year.Name = "cmb_Out_Year";
            this.cmb_Out_Year.Size = new System.Drawing.Size(70, 23);
            this.cmb_Out_Year.TabIndex = 0;
            // 
            // pnl_Out_Hour
            // 
            this.pnl_Out_Hour.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_Out_Hour.Controls.Add(this.cmb_Out_Hour);
            this.pnl_Out_Hour.Font = new System.Drawing.Font("Arial", 9F);
            this.pnl_Out_Hour.Location = new System.Drawing.Point(413, 153);
            this.pnl_Out_Hour.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_Out_Hour.Name = "pnl_Out_Hour";
            this.pnl_Out_Hour.Size = new System.Drawing.Size(100, 31);
            this.pnl_Out_Hour.TabIndex = 19;
            this.pnl_Out_Hour.Tag = "PANEL";
            // 
            // cmb_Out_Hour
            // 
            this.cmb_Out_Hour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Out_Hour.FormattingEnabled = true;
            this.cmb_Out_Hour.Location = new System.Drawing.Point(15, 4);
            this.cmb_Out_Hour.Name = "cmb_Out_Hour";
            this.cmb_Out_Hour.Size = new System.Drawing.Size(70, 23);
            this.cmb_Out_Hour.TabIndex = 0;
            // 
            // pnl_Out_Minute
            // 
            this.pnl_Out_Minute.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_Out_Minute.Controls.Add(this.cmb_Out_Minute);
            this.pnl_Out_Minute.Font = new System.Drawing.Font("Arial", 9F);
            this.pnl_Out_Minute.Location = new System.Drawing.Point(514, 153);
            this.pnl_Out_Minute.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_Out_Minute.Name = "pnl_Out_Minute";
            this.pnl_Out_Minute.Size = new System.Drawing.Size(100, 31);
            this.pnl_Out_Minute.TabIndex = 20;
            this.pnl_Out_Minute.Tag = "PANEL";
            // 
            // cmb_Out_Minute
            // 
            this.cmb_Out_Minute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Out_Minute.FormattingEnabled = true;
            this.cmb_Out_Minute.Location = new System.Drawing.Point(15, 4);
            this.cmb_Out_Minute.Name = "cmb_Out_Minute";
            this.cmb_Out_Minute.Size = new System.Drawing.Size(70, 23);
            this.cmb_Out_Minute.TabIndex = 0;
            // 
            // pnl_BulkSetting
            // 
            this.pnl_BulkSetting.Controls.Add(this.btn_Update);
            this.pnl_BulkSetting.Controls.Add(this.lbl_Description);
            this.pnl_BulkSetting.Controls.Add(this.pnl_Bulk_Out_Minute);
            this.pnl_BulkSetting.Controls.Add(this.pnl_Bulk_Out_DayOfWeek);
            this.pnl_BulkSetting.Controls.Add(this.pnl_Bulk_Out_Hour);
            this.pnl_BulkSetting.Controls.Add(this.label5);
            this.pnl_BulkSetting.Controls.Add(this.pnl_Bulk_In_Minute);
            this.pnl_BulkSetting.Controls.Add(this.pnl_Bulk_In_DayOfWeek);
            this.pnl_BulkSetting.Controls.Add(this.pnl_Bulk_In_Hour);
            this.pnl_BulkSetting.Controls.Add(this.pnl_Bulk_Out_Month);
            this.pnl_BulkSetting.Controls.Add(this.lbl_Bulk_Minute);
            this.pnl_BulkSetting.Controls.Add(this.lbl_Bulk_DayOfWeek);
            this.pnl_BulkSetting.Controls.Add(this.lbl_Bulk_Hour);
            this.pnl_BulkSetting.Controls.Add(this.lbl_Bulk_Out);
            this.pnl_BulkSetting.Controls.Add(this.lbl_Bulk_Month);
            this.pnl_BulkSetting.Controls.Add(this.pnl_Bulk_In_Month);
            this.pnl_BulkSetting.Controls.Add(this.lbl_Bulk_In);
            this.pnl_BulkSetting.Location = new System.Drawing.Point(3, 215);
            this.pnl_BulkSetting.Name = "pnl_BulkSetting";
            this.pnl_BulkSetting.Size = new System.Drawing.Size(647, 169);
            this.pnl_BulkSetting.TabIndex = 21;
            // 
            // btn_Update
            // 
            this.btn_Update.Location = new System.Drawing.Point(558, 146);
            this.btn_Update.Name = "btn_Update";
            this.btn_Update.Size = new System.Drawing.Size(80, 23);
            this.btn_Update.TabIndex = 14;
            this.btn_Update.Tag = "BTN";
            this.btn_Update.Text = "更新";
            this.btn_Update.UseVisualStyleBackColor = true;
            // 
            // lbl_Description
            // 
            this.lbl_Description.Location = new System.Drawing.Point(6, 9);
            this.lbl_Description.Name = "lbl_Description";
            this.lbl_Description.Size = new System.Drawing.Size(630, 30);
            this.lbl_Description.TabIndex = 0;
            this.lbl_Description.Text = "説明文";
            // 
            // pnl_Bulk_Out_Minute
            // 
            this.pnl_Bulk_Out_Minute.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_Bulk_Out_Minute.Controls.Add(this.cmb_Bulk_Out_Minute);
            this.pnl_Bulk_Out_Minute.Font = new System.Drawing.Font("Arial", 9F);
            this.pnl_Bulk_Out_Minute.Location = new System.Drawing.Point(538, 111);
            this.pnl_Bulk_Out_Minute.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_Bulk_Out_Minute.Name = "pnl_Bulk_Out_Minute";
            this.pnl_Bulk_Out_Minute.Size = new System.Drawing.Size(100, 31);
            this.pnl_Bulk_Out_Minute.TabIndex = 15;
            this.pnl_Bulk_Out_Minute.Tag = "PANEL";
            // 
            // cmb_Bulk_Out_Minute
            // 
            this.cmb_Bulk_Out_Minute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Bulk_Out_Minute.FormattingEnabled = true;
            this.cmb_Bulk_Out_Minute.Location = new System.Drawing.Point(15, 4);
            this.cmb_Bulk_Out_Minute.Name = "cmb_Bulk_Out_Minute";
            this.cmb_Bulk_Out_Minute.Size = new System.Drawing.Size(70, 23);
            this.cmb_Bulk_Out_Minute.TabIndex = 0;
            // 
            // pnl_Bulk_Out_DayOfWeek
            // 
            this.pnl_Bulk_Out_DayOfWeek.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_Bulk_Out_DayOfWeek.Controls.Add(this.cmb_Bulk_Out_DayOfWeek);
            this.pnl_Bulk_Out_DayOfWeek.Controls.Add(this.cmb_Bulk_Out_Week);
            this.pnl_Bulk_Out_DayOfWeek.Font = new System.Drawing.Font("Arial", 9F);
            this.pnl_Bulk_Out_DayOfWeek.Location = new System.Drawing.Point(205, 111);
            this.pnl_Bulk_Out_DayOfWeek.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_Bulk_Out_DayOfWeek.Name = "pnl_Bulk_Out_DayOfWeek";
            this.pnl_Bulk_Out_DayOfWeek.Size = new System.Drawing.Size(231, 31);
            this.pnl_Bulk_Out_DayOfWeek.TabIndex = 12;
            this.pnl_Bulk_Out_DayOfWeek.Tag = "PANEL";
            // 
            // cmb_Bulk_Out_DayOfWeek
            // 
            this.cmb_Bulk_Out_DayOfWeek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Bulk_Out_DayOfWeek.FormattingEnabled = true;
            this.cmb_Bulk_Out_DayOfWeek.Location = new System.Drawing.Point(118, 4);
            this.cmb_Bulk_Out_DayOfWeek.Name = "cmb_Bulk_Out_DayOfWeek";
            this.cmb_Bulk_Out_DayOfWeek.Size = new System.Drawing.Size(104, 23);
            this.cmb_Bulk_Out_DayOfWeek.TabIndex = 1;
            // 
            // cmb_Bulk_Out_Week
            // 
            this.cmb_Bulk_Out_Week.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Bulk_Out_Week.FormattingEnabled = true;
            this.cmb_Bulk_Out_Week.Location = new System.Drawing.Point(9, 4);
            this.cmb_Bulk_Out_Week.Name = "cmb_Bulk_Out_Week";
            this.cmb_Bulk_Out_Week.Size = new System.Drawing.Size(104, 23);
            this.cmb_Bulk_Out_Week.TabIndex = 0;
            // 
            // pnl_Bulk_Out_Hour
            // 
            this.pnl_Bulk_Out_Hour.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_Bulk_Out_Hour.Controls.Add(this.cmb_Bulk_Out_Hour);
            this.pnl_Bulk_Out_Hour.Font = new System.Drawing.Font("Arial", 9F);
            this.pnl_Bulk_Out_Hour.Location = new System.Drawing.Point(437, 111);
            this.pnl_Bulk_Out_Hour.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_Bulk_Out_Hour.Name = "pnl_Bulk_Out_Hour";
            this.pnl_Bulk_Out_Hour.Size = new System.Drawing.Size(100, 31);
            this.pnl_Bulk_Out_Hour.TabIndex = 13;
            this.pnl_Bulk_Out_Hour.Tag = "PANEL";
            // 
            // cmb_Bulk_Out_Hour
            // 
            this.cmb_Bulk_Out_Hour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Bulk_Out_Hour.FormattingEnabled = true;
            this.cmb_Bulk_Out_Hour.Location = new System.Drawing.Point(15, 4);
            this.cmb_Bulk_Out_Hour.Name = "cmb_Bulk_Out_Hour";
            this.cmb_Bulk_Out_Hour.Size = new System.Drawing.Size(70, 23);
            this.cmb_Bulk_Out_Hour.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(4, 47);
            this.label5.Margin = new System.Windows.Forms.Padding(1);
            this.label5.Name = "label5";
            this.label5.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.label5.Size = new System.Drawing.Size(99, 31);
            this.label5.TabIndex = 0;
            this.label5.Tag = "LABEL";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnl_Bulk_In_Minute
            // 
            this.pnl_Bulk_In_Minute.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_Bulk_In_Minute.Controls.Add(this.cmb_Bulk_In_Minute);
            this.pnl_Bulk_In_Minute.Font = new System.Drawing.Font("Arial", 9F);
            this.pnl_Bulk_In_Minute.Location = new System.Drawing.Point(538, 79);
            this.pnl_Bulk_In_Minute.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_Bulk_In_Minute.Name = "pnl_Bulk_In_Minute";
            this.pnl_Bulk_In_Minute.Size = new System.Drawing.Size(100, 31);
            this.pnl_Bulk_In_Minute.TabIndex = 9;
            this.pnl_Bulk_In_Minute.Tag = "PANEL";
            // 
            // cmb_Bulk_In_Minute
            // 
            this.cmb_Bulk_In_Minute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Bulk_In_Minute.FormattingEnabled = true;
            this.cmb_Bulk_In_Minute.Location = new System.Drawing.Point(15, 4);
            this.cmb_Bulk_In_Minute.Name = "cmb_Bulk_In_Minute";
            this.cmb_Bulk_In_Minute.Size = new System.Drawing.Size(70, 23);
            this.cmb_Bulk_In_Minute.TabIndex = 0;
            // 
            // pnl_Bulk_In_DayOfWeek
            // 
            this.pnl_Bulk_In_DayOfWeek.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_Bulk_In_DayOfWeek.Controls.Add(this.cmb_Bulk_In_DayOfWeek);
            this.pnl_Bulk_In_DayOfWeek.Controls.Add(this.cmb_Bulk_In_Week);
            this.pnl_Bulk_In_DayOfWeek.Font = new System.Drawing.Font("Arial", 9F);
            this.pnl_Bulk_In_DayOfWeek.Location = new System.Drawing.Point(205, 79);
            this.pnl_Bulk_In_DayOfWeek.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_Bulk_In_DayOfWeek.Name = "pnl_Bulk_In_DayOfWeek";
            this.pnl_Bulk_In_DayOfWeek.Size = new System.Drawing.Size(231, 31);
            this.pnl_Bulk_In_DayOfWeek.TabIndex = 7;
            this.pnl_Bulk_In_DayOfWeek.Tag = "PANEL";
            // 
            // cmb_Bulk_In_DayOfWeek
            // 
            this.cmb_Bulk_In_DayOfWeek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Bulk_In_DayOfWeek.FormattingEnabled = true;
            this.cmb_Bulk_In_DayOfWeek.Location = new System.Drawing.Point(118, 4);
            this.cmb_Bulk_In_DayOfWeek.Name = "cmb_Bulk_In_DayOfWeek";
            this.cmb_Bulk_In_DayOfWeek.Size = new System.Drawing.Size(104, 23);
            this.cmb_Bulk_In_DayOfWeek.TabIndex = 1;
            // 
            // cmb_Bulk_In_Week
            // 
            this.cmb_Bulk_In_Week.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Bulk_In_Week.FormattingEnabled = true;
            this.cmb_Bulk_In_Week.Location = new System.Drawing.Point(9, 4);
            this.cmb_Bulk_In_Week.Name = "cmb_Bulk_In_Week";
            this.cmb_Bulk_In_Week.Size = new System.Drawing.Size(104, 23);
            this.cmb_Bulk_In_Week.TabIndex = 0;
            // 
            // pnl_Bulk_In_Hour
            // 
            this.pnl_Bulk_In_Hour.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_Bulk_In_Hour.Controls.Add(this.cmb_Bulk_In_Hour);
            this.pnl_Bulk_In_Hour.Font = new System.Drawing.Font("Arial", 9F);
            this.pnl_Bulk_In_Hour.Location = new System.Drawing.Point(437, 79);
            this.pnl_Bulk_In_Hour.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_Bulk_In_Hour.Name = "pnl_Bulk_In_Hour";
            this.pnl_Bulk_In_Hour.Size = new System.Drawing.Size(100, 31);
            this.pnl_Bulk_In_Hour.TabIndex = 8;
            this.pnl_Bulk_In_Hour.Tag = "PANEL";
            // 
            // cmb_Bulk_In_Hour
            // 
            this.cmb_Bulk_In_Hour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Bulk_In_Hour.FormattingEnabled = true;
            this.cmb_Bulk_In_Hour.Location = new System.Drawing.Point(15, 4);
            this.cmb_Bulk_In_Hour.Name = "cmb_Bulk_In_Hour";
            this.cmb_Bulk_In_Hour.Size = new System.Drawing.Size(70, 23);
            this.cmb_Bulk_In_Hour.TabIndex = 0;
            // 
            // pnl_Bulk_Out_Month
            // 
            this.pnl_Bulk_Out_Month.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_Bulk_Out_Month.Controls.Add(this.cmb_Bulk_Out_Month);
            this.pnl_Bulk_Out_Month.Font = new System.Drawing.Font("Arial", 9F);
            this.pnl_Bulk_Out_Month.Location = new System.Drawing.Point(104, 111);
            this.pnl_Bulk_Out_Month.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_Bulk_Out_Month.Name = "pnl_Bulk_Out_Month";
            this.pnl_Bulk_Out_Month.Size = new System.Drawing.Size(100, 31);
            this.pnl_Bulk_Out_Month.TabIndex = 11;
            this.pnl_Bulk_Out_Month.Tag = "PANEL";
            // 
            // cmb_Bulk_Out_Month
            // 
            this.cmb_Bulk_Out_Month.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Bulk_Out_Month.FormattingEnabled = true;
            this.cmb_Bulk_Out_Month.Location = new System.Drawing.Point(15, 4);
            this.cmb_Bulk_Out_Month.Name = "cmb_Bulk_Out_Month";
            this.cmb_Bulk_Out_Month.Size = new System.Drawing.Size(70, 23);
            this.cmb_Bulk_Out_Month.TabIndex = 0;
            // 
            // lbl_Bulk_Minute
            // 
            this.lbl_Bulk_Minute.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_Bulk_Minute.ForeColor = System.Drawing.Color.White;
            this.lbl_Bulk_Minute.Location = new System.Drawing.Point(538, 47);
            this.lbl_Bulk_Minute.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Bulk_Minute.Name = "lbl_Bulk_Minute";
            this.lbl_Bulk_Minute.Size = new System.Drawing.Size(100, 31);
            this.lbl_Bulk_Minute.TabIndex = 4;
            this.lbl_Bulk_Minute.Tag = "LABEL";
            this.lbl_Bulk_Minute.Text = "分";
            this.lbl_Bulk_Minute.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Bulk_DayOfWeek
            // 
            this.lbl_Bulk_DayOfWeek.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_Bulk_DayOfWeek.ForeColor = System.Drawing.Color.White;
            this.lbl_Bulk_DayOfWeek.Location = new System.Drawing.Point(205, 47);
            this.lbl_Bulk_DayOfWeek.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Bulk_DayOfWeek.Name = "lbl_Bulk_DayOfWeek";
            this.lbl_Bulk_DayOfWeek.Size = new System.Drawing.Size(231, 31);
            this.lbl_Bulk_DayOfWeek.TabIndex = 2;
            this.lbl_Bulk_DayOfWeek.Tag = "LABEL";
            this.lbl_Bulk_DayOfWeek.Text = "曜日";
            this.lbl_Bulk_DayOfWeek.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Bulk_Hour
            // 
            this.lbl_Bulk_Hour.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_Bulk_Hour.ForeColor = System.Drawing.Color.White;
            this.lbl_Bulk_Hour.Location = new System.Drawing.Point(437, 47);
            this.lbl_Bulk_Hour.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Bulk_Hour.Name = "lbl_Bulk_Hour";
            this.lbl_Bulk_Hour.Size = new System.Drawing.Size(100, 31);
            this.lbl_Bulk_Hour.TabIndex = 3;
            this.lbl_Bulk_Hour.Tag = "LABEL";
            this.lbl_Bulk_Hour.Text = "時";
            this.lbl_Bulk_Hour.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Bulk_Out
            // 
            this.lbl_Bulk_Out.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_Bulk_Out.ForeColor = System.Drawing.Color.White;
            this.lbl_Bulk_Out.Location = new System.Drawing.Point(4, 111);
            this.lbl_Bulk_Out.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Bulk_Out.Name = "lbl_Bulk_Out";
            this.lbl_Bulk_Out.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.lbl_Bulk_Out.Size = new System.Drawing.Size(98, 31);
            this.lbl_Bulk_Out.TabIndex = 10;
            this.lbl_Bulk_Out.Tag = "LABEL";
            this.lbl_Bulk_Out.Text = "OUT";
            this.lbl_Bulk_Out.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Bulk_Month
            // 
            this.lbl_Bulk_Month.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_Bulk_Month.ForeColor = System.Drawing.Color.White;
            this.lbl_Bulk_Month.Location = new System.Drawing.Point(104, 47);
            this.lbl_Bulk_Month.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Bulk_Month.Name = "lbl_Bulk_Month";
            this.lbl_Bulk_Month.Size = new System.Drawing.Size(100, 31);
            this.lbl_Bulk_Month.TabIndex = 1;
            this.lbl_Bulk_Month.Tag = "LABEL";
            this.lbl_Bulk_Month.Text = "月";
            this.lbl_Bulk_Month.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnl_Bulk_In_Month
            // 
            this.pnl_Bulk_In_Month.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_Bulk_In_Month.Controls.Add(this.cmb_Bulk_In_Month);
            this.pnl_Bulk_In_Month.Font = new System.Drawing.Font("Arial", 9F);
            this.pnl_Bulk_In_Month.Location = new System.Drawing.Point(104, 79);
            this.pnl_Bulk_In_Month.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_Bulk_In_Month.Name = "pnl_Bulk_In_Month";
            this.pnl_Bulk_In_Month.Size = new System.Drawing.Size(100, 31);
            this.pnl_Bulk_In_Month.TabIndex = 6;
            this.pnl_Bulk_In_Month.Tag = "PANEL";
            // 
            // cmb_Bulk_In_Month
            // 
            this.cmb_Bulk_In_Month.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Bulk_In_Month.FormattingEnabled = true;
            this.cmb_Bulk_In_Month.Location = new System.Drawing.Point(15, 4);
            this.cmb_Bulk_In_Month.Name = "cmb_Bulk_In_Month";
            this.cmb_Bulk_In_Month.Size = new System.Drawing.Size(70, 23);
            this.cmb_Bulk_In_Month.TabIndex = 0;
            // 
            // lbl_Bulk_In
            // 
            this.lbl_Bulk_In.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_Bulk_In.ForeColor = System.Drawing.Color.White;
            this.lbl_Bulk_In.Location = new System.Drawing.Point(4, 79);
            this.lbl_Bulk_In.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Bulk_In.Name = "lbl_Bulk_In";
            this.lbl_Bulk_In.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.lbl_Bulk_In.Size = new System.Drawing.Size(98, 31);
            this.lbl_Bulk_In.TabIndex = 5;
            this.lbl_Bulk_In.Tag = "LABEL";
            this.lbl_Bulk_In.Text = "IN";
            this.lbl_Bulk_In.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PageTimeSummerView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.Controls.Add(this.pnl_BulkSetting);
            this.Controls.Add(this.pnl_Out_Minute);
            this.Controls.Add(this.pnl_Out_Hour);
            this.Controls.Add(this.pnl_Out_Year);
            this.Controls.Add(this.pnl_Out_Day);
            this.Controls.Add(this.pnl_Out_Month);
            this.Controls.Add(this.pnl_In_Minute);
            this.Controls.Add(this.pnl_In_Hour);
            this.Controls.Add(this.pnl_In_Year);
            this.Controls.Add(this.pnl_In_Day);
            this.Controls.Add(this.lbl_Minute);
            this.Controls.Add(this.lbl_Hour);
            this.Controls.Add(this.lbl_Year);
            this.Controls.Add(this.lbl_Day);
            this.Controls.Add(this.lbl_Index);
            this.Controls.Add(this.lbl_Out);
            this.Controls.Add(this.lbl_In);
            this.Controls.Add(this.lbl_Month);
            this.Controls.Add(this.pnl_In_Month);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbl_SummerTIme_Title);
            this.Controls.Add(this.pnl_SummerTime);
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Name = "PageTimeSummerView";
            this.Size = new System.Drawing.Size(700, 400);
            this.pnl_SummerTime.ResumeLayout(false);
            this.pnl_In_Month.ResumeLayout(false);
            this.pnl_In_Day.ResumeLayout(false);
            this.pnl_In_Year.ResumeLayout(false);
            this.pnl_In_Hour.ResumeLayout(false);
            this.pnl_In_Minute.ResumeLayout(false);
            this.pnl_Out_Month.ResumeLayout(false);
            this.pnl_Out_Day.ResumeLayout(false);
            this.pnl_Out_Year.ResumeLayout(false);
            this.pnl_Out_Hour.ResumeLayout(false);
            this.pnl_Out_Minute.ResumeLayout(false);
            this.pnl_BulkSetting.ResumeLayout(false);
            this.pnl_Bulk_Out_Minute.ResumeLayout(false);
            this.pnl_Bulk_Out_DayOfWeek.ResumeLayout(false);
            this.pnl_Bulk_Out_Hour.ResumeLayout(false);
            this.pnl_Bulk_In_Minute.ResumeLayout(false);
            this.pnl_Bulk_In_DayOfWeek.ResumeLayout(false);
            this.pnl_Bulk_In_Hour.ResumeLayout(false);
            this.pnl_Bulk_Out_Month.ResumeLayout(false);
            this.pnl_Bulk_In_Month.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnl_SummerTime;
        private System.Windows.Forms.Label lbl_SummerTime;
        private System.Windows.Forms.Label lbl_SummerTIme_Title;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnl_In_Month;
        private System.Windows.Forms.Label lbl_Month;
        private System.Windows.Forms.Label lbl_In;
        private System.Windows.Forms.Label lbl_Out;
        private System.Windows.Forms.Label lbl_Index;
        private System.Windows.Forms.Label lbl_Day;
        private System.Windows.Forms.Label lbl_Year;
        private System.Windows.Forms.Label lbl_Hour;
        private System.Windows.Forms.Label lbl_Minute;
        private System.Windows.Forms.Panel pnl_In_Day;
        private System.Windows.Forms.Panel pnl_In_Year;
        private System.Windows.Forms.Panel pnl_In_Hour;
        private System.Windows.Forms.Panel pnl_In_Minute;
        private System.Windows.Forms.Panel pnl_Out_Month;
        private System.Windows.Forms.Panel pnl_Out_Day;
        private System.Windows.Forms.Panel pnl_Out_Year;
        private System.Windows.Forms.Panel pnl_Out_Hour;
        private System.Windows.Forms.Panel pnl_Out_Minute;
        private System.Windows.Forms.Panel pnl_BulkSetting;
        private AcForms.ComboBoxExt cmb_In_Month;
        private AcForms.ComboBoxExt cmb_In_Day;
        private AcForms.ComboBoxExt cmb_In_Year;
        private AcForms.ComboBoxExt cmb_In_Hour;
        private AcForms.ComboBoxExt cmb_In_Minute;
        private AcForms.ComboBoxExt cmb_Out_Month;
        private AcForms.ComboBoxExt cmb_Out_Day;
        private AcForms.ComboBoxExt cmb_Out_Year;
        private AcForms.ComboBoxExt cmb_Out_Hour;
        private AcForms.ComboBoxExt cmb_Out_Minute;
        private AcForms.ComboBoxExt cmb_SummerTime;
        private ButtonExt btn_Update;
        private System.Windows.Forms.Label lbl_Description;
        private System.Windows.Forms.Panel pnl_Bulk_Out_Minute;
        private System.Windows.Forms.Panel pnl_Bulk_Out_DayOfWeek;
        private System.Windows.Forms.Panel pnl_Bulk_Out_Hour;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel pnl_Bulk_In_Minute;
        private System.Windows.Forms.Panel pnl_Bulk_In_DayOfWeek;
        private System.Windows.Forms.Panel pnl_Bulk_In_Hour;
        private System.Windows.Forms.Panel pnl_Bulk_Out_Month;
        private System.Windows.Forms.Label lbl_Bulk_Minute;
        private System.Windows.Forms.Label lbl_Bulk_DayOfWeek;
        private System.Windows.Forms.Label lbl_Bulk_Hour;
        private System.Windows.Forms.Label lbl_Bulk_Out;
        private System.Windows.Forms.Label lbl_Bulk_Month;
        private System.Windows.Forms.Panel pnl_Bulk_In_Month;
        private System.Windows.Forms.Label lbl_Bulk_In;
        private AcForms.ComboBoxExt cmb_Bulk_In_Minute;
        private AcForms.ComboBoxExt cmb_Bulk_In_DayOfWeek;
        private AcForms.ComboBoxExt cmb_Bulk_In_Week;
        private AcForms.ComboBoxExt cmb_Bulk_In_Hour;
        private AcForms.ComboBoxExt cmb_Bulk_Out_Month;
        private AcForms.ComboBoxExt cmb_Bulk_Out_Minute;
        private AcForms.ComboBoxExt cmb_Bulk_Out_DayOfWeek;
        private AcForms.ComboBoxExt cmb_Bulk_Out_Week;
        private AcForms.ComboBoxExt cmb_Bulk_Out_Hour;
        private AcForms.ComboBoxExt cmb_Bulk_In_Month;
    }
}
