namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    partial class SchProgramListForm
    {
        private System.ComponentModel.IContainer components = null;

        protected System.Windows.Forms.Panel panelPg;
        protected Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboResolution;
        protected System.Windows.Forms.ListView lstVwSetPg;
        protected System.Windows.Forms.Button btnEdit;
        protected Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboCopyOtherPg;
        protected System.Windows.Forms.Label labelCopyOtherPg;
        protected System.Windows.Forms.Panel panelCopyOtherDay;
        protected System.Windows.Forms.Button btnCopy;
        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Label labelResolution;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelCopyOtherDay = new System.Windows.Forms.Panel();
            this.comboCopyOtherPg = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.btnCopy = new System.Windows.Forms.Button();
            this.labelCopyOtherPg = new System.Windows.Forms.Label();
            this.panelPg = new System.Windows.Forms.Panel();
            this.btnEdit = new System.Windows.Forms.Button();
            this.lstVwSetPg = new System.Windows.Forms.ListView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.comboResolution = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelResolution = new System.Windows.Forms.Label();
            this.panelCopyOtherDay.SuspendLayout();
            this.panelPg.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCopyOtherDay
            // 
            this.panelCopyOtherDay.BackColor = MainApp.SettingColor;
            this.panelCopyOtherDay.Controls.Add(this.comboCopyOtherPg);
            this.panelCopyOtherDay.Controls.Add(this.btnCopy);
            this.panelCopyOtherDay.Controls.Add(this.labelCopyOtherPg);
            this.panelCopyOtherDay.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelCopyOtherDay.Location = new System.Drawing.Point(18, 20);
            this.panelCopyOtherDay.Name = "panelCopyOtherDay";
            this.panelCopyOtherDay.Size = new System.Drawing.Size(980, 32);
            this.panelCopyOtherDay.TabIndex = 0;
            // 
            // comboCopyOtherPg
            // 
            this.comboCopyOtherPg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCopyOtherPg.FormattingEnabled = true;
            this.comboCopyOtherPg.Location = new System.Drawing.Point(295, 6);
            this.comboCopyOtherPg.Name = "comboCopyOtherPg";
            this.comboCopyOtherPg.Size = new System.Drawing.Size(284, 21);
            this.comboCopyOtherPg.TabIndex = 1;
            // 
            // btnCopy
            // 
            this.btnCopy.BackColor = System.Drawing.SystemColors.Control;
            this.btnCopy.Location = new System.Drawing.Point(890, 5);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(75, 23);
            this.btnCopy.TabIndex = 2;
            this.btnCopy.Text = "コピー";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // labelCopyOtherPg
            // 
            this.labelCopyOtherPg.BackColor = MainApp.TitleColor;
            this.labelCopyOtherPg.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelCopyOtherPg.ForeColor = System.Drawing.Color.White;
            this.labelCopyOtherPg.Location = new System.Drawing.Point(0, 0);
            this.labelCopyOtherPg.Name = "labelCopyOtherPg";
            this.labelCopyOtherPg.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelCopyOtherPg.Size = new System.Drawing.Size(280, 32);
            this.labelCopyOtherPg.TabIndex = 0;
            this.labelCopyOtherPg.Text = "他曜日の設定をコピー";
            this.labelCopyOtherPg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelPg
            // 
            this.panelPg.BackColor = MainApp.SettingColor;
            this.panelPg.Controls.Add(this.btnEdit);
            this.panelPg.Controls.Add(this.lstVwSetPg);
            this.panelPg.Location = new System.Drawing.Point(18, 103);
            this.panelPg.Name = "panelPg";
            this.panelPg.Size = new System.Drawing.Size(980, 478);
            this.panelPg.TabIndex = 2;
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.SystemColors.Control;
            this.btnEdit.Location = new System.Drawing.Point(890, 441);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 23);
            this.btnEdit.TabIndex = 1;
            this.btnEdit.Text = "編集";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // lstVwSetPg
            // 
            this.lstVwSetPg.FullRowSelect = true;
            this.lstVwSetPg.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstVwSetPg.HideSelection = false;
            this.lstVwSetPg.Location = new System.Drawing.Point(15, 8);
            this.lstVwSetPg.MultiSelect = false;
            this.lstVwSetPg.Name = "lstVwSetPg";
            this.lstVwSetPg.Size = new System.Drawing.Size(950, 421);
            this.lstVwSetPg.TabIndex = 0;
            this.lstVwSetPg.UseCompatibleStateImageBehavior = false;
            this.lstVwSetPg.View = System.Windows.Forms.View.Details;
            this.lstVwSetPg.SelectedIndexChanged += new System.EventHandler(this.lstVwSetPg_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = MainApp.SettingColor;
            this.panel1.Controls.Add(this.comboResolution);
            this.panel1.Controls.Add(this.labelResolution);
            this.panel1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panel1.Location = new System.Drawing.Point(18, 54);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(980, 32);
            this.panel1.TabIndex = 1;
            // 
            // comboResolution
            // 
            this.comboResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboResolution.FormattingEnabled = true;
            this.comboResolution.Location = new System.Drawing.Point(295, 6);
            this.comboResolution.Name = "comboResolution";
            this.comboResolution.Size = new System.Drawing.Size(284, 21);
            this.comboResolution.TabIndex = 1;
            this.comboResolution.SelectedIndexChanged += new System.EventHandler(this.comboResolution_SelectedIndexChanged);
            // 
            // labelResolution
            // 
            this.labelResolution.BackColor = MainApp.TitleColor;
            this.labelResolution.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelResolution.ForeColor = System.Drawing.Color.White;
            this.labelResolution.Location = new System.Drawing.Point(0, 0);
            this.labelResolution.Name = "labelResolution";
            this.labelResolution.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelResolution.Size = new System.Drawing.Size(280, 32);
            this.labelResolution.TabIndex = 0;
            this.labelResolution.Text = "解像度";
            this.labelResolution.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SchProgramListForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.ClientSize = new System.Drawing.Size(1016, 598);
            this.Controls.Add(this.panelPg);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelCopyOtherDay);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SchProgramListForm";
            this.Load += new System.EventHandler(this.SchProgramListForm_Load);
            this.panelCopyOtherDay.ResumeLayout(false);
            this.panelPg.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
