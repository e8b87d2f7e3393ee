namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    partial class PageEventAdvancedView
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnl_RecAction = new System.Windows.Forms.Panel();
            this.cmb_RecAction = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.lbl_RecAction = new System.Windows.Forms.Label();
            this.pnl_Remark = new System.Windows.Forms.Panel();
            this.lbl_Remark = new System.Windows.Forms.Label();
            this.pnl_AlmMaskTime = new System.Windows.Forms.Panel();
            this.cmb_AlmMaskTime = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.lbl_AlmMaskTime = new System.Windows.Forms.Label();
            this.pnl_PortNo = new System.Windows.Forms.Panel();
            this.txt_PortNo = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.lbl_PortNo = new System.Windows.Forms.Label();
            this.pnl_RecAction.SuspendLayout();
            this.pnl_Remark.SuspendLayout();
            this.pnl_AlmMaskTime.SuspendLayout();
            this.pnl_PortNo.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_RecAction
            // 
            this.pnl_RecAction.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_RecAction.Controls.Add(this.cmb_RecAction);
            this.pnl_RecAction.Controls.Add(this.lbl_RecAction);
            this.pnl_RecAction.Font = new System.Drawing.Font("Arial", 9F);
            this.pnl_RecAction.Location = new System.Drawing.Point(10, 10);
            this.pnl_RecAction.Name = "pnl_RecAction";
            this.pnl_RecAction.Size = new System.Drawing.Size(675, 31);
            this.pnl_RecAction.TabIndex = 0;
            this.pnl_RecAction.Tag = "PANEL";
            // 
            // cmb_RecAction
            // 
            this.cmb_RecAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_RecAction.FormattingEnabled = true;
            this.cmb_RecAction.Location = new System.Drawing.Point(254, 4);
            this.cmb_RecAction.Name = "cmb_RecAction";
            this.cmb_RecAction.Size = new System.Drawing.Size(245, 23);
            this.cmb_RecAction.TabIndex = 0;
            // 
            // lbl_RecAction
            // 
            this.lbl_RecAction.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_RecAction.ForeColor = System.Drawing.Color.White;
            this.lbl_RecAction.Location = new System.Drawing.Point(0, 0);
            this.lbl_RecAction.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_RecAction.Name = "lbl_RecAction";
            this.lbl_RecAction.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.lbl_RecAction.Size = new System.Drawing.Size(250, 31);
            this.lbl_RecAction.TabIndex = 36;
            this.lbl_RecAction.Tag = "LABEL";
            this.lbl_RecAction.Text = "録画動作";
            this.lbl_RecAction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnl_Remark
            // 
            this.pnl_Remark.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_Remark.Controls.Add(this.lbl_Remark);
            this.pnl_Remark.Font = new System.Drawing.Font("Arial", 9F);
            this.pnl_Remark.Location = new System.Drawing.Point(10, 43);
            this.pnl_Remark.Name = "pnl_Remark";
            this.pnl_Remark.Size = new System.Drawing.Size(675, 31);
            this.pnl_Remark.TabIndex = 1;
            this.pnl_Remark.Tag = "PANEL";
            // 
            // lbl_Remark
            // 
            this.lbl_Remark.AutoSize = true;
            this.lbl_Remark.Location = new System.Drawing.Point(10, 8);
            this.lbl_Remark.Name = "lbl_Remark";
            this.lbl_Remark.Size = new System.Drawing.Size(41, 15);
            this.lbl_Remark.TabIndex = 0;
            this.lbl_Remark.Text = "label1";
            // 
            // pnl_AlmMaskTime
            // 
            this.pnl_AlmMaskTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_AlmMaskTime.Controls.Add(this.cmb_AlmMaskTime);
            this.pnl_AlmMaskTime.Controls.Add(this.lbl_AlmMaskTime);
            this.pnl_AlmMaskTime.Font = new System.Drawing.Font("Arial", 9F);
            this.pnl_AlmMaskTime.Location = new System.Drawing.Point(10, 84);
            this.pnl_AlmMaskTime.Name = "pnl_AlmMaskTime";
            this.pnl_AlmMaskTime.Size = new System.Drawing.Size(675, 31);
            this.pnl_AlmMaskTime.TabIndex = 2;
            this.pnl_AlmMaskTime.Tag = "PANEL";
            // 
            // cmb_AlmMaskTime
            // 
            this.cmb_AlmMaskTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_AlmMaskTime.FormattingEnabled = true;
            this.cmb_AlmMaskTime.Location = new System.Drawing.Point(254, 4);
            this.cmb_AlmMaskTime.Name = "cmb_AlmMaskTime";
            this.cmb_AlmMaskTime.Size = new System.Drawing.Size(245, 23);
            this.cmb_AlmMaskTime.TabIndex = 0;
            // 
            // lbl_AlmMaskTime
            // 
            this.lbl_AlmMaskTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_AlmMaskTime.ForeColor = System.Drawing.Color.White;
            this.lbl_AlmMaskTime.Location = new System.Drawing.Point(0, 0);
            this.lbl_AlmMaskTime.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_AlmMaskTime.Name = "lbl_AlmMaskTime";
            this.lbl_AlmMaskTime.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.lbl_AlmMaskTime.Size = new System.Drawing.Size(250, 31);
            this.lbl_AlmMaskTime.TabIndex = 36;
            this.lbl_AlmMaskTime.Tag = "LABEL";
            this.lbl_AlmMaskTime.Text = "アラームマスク時間";
            this.lbl_AlmMaskTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnl_PortNo
            // 
            this.pnl_PortNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_PortNo.Controls.Add(this.txt_PortNo);
            this.pnl_PortNo.Controls.Add(this.lbl_PortNo);
            this.pnl_PortNo.Font = new System.Drawing.Font("Arial", 9F);
            this.pnl_PortNo.Location = new System.Drawing.Point(10, 117);
            this.pnl_PortNo.Name = "pnl_PortNo";
            this.pnl_PortNo.Size = new System.Drawing.Size(675, 31);
            this.pnl_PortNo.TabIndex = 3;
            this.pnl_PortNo.Tag = "PANEL";
            // 
            // txt_PortNo
            // 
            this.txt_PortNo.EnableCopyPaste = true;
            this.txt_PortNo.LimitedMode = true;
            this.txt_PortNo.Location = new System.Drawing.Point(254, 5);
            this.txt_PortNo.Name = "txt_PortNo";
            this.txt_PortNo.Size = new System.Drawing.Size(245, 21);
            this.txt_PortNo.TabIndex = 0;
            this.txt_PortNo.ValidCharcters = "";
            // 
            // lbl_PortNo
            // 
            this.lbl_PortNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_PortNo.ForeColor = System.Drawing.Color.White;
            this.lbl_PortNo.Location = new System.Drawing.Point(0, 0);
            this.lbl_PortNo.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_PortNo.Name = "lbl_PortNo";
            this.lbl_PortNo.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.lbl_PortNo.Size = new System.Drawing.Size(250, 31);
            this.lbl_PortNo.TabIndex = 36;
            this.lbl_PortNo.Tag = "LABEL";
            this.lbl_PortNo.Text = "サイトアラーム受診ポート番号";
            this.lbl_PortNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PageEventAdvancedView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.Controls.Add(this.pnl_PortNo);
            this.Controls.Add(this.pnl_AlmMaskTime);
            this.Controls.Add(this.pnl_Remark);
            this.Controls.Add(this.pnl_RecAction);
            this.Font = new System.Drawing.Font("Arial", 8F);
            this.Name = "PageEventAdvancedView";
            this.Size = new System.Drawing.Size(700, 400);
            this.pnl_RecAction.ResumeLayout(false);
            this.pnl_Remark.ResumeLayout(false);
            this.pnl_Remark.PerformLayout();
            this.pnl_AlmMaskTime.ResumeLayout(false);
            this.pnl_PortNo.ResumeLayout(false);
            this.pnl_PortNo.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnl_RecAction;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt cmb_RecAction;
        private System.Windows.Forms.Label lbl_RecAction;
        private System.Windows.Forms.Panel pnl_Remark;
        private System.Windows.Forms.Label lbl_Remark;
        private System.Windows.Forms.Panel pnl_AlmMaskTime;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt cmb_AlmMaskTime;
        private System.Windows.Forms.Label lbl_AlmMaskTime;
        private System.Windows.Forms.Panel pnl_PortNo;
        private System.Windows.Forms.Label lbl_PortNo;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txt_PortNo;
    }
}
