
namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    partial class SrvMailForm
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

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.panelToAdr = new System.Windows.Forms.Panel();
            this.txtToAdr = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.chkboxAlarm = new System.Windows.Forms.CheckBox();
            this.chkboxWarning = new System.Windows.Forms.CheckBox();
            this.labelToAdr = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelToAdr.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelToAdr
            // 
            this.panelToAdr.BackColor = MainApp.SettingColor;
            this.panelToAdr.Controls.Add(this.txtToAdr);
            this.panelToAdr.Controls.Add(this.chkboxAlarm);
            this.panelToAdr.Controls.Add(this.chkboxWarning);
            this.panelToAdr.Controls.Add(this.labelToAdr);
            this.panelToAdr.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelToAdr.Location = new System.Drawing.Point(18, 20);
            this.panelToAdr.Name = "panelToAdr";
            this.panelToAdr.Size = new System.Drawing.Size(675, 66);
            this.panelToAdr.TabIndex = 0;
            // 
            // txtToAdr
            // 
            this.txtToAdr.EnableCopyPaste = true;
            this.txtToAdr.LimitedMode = true;
            this.txtToAdr.Location = new System.Drawing.Point(295, 12);
            this.txtToAdr.Name = "txtToAdr";
            this.txtToAdr.Size = new System.Drawing.Size(365, 20);
            this.txtToAdr.TabIndex = 1;
            this.txtToAdr.ValidCharcters = "";
            this.txtToAdr.TextChanged += new System.EventHandler(this.txtToAdr_TextChanged);
            // 
            // chkboxAlarm
            // 
            this.chkboxAlarm.AutoSize = true;
            this.chkboxAlarm.Location = new System.Drawing.Point(492, 40);
            this.chkboxAlarm.Name = "chkboxAlarm";
            this.chkboxAlarm.Size = new System.Drawing.Size(73, 17);
            this.chkboxAlarm.TabIndex = 3;
            this.chkboxAlarm.Text = "アラーム";
            this.chkboxAlarm.UseVisualStyleBackColor = true;
            // 
            // chkboxWarning
            // 
            this.chkboxWarning.AutoSize = true;
            this.chkboxWarning.Location = new System.Drawing.Point(295, 40);
            this.chkboxWarning.Name = "chkboxWarning";
            this.chkboxWarning.Size = new System.Drawing.Size(52, 17);
            this.chkboxWarning.TabIndex = 2;
            this.chkboxWarning.Text = "障害";
            this.chkboxWarning.UseVisualStyleBackColor = true;
            // 
            // labelToAdr
            // 
            this.labelToAdr.BackColor = MainApp.TitleColor;
            this.labelToAdr.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelToAdr.ForeColor = System.Drawing.Color.White;
            this.labelToAdr.Location = new System.Drawing.Point(0, 0);
            this.labelToAdr.Name = "labelToAdr";
            this.labelToAdr.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelToAdr.Size = new System.Drawing.Size(280, 66);
            this.labelToAdr.TabIndex = 0;
            this.labelToAdr.Text = "送信先メールアドレス";
            this.labelToAdr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.Location = new System.Drawing.Point(511, 93);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 25);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "設定保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.Location = new System.Drawing.Point(606, 93);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SrvMailForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.ClientSize = new System.Drawing.Size(714, 127);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.panelToAdr);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SrvMailForm";
            this.Load += new System.EventHandler(this.SrvMailForm_Load);
            this.panelToAdr.ResumeLayout(false);
            this.panelToAdr.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panelToAdr;
        private System.Windows.Forms.CheckBox chkboxAlarm;
        private System.Windows.Forms.CheckBox chkboxWarning;
        private System.Windows.Forms.Label labelToAdr;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtToAdr;
    }
}
