namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    partial class NetPanpForm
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelToAdr = new System.Windows.Forms.Panel();
            this.txtToAdr = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.labelToAdr = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.panelToAdr.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelToAdr
            // 
            this.panelToAdr.BackColor = MainApp.SettingColor;
            this.panelToAdr.Controls.Add(this.txtToAdr);
            this.panelToAdr.Controls.Add(this.labelToAdr);
            this.panelToAdr.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelToAdr.Location = new System.Drawing.Point(18, 20);
            this.panelToAdr.Name = "panelToAdr";
            this.panelToAdr.Size = new System.Drawing.Size(675, 32);
            this.panelToAdr.TabIndex = 2;
            // 
            // txtToAdr
            // 
            this.txtToAdr.EnableCopyPaste = true;
            this.txtToAdr.LimitedMode = true;
            this.txtToAdr.Location = new System.Drawing.Point(295, 6);
            this.txtToAdr.Name = "txtToAdr";
            this.txtToAdr.Size = new System.Drawing.Size(365, 20);
            this.txtToAdr.TabIndex = 2;
            this.txtToAdr.TextChanged += new System.EventHandler(this.txtToAdr_TextChanged);
            // 
            // labelToAdr
            // 
            this.labelToAdr.BackColor = MainApp.TitleColor;
            this.labelToAdr.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelToAdr.ForeColor = System.Drawing.Color.White;
            this.labelToAdr.Location = new System.Drawing.Point(0, 0);
            this.labelToAdr.Name = "labelToAdr";
            this.labelToAdr.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelToAdr.Size = new System.Drawing.Size(280, 32);
            this.labelToAdr.TabIndex = 3;
            this.labelToAdr.Text = "送信先メールアドレス";
            this.labelToAdr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.Location = new System.Drawing.Point(606, 58);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 25);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.Location = new System.Drawing.Point(511, 58);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 25);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "設定保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // NetPanpForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.ClientSize = new System.Drawing.Size(712, 92);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.panelToAdr);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "NetPanpForm";
            this.Load += new System.EventHandler(this.NetPanpForm_Load);
            this.panelToAdr.ResumeLayout(false);
            this.panelToAdr.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panelToAdr;
        private AcForms.TextBoxExt txtToAdr;
        private System.Windows.Forms.Label labelToAdr;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
    }
}
