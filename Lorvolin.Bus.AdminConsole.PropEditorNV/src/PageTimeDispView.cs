/*
 * A Windows Forms settings page that shows four time display options (date format, time format,
 * time zone and automatic time adjustment) as labeled drop-down lists under one section title. The
 * constructor builds the controls, then recolors them from application settings. SetPageData reads
 * the rows of the inherited PageDataDS and, by ItemID, fills each label's caption and its combo
 * box through SetComboData. GetPageData writes each combo box's internal value back into the same
 * rows and hands that dataset to the caller. Both methods match ItemIDs 1, 2, 3, 5 and 6 and skip
 * every other row.
 */
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.PropEditorNV;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    public class PageTimeDispView : PageBaseView
    {


        private System.ComponentModel.IContainer components = null;

        #region 画面部品

        private Panel pnl_DataFormat;
        private Label lbl_DataFormat;

        private Panel pnl_TimeFormat;
        private Label lbl_TimeFormat;

        private Panel pnl_SetTimeZone;
        private Label lbl_SetTimeZone;

        private Panel pnl_AutoAdjustTime;
        private Label lbl_AutoAdjustTime;


        #endregion

        #region "ページコンバータで使用する内部コントロール"

        private AcForms.ComboBoxExt cmb_DataFormat;
        private AcForms.ComboBoxExt cmb_SetTimeZone;
        private AcForms.ComboBoxExt cmb_AutoAdjustTime;

        private AcForms.ComboBoxExt cmb_TimeFormat;
        private Label lbl_DataFormat_Title;

        #endregion

        public PageTimeDispView()
        {
            // Must run first: InitializeView dereferences the panels and labels that this call
            // creates.
            InitializeComponent();

            // Runs after the designer code, so the settings colors replace the fixed colors set
            // there.
            InitializeView();
        }


        /// <summary>
        /// Panels take the config-area colors and every label takes the title colors, so the look
        /// follows Properties.Settings rather than the designer values.
        /// </summary>
        private void InitializeView()
        {
            this.BackColor = Properties.Settings.Default.ConfigArea_BackColor;
            this.ForeColor = Properties.Settings.Default.ConfigArea_FontColor;

            pnl_DataFormat.BackColor = Properties.Settings.Default.ConfigArea_Config_BackColor;
            pnl_DataFormat.ForeColor = Properties.Settings.Default.ConfigArea_Config_FontColor;

            pnl_TimeFormat.BackColor = Properties.Settings.Default.ConfigArea_Config_BackColor;
            pnl_TimeFormat.ForeColor = Properties.Settings.Default.ConfigArea_Config_FontColor;

            pnl_SetTimeZone.BackColor = Properties.Settings.Default.ConfigArea_Config_BackColor;
            pnl_SetTimeZone.ForeColor = Properties.Settings.Default.ConfigArea_Config_FontColor;

            pnl_AutoAdjustTime.BackColor = Properties.Settings.Default.ConfigArea_Config_BackColor;
            pnl_AutoAdjustTime.ForeColor = Properties.Settings.Default.ConfigArea_Config_FontColor;


            lbl_DataFormat_Title.BackColor = Properties.Settings.Default.ConfigArea_Title_BackColor;
            lbl_DataFormat_Title.ForeColor = Properties.Settings.Default.ConfigArea_Title_FontColor;


            lbl_DataFormat.BackColor = Properties.Settings.Default.ConfigArea_Title_BackColor;
            lbl_DataFormat.ForeColor = Properties.Settings.Default.ConfigArea_Title_FontColor;

            lbl_TimeFormat.BackColor = Properties.Settings.Default.ConfigArea_Title_BackColor;
            lbl_TimeFormat.ForeColor = Properties.Settings.Default.ConfigArea_Title_FontColor;

            lbl_SetTimeZone.BackColor = Properties.Settings.Default.ConfigArea_Title_BackColor;
            lbl_SetTimeZone.ForeColor = Properties.Settings.Default.ConfigArea_Title_FontColor;

            lbl_AutoAdjustTime.BackColor = Properties.Settings.Default.ConfigArea_Title_BackColor;
            lbl_AutoAdjustTime.ForeColor = Properties.Settings.Default.ConfigArea_Title_FontColor;
        }

        /// <summary>
        /// サーバーから読み込んだデータを画面にセットします。
        /// </summary>
        protected override void SetPageData()
        {


            // Rows with an ItemID not listed below are ignored; if two rows share an ItemID, the
            // later row's title and choices win.
            foreach (PageDataDS.PageDataDTRow mDataDTRow in this.PageDataDS.PageDataDT.Rows)
            {
                switch (mDataDTRow.ItemID)
                {
                    // ItemID 1 carries only the section heading and has no combo box.
                    case 1:
                        lbl_DataFormat_Title.Text = mDataDTRow.Title;
                        break;


                    case 2:
                        lbl_DataFormat.Text = mDataDTRow.Title;
                        SetComboData(ref this.cmb_DataFormat, mDataDTRow);
                        break;

                    case 3:
                        lbl_TimeFormat.Text = mDataDTRow.Title;
                        SetComboData(ref this.cmb_TimeFormat, mDataDTRow);
                        break;


                    case 5:
                        lbl_SetTimeZone.Text = mDataDTRow.Title;
                        SetComboData(ref this.cmb_SetTimeZone, mDataDTRow);
                        break;

                    case 6:
                        lbl_AutoAdjustTime.Text = mDataDTRow.Title;
                        SetComboData(ref this.cmb_AutoAdjustTime, mDataDTRow);
                        break;
                }

            }
        }

        /// <summary>
        /// サーバーに登録するデータをセットして渡します。
        /// </summary>
        /// 
        public override bool GetPageData(ref PageDataDS pageDataDS)
        {
            // Nothing below sets this to false, so the method always reports success.
            bool retVal = true;
            int tmp = 0;



            // Values are written into the rows of this page's own dataset, not into the dataset
            // passed in by the caller.
            foreach (PageDataDS.PageDataDTRow mDataDTRow in this.PageDataDS.PageDataDT.Rows)
            {
                switch (mDataDTRow.ItemID)
                {
                    case 2:
                        // For ItemIDs 2, 3 and 5, the internal value of the selected entry is
                        // stored as it is.
                        mDataDTRow.Value = this.cmb_DataFormat.GetInternalVal();
                        break;

                    case 3:
                        mDataDTRow.Value = this.cmb_TimeFormat.GetInternalVal();
                        break;

                    case 5:
                        mDataDTRow.Value = this.cmb_SetTimeZone.GetInternalVal();
                        break;

                    case 6:
                        // Auto-adjust is stored as a bool rather than the raw value: 0 becomes
                        // false, and any other value, such as 1 or -1, becomes true.
                        tmp = this.cmb_AutoAdjustTime.GetInternalVal();

                        if (tmp == 0)
                        {
                            mDataDTRow.Value = false;
                        }
                        else
                        {
                            mDataDTRow.Value = true;
                        }

                        break;
                }

            }

            // Replaces the caller's reference with the page's dataset, so the caller then holds
            // the same rows that were just updated.
            pageDataDS = this.PageDataDS;

            return retVal;
        }


        protected override void Dispose(bool disposing)
        {
            // The container is released only during an explicit dispose and only if it exists;
            // base.Dispose still runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnl_DataFormat = new System.Windows.Forms.Panel();
            this.cmb_DataFormat = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.lbl_DataFormat = new System.Windows.Forms.Label();
            this.pnl_TimeFormat = new System.Windows.Forms.Panel();
            this.cmb_TimeFormat = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.lbl_TimeFormat = new System.Windows.Forms.Label();
            this.pnl_SetTimeZone = new System.Windows.Forms.Panel();
            this.cmb_SetTimeZone = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.lbl_SetTimeZone = new System.Windows.Forms.Label();
            this.pnl_AutoAdjustTime = new System.Windows.Forms.Panel();
            this.cmb_AutoAdjustTime = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.lbl_AutoAdjustTime = new System.Windows.Forms.Label();
            this.lbl_DataFormat_Title = new System.Windows.Forms.Label();
            this.pnl_DataFormat.SuspendLayout();
            this.pnl_TimeFormat.SuspendLayout();
            this.pnl_SetTimeZone.SuspendLayout();
            this.pnl_AutoAdjustTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_DataFormat
            // 
            this.pnl_DataFormat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_DataFormat.Controls.Add(this.cmb_DataFormat);
            this.pnl_DataFormat.Controls.Add(this.lbl_DataFormat);
            this.pnl_DataFormat.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_DataFormat.Location = new System.Drawing.Point(10, 43);
            this.pnl_DataFormat.Name = "pnl_DataFormat";
            this.pnl_DataFormat.Size = new System.Drawing.Size(675, 31);
            this.pnl_DataFormat.TabIndex = 0;
            // 
            // cmb_DataFormat
            // 
            this.cmb_DataFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_DataFormat.FormattingEnabled = true;
            this.cmb_DataFormat.Location = new System.Drawing.Point(254, 4);
            this.cmb_DataFormat.Name = "cmb_DataFormat";
            this.cmb_DataFormat.Size = new System.Drawing.Size(245, 23);
            this.cmb_DataFormat.TabIndex = 37;
            // 
            // lbl_DataFormat
            // 
            this.lbl_DataFormat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_DataFormat.ForeColor = System.Drawing.Color.White;
            this.lbl_DataFormat.Location = new System.Drawing.Point(0, 0);
            this.lbl_DataFormat.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.lbl_DataFormat.Name = "lbl_DataFormat";
            this.lbl_DataFormat.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.lbl_DataFormat.Size = new System.Drawing.Size(250, 31);
            this.lbl_DataFormat.TabIndex = 36;
            this.lbl_DataFormat.Text = "日付";
            this.lbl_DataFormat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnl_TimeFormat
            // 
            this.pnl_TimeFormat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_TimeFormat.Controls.Add(this.cmb_TimeFormat);
            this.pnl_TimeFormat.Controls.Add(this.lbl_TimeFormat);
            this.pnl_TimeFormat.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_TimeFormat.Location = new System.Drawing.Point(10, 76);
            this.pnl_TimeFormat.Name = "pnl_TimeFormat";
            this.pnl_TimeFormat.Size = new System.Drawing.Size(675, 32);
            this.pnl_TimeFormat.TabIndex = 1;
            // 
            // cmb_TimeFormat
            // 
            this.cmb_TimeFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_TimeFormat.FormattingEnabled = true;
            this.cmb_TimeFormat.Location = new System.Drawing.Point(254, 5);
            this.cmb_TimeFormat.Name = "cmb_TimeFormat";
            this.cmb_TimeFormat.Size = new System.Drawing.Size(245, 23);
            this.cmb_TimeFormat.TabIndex = 38;
            // 
            // lbl_TimeFormat
            // 
            this.lbl_TimeFormat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_TimeFormat.ForeColor = System.Drawing.Color.White;
            this.lbl_TimeFormat.Location = new System.Drawing.Point(0, 0);
            this.lbl_TimeFormat.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.lbl_TimeFormat.Name = "lbl_TimeFormat";
            this.lbl_TimeFormat.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.lbl_TimeFormat.Size = new System.Drawing.Size(250, 32);
            this.lbl_TimeFormat.TabIndex = 36;
            this.lbl_TimeFormat.Text = "時刻";
            this.lbl_TimeFormat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnl_SetTimeZone
            // 
            this.pnl_SetTimeZone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_SetTimeZone.Controls.Add(this.cmb_SetTimeZone);
            this.pnl_SetTimeZone.Controls.Add(this.lbl_SetTimeZone);
            this.pnl_SetTimeZone.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_SetTimeZone.Location = new System.Drawing.Point(10, 118);
            this.pnl_SetTimeZone.Name = "pnl_SetTimeZone";
            this.pnl_SetTimeZone.Size = new System.Drawing.Size(675, 32);
            this.pnl_SetTimeZone.TabIndex = 2;
            // 
            // cmb_SetTimeZone
            // 
            this.cmb_SetTimeZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_SetTimeZone.FormattingEnabled = true;
            this.cmb_SetTimeZone.Location = new System.Drawing.Point(254, 5);
            this.cmb_SetTimeZone.Name = "cmb_SetTimeZone";
            this.cmb_SetTimeZone.Size = new System.Drawing.Size(245, 23);
            this.cmb_SetTimeZone.TabIndex = 38;
            // 
            // lbl_SetTimeZone
            // 
            this.lbl_SetTimeZone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_SetTimeZone.ForeColor = System.Drawing.Color.White;
            this.lbl_SetTimeZone.Location = new System.Drawing.Point(0, 0);
            this.lbl_SetTimeZone.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.lbl_SetTimeZone.Name = "lbl_SetTimeZone";
            this.lbl_SetTimeZone.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.lbl_SetTimeZone.Size = new System.Drawing.Size(250, 32);
            this.lbl_SetTimeZone.TabIndex = 36;
            this.lbl_SetTimeZone.Text = "タイムゾーン選択";
            this.lbl_SetTimeZone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnl_AutoAdjustTime
            // 
            this.pnl_AutoAdjustTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_AutoAdjustTime.Controls.Add(this.cmb_AutoAdjustTime);
            this.pnl_AutoAdjustTime.Controls.Add(this.lbl_AutoAdjustTime);
            this.pnl_AutoAdjustTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_AutoAdjustTime.Location = new System.Drawing.Point(10, 160);
            this.pnl_AutoAdjustTime.Name = "pnl_AutoAdjustTime";
            this.pnl_AutoAdjustTime.Size = new System.Drawing.Size(675, 32);
            this.pnl_AutoAdjustTime.TabIndex = 3;
            // 
            // cmb_AutoAdjustTime
            // 
            this.cmb_AutoAdjustTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_AutoAdjustTime.FormattingEnabled = true;
            this.cmb_AutoAdjustTime.Location = new System.Drawing.Point(254, 5);
            this.cmb_AutoAdjustTime.Name = "cmb_AutoAdjustTime";
            this.cmb_AutoAdjustTime.Size = new System.Drawing.Size(245, 23);
            this.cmb_AutoAdjustTime.TabIndex = 39;
            // 
            // lbl_AutoAdjustTime
            // 
            this.lbl_AutoAdjustTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_AutoAdjustTime.ForeColor = System.Drawing.Color.White;
            this.lbl_AutoAdjustTime.Location = new System.Drawing.Point(0, 0);
            this.lbl_AutoAdjustTime.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.lbl_AutoAdjustTime.Name = "lbl_AutoAdjustTime";
            this.lbl_AutoAdjustTime.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_AutoAdjustTime.Size = new System.Drawing.Size(250, 32);
            this.lbl_AutoAdjustTime.TabIndex = 36;
            this.lbl_AutoAdjustTime.Text = "自動時刻合わせ";
            this.lbl_AutoAdjustTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_DataFormat_Title
            // 
            this.lbl_DataFormat_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_DataFormat_Title.ForeColor = System.Drawing.Color.White;
            this.lbl_DataFormat_Title.Location = new System.Drawing.Point(10, 10);
            this.lbl_DataFormat_Title.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.lbl_DataFormat_Title.Name = "lbl_DataFormat_Title";
            this.lbl_DataFormat_Title.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_DataFormat_Title.Size = new System.Drawing.Size(675, 31);
            this.lbl_DataFormat_Title.TabIndex = 38;
            this.lbl_DataFormat_Title.Text = "表示形式";
            this.lbl_DataFormat_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PageTimeDispView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.lbl_DataFormat_Title);
            this.Controls.Add(this.pnl_AutoAdjustTime);
            this.Controls.Add(this.pnl_SetTimeZone);
            this.Controls.Add(this.pnl_TimeFormat);
            this.Controls.Add(this.pnl_DataFormat);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "PageTimeDispView";
            this.Size = new System.Drawing.Size(700, 400);
            this.pnl_DataFormat.ResumeLayout(false);
            this.pnl_TimeFormat.ResumeLayout(false);
            this.pnl_SetTimeZone.ResumeLayout(false);
            this.pnl_AutoAdjustTime.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
