using Lorvolin.Bus.AdminConsole;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    partial class PageRecSrvNtpV33
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows フォーム デザイナで生成されたコード

        private System.Windows.Forms.Panel panelTimeAdjust;
        private System.Windows.Forms.RadioButton radioTimeAdjustOff;
        private System.Windows.Forms.RadioButton radioTimeAdjustOn;
        private System.Windows.Forms.Label labelTimeAdjust;
        private System.Windows.Forms.Panel panelNtpSrvAdr;
        private System.Windows.Forms.Label labelNtpSrvAdr;
        private TextBoxExt txtNtpSrvAdr;
        private System.Windows.Forms.Panel panelNtpSrvAdr2;
        private System.Windows.Forms.Label labelNtpSrvAdr2;
        private TextBoxExt txtNtpSrvAdr2;

        /// <summary> 
        /// 使用中のリソースすべてをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            this.panelTimeAdjust = new System.Windows.Forms.Panel();
            this.radioTimeAdjustOff = new System.Windows.Forms.RadioButton();
            this.radioTimeAdjustOn = new System.Windows.Forms.RadioButton();
            this.labelTimeAdjust = new System.Windows.Forms.Label();
            this.panelNtpSrvAdr = new System.Windows.Forms.Panel();
            this.txtNtpSrvAdr = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.labelNtpSrvAdr = new System.Windows.Forms.Label();
            this.panelNtpSrvAdr2 = new System.Windows.Forms.Panel();
            this.txtNtpSrvAdr2 = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.labelNtpSrvAdr2 = new System.Windows.Forms.Label();
            this.panelTimeAdjust.SuspendLayout();
            this.panelNtpSrvAdr.SuspendLayout();
            this.panelNtpSrvAdr2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTimeAdjust
            // 
            this.panelTimeAdjust.BackColor = MainApp.SettingColor;
            this.panelTimeAdjust.Controls.Add(this.radioTimeAdjustOff);
            this.panelTimeAdjust.Controls.Add(this.radioTimeAdjustOn);
            this.panelTimeAdjust.Controls.Add(this.labelTimeAdjust);
            this.panelTimeAdjust.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelTimeAdjust.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panelTimeAdjust.Location = new System.Drawing.Point(18, 20);
            this.panelTimeAdjust.Name = "panelTimeAdjust";
            this.panelTimeAdjust.Size = new System.Drawing.Size(675, 32);
            this.panelTimeAdjust.TabIndex = 1;
            // 
            // radioTimeAdjustOff
            // 
            this.radioTimeAdjustOff.AutoSize = true;
            this.radioTimeAdjustOff.Location = new System.Drawing.Point(475, 8);
            this.radioTimeAdjustOff.Name = "radioTimeAdjustOff";
            this.radioTimeAdjustOff.Size = new System.Drawing.Size(42, 17);
            this.radioTimeAdjustOff.TabIndex = 7;
            this.radioTimeAdjustOff.Text = "Off";
            this.radioTimeAdjustOff.UseVisualStyleBackColor = true;
            // 
            // radioTimeAdjustOn
            // 
            this.radioTimeAdjustOn.AutoSize = true;
            this.radioTimeAdjustOn.Checked = true;
            this.radioTimeAdjustOn.Location = new System.Drawing.Point(295, 8);
            this.radioTimeAdjustOn.Name = "radioTimeAdjustOn";
            this.radioTimeAdjustOn.Size = new System.Drawing.Size(41, 17);
            this.radioTimeAdjustOn.TabIndex = 6;
            this.radioTimeAdjustOn.TabStop = true;
            this.radioTimeAdjustOn.Text = "On";
            this.radioTimeAdjustOn.UseVisualStyleBackColor = true;
            // 
            // labelTimeAdjust
            // 
            this.labelTimeAdjust.BackColor = MainApp.TitleColor;
            this.labelTimeAdjust.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelTimeAdjust.ForeColor = System.Drawing.Color.White;
            this.labelTimeAdjust.Location = new System.Drawing.Point(0, 0);
            this.labelTimeAdjust.Name = "labelTimeAdjust";
            this.labelTimeAdjust.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelTimeAdjust.Size = new System.Drawing.Size(280, 32);
            this.labelTimeAdjust.TabIndex = 0;
            this.labelTimeAdjust.Text = "NTP自動時刻合わせ";
            this.labelTimeAdjust.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelNtpSrvAdr
            // 
            this.panelNtpSrvAdr.BackColor = MainApp.SettingColor;
            this.panelNtpSrvAdr.Controls.Add(this.txtNtpSrvAdr);
            this.panelNtpSrvAdr.Controls.Add(this.labelNtpSrvAdr);
            this.panelNtpSrvAdr.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelNtpSrvAdr.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panelNtpSrvAdr.Location = new System.Drawing.Point(18, 54);
            this.panelNtpSrvAdr.Name = "panelNtpSrvAdr";
            this.panelNtpSrvAdr.Size = new System.Drawing.Size(675, 32);
            this.panelNtpSrvAdr.TabIndex = 2;
            // 
            // txtNtpSrvAdr
            // 
            this.txtNtpSrvAdr.EnableCopyPaste = true;
            this.txtNtpSrvAdr.LimitedMode = true;
            this.txtNtpSrvAdr.Location = new System.Drawing.Point(295, 6);
            this.txtNtpSrvAdr.Name = "txtNtpSrvAdr";
            this.txtNtpSrvAdr.Size = new System.Drawing.Size(365, 20);
            this.txtNtpSrvAdr.TabIndex = 5;
            this.txtNtpSrvAdr.ValidCharcters = "";
            // 
            // labelNtpSrvAdr
            // 
            this.labelNtpSrvAdr.BackColor = MainApp.TitleColor;
            this.labelNtpSrvAdr.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelNtpSrvAdr.ForeColor = System.Drawing.Color.White;
            this.labelNtpSrvAdr.Location = new System.Drawing.Point(0, 0);
            this.labelNtpSrvAdr.Name = "labelNtpSrvAdr";
            this.labelNtpSrvAdr.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelNtpSrvAdr.Size = new System.Drawing.Size(280, 32);
            this.labelNtpSrvAdr.TabIndex = 0;
            this.labelNtpSrvAdr.Text = "NTPサーバーアドレス";
            this.labelNtpSrvAdr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelNtpSrvAdr2
            // 
            this.panelNtpSrvAdr2.BackColor = MainApp.SettingColor;
            this.panelNtpSrvAdr2.Controls.Add(this.txtNtpSrvAdr2);
            this.panelNtpSrvAdr2.Controls.Add(this.labelNtpSrvAdr2);
            this.panelNtpSrvAdr2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelNtpSrvAdr2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panelNtpSrvAdr2.Location = new System.Drawing.Point(18, 88);
            this.panelNtpSrvAdr2.Name = "panelNtpSrvAdr2";
            this.panelNtpSrvAdr2.Size = new System.Drawing.Size(675, 32);
            this.panelNtpSrvAdr2.TabIndex = 2;
            // 
            // txtNtpSrvAdr2
            // 
            this.txtNtpSrvAdr2.EnableCopyPaste = true;
            this.txtNtpSrvAdr2.LimitedMode = true;
            this.txtNtpSrvAdr2.Location = new System.Drawing.Point(295, 6);
            this.txtNtpSrvAdr2.Name = "txtNtpSrvAdr2";
            this.txtNtpSrvAdr2.Size = new System.Drawing.Size(365, 20);
            this.txtNtpSrvAdr2.TabIndex = 5;
            this.txtNtpSrvAdr2.ValidCharcters = "";
            // 
            // labelNtpSrvAdr2
            // 
            this.labelNtpSrvAdr2.BackColor = MainApp.TitleColor;
            this.labelNtpSrvAdr2.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelNtpSrvAdr2.ForeColor = System.Drawing.Color.White;
            this.labelNtpSrvAdr2.Location = new System.Drawing.Point(0, 0);
            this.labelNtpSrvAdr2.Name = "labelNtpSrvAdr2";
            this.labelNtpSrvAdr2.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelNtpSrvAdr2.Size = new System.Drawing.Size(280, 32);
            this.labelNtpSrvAdr2.TabIndex = 0;
            this.labelNtpSrvAdr2.Text = "NTPサーバーアドレス2";
            this.labelNtpSrvAdr2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PageRecSrvNtpV33
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.Controls.Add(this.panelNtpSrvAdr);
            this.Controls.Add(this.panelNtpSrvAdr2);
            this.Controls.Add(this.panelTimeAdjust);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "PageRecSrvNtpV33";
            this.Load += new System.EventHandler(this.PageRecSrvNtp_Load);
            this.panelTimeAdjust.ResumeLayout(false);
            this.panelTimeAdjust.PerformLayout();
            this.panelNtpSrvAdr.ResumeLayout(false);
            this.panelNtpSrvAdr.PerformLayout();
            this.panelNtpSrvAdr2.ResumeLayout(false);
            this.panelNtpSrvAdr2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
