using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    partial class SchSpDayForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.panelDate = new System.Windows.Forms.Panel();
            this.labelSeparator = new System.Windows.Forms.Label();
            this.comboDay = new ComboBoxExt();
            this.comboMonth = new ComboBoxExt();
            this.labelDate = new System.Windows.Forms.Label();
            this.panelDateMode = new System.Windows.Forms.Panel();
            this.labelDateMode = new System.Windows.Forms.Label();
            this.comboDate = new ComboBoxExt();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelDate.SuspendLayout();
            this.panelDateMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDate
            // 
            this.panelDate.BackColor = MainApp.SettingColor;
            this.panelDate.Controls.Add(this.labelSeparator);
            this.panelDate.Controls.Add(this.comboDay);
            this.panelDate.Controls.Add(this.comboMonth);
            this.panelDate.Controls.Add(this.labelDate);
            this.panelDate.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelDate.Location = new System.Drawing.Point(18, 20);
            this.panelDate.Name = "panelDate";
            this.panelDate.Size = new System.Drawing.Size(596, 32);
            this.panelDate.TabIndex = 0;
            // 
            // labelSeparator
            // 
            this.labelSeparator.Location = new System.Drawing.Point(368, 0);
            this.labelSeparator.Name = "labelSeparator";
            this.labelSeparator.Size = new System.Drawing.Size(40, 32);
            this.labelSeparator.TabIndex = 2;
            this.labelSeparator.Text = "/";
            this.labelSeparator.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboDay
            // 
            this.comboDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDay.FormattingEnabled = true;
            this.comboDay.Location = new System.Drawing.Point(412, 6);
            this.comboDay.Name = "comboDay";
            this.comboDay.Size = new System.Drawing.Size(69, 21);
            this.comboDay.TabIndex = 3;
            // 
            // comboMonth
            // 
            this.comboMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMonth.FormattingEnabled = true;
            this.comboMonth.Location = new System.Drawing.Point(295, 6);
            this.comboMonth.Name = "comboMonth";
            this.comboMonth.Size = new System.Drawing.Size(69, 21);
            this.comboMonth.TabIndex = 1;
            this.comboMonth.SelectedIndexChanged += new System.EventHandler(this.comboMonth_SelectedIndexChanged);
            // 
            // labelDate
            // 
            this.labelDate.BackColor = MainApp.TitleColor;
            this.labelDate.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelDate.ForeColor = System.Drawing.Color.White;
            this.labelDate.Location = new System.Drawing.Point(0, 0);
            this.labelDate.Name = "labelDate";
            this.labelDate.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelDate.Size = new System.Drawing.Size(280, 32);
            this.labelDate.TabIndex = 0;
            this.labelDate.Text = "日付";
            this.labelDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelDateMode
            // 
            this.panelDateMode.BackColor = MainApp.SettingColor;
            this.panelDateMode.Controls.Add(this.labelDateMode);
            this.panelDateMode.Controls.Add(this.comboDate);
            this.panelDateMode.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelDateMode.Location = new System.Drawing.Point(18, 54);
            this.panelDateMode.Name = "panelDateMode";
            this.panelDateMode.Size = new System.Drawing.Size(596, 32);
            this.panelDateMode.TabIndex = 1;
            // 
            // labelDateMode
            // 
            this.labelDateMode.BackColor = MainApp.TitleColor;
            this.labelDateMode.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelDateMode.ForeColor = System.Drawing.Color.White;
            this.labelDateMode.Location = new System.Drawing.Point(0, 0);
            this.labelDateMode.Name = "labelDateMode";
            this.labelDateMode.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelDateMode.Size = new System.Drawing.Size(280, 32);
            this.labelDateMode.TabIndex = 0;
            this.labelDateMode.Text = "曜日";
            this.labelDateMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboDate
            // 
            this.comboDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDate.FormattingEnabled = true;
            this.comboDate.Location = new System.Drawing.Point(295, 6);
            this.comboDate.MaxDropDownItems = 9;
            this.comboDate.Name = "comboDate";
            this.comboDate.Size = new System.Drawing.Size(130, 21);
            this.comboDate.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.Location = new System.Drawing.Point(432, 92);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 25);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "設定保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.Location = new System.Drawing.Point(527, 92);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SchSpDayForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.ClientSize = new System.Drawing.Size(634, 124);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.panelDateMode);
            this.Controls.Add(this.panelDate);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SchSpDayForm";
            this.Load += new System.EventHandler(this.SchSpDayForm_Load);
            this.panelDate.ResumeLayout(false);
            this.panelDateMode.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panelDate;
        private System.Windows.Forms.Label labelDate;
        private System.Windows.Forms.Panel panelDateMode;
        private System.Windows.Forms.Label labelDateMode;
        private System.Windows.Forms.Label labelSeparator;
        private ComboBoxExt comboMonth;
        private ComboBoxExt comboDay;
        private ComboBoxExt comboDate;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
