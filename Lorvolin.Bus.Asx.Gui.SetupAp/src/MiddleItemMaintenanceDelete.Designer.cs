namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    partial class MiddleItemMaintenanceDelete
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
            if (disposing)
            {
                _sysSetting.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemMaintenanceDelete));
            this.btnSet = new System.Windows.Forms.Button();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblSavingTermOpeLog = new System.Windows.Forms.Label();
            this.lblDeleteOpeLog = new System.Windows.Forms.Label();
            this.pnlSavingTermOpeLog = new System.Windows.Forms.Panel();
            this.cboSavingTermOpeLog = new System.Windows.Forms.ComboBox();
            this.pnlDeleteOpeLog = new System.Windows.Forms.Panel();
            this.rdoDeleteOpeLogOff = new System.Windows.Forms.RadioButton();
            this.rdoDeleteOpeLogOn = new System.Windows.Forms.RadioButton();
            this.tblMain.SuspendLayout();
            this.pnlSavingTermOpeLog.SuspendLayout();
            this.pnlDeleteOpeLog.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSet
            // 
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.BackColor = System.Drawing.SystemColors.Control;
            this.btnSet.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSet.Name = "btnSet";
            this.btnSet.UseVisualStyleBackColor = false;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.Controls.Add(this.lblSavingTermOpeLog, 0, 1);
            this.tblMain.Controls.Add(this.lblDeleteOpeLog, 0, 0);
            this.tblMain.Controls.Add(this.pnlSavingTermOpeLog, 1, 1);
            this.tblMain.Controls.Add(this.pnlDeleteOpeLog, 1, 0);
            this.tblMain.Name = "tblMain";
            // 
            // lblSavingTermOpeLog
            // 
            resources.ApplyResources(this.lblSavingTermOpeLog, "lblSavingTermOpeLog");
            this.lblSavingTermOpeLog.AutoEllipsis = true;
            this.lblSavingTermOpeLog.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblSavingTermOpeLog.ForeColor = System.Drawing.Color.White;
            this.lblSavingTermOpeLog.Name = "lblSavingTermOpeLog";
            // 
            // lblDeleteOpeLog
            // 
            resources.ApplyResources(this.lblDeleteOpeLog, "lblDeleteOpeLog");
            this.lblDeleteOpeLog.AutoEllipsis = true;
            this.lblDeleteOpeLog.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblDeleteOpeLog.ForeColor = System.Drawing.Color.White;
            this.lblDeleteOpeLog.Name = "lblDeleteOpeLog";
            // 
            // pnlSavingTermOpeLog
            // 
            resources.ApplyResources(this.pnlSavingTermOpeLog, "pnlSavingTermOpeLog");
            this.pnlSavingTermOpeLog.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlSavingTermOpeLog.Controls.Add(this.cboSavingTermOpeLog);
            this.pnlSavingTermOpeLog.Name = "pnlSavingTermOpeLog";
            // 
            // cboSavingTermOpeLog
            // 
            resources.ApplyResources(this.cboSavingTermOpeLog, "cboSavingTermOpeLog");
            this.cboSavingTermOpeLog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSavingTermOpeLog.FormattingEnabled = true;
            this.cboSavingTermOpeLog.Name = "cboSavingTermOpeLog";
            // 
            // pnlDeleteOpeLog
            // 
            resources.ApplyResources(this.pnlDeleteOpeLog, "pnlDeleteOpeLog");
            this.pnlDeleteOpeLog.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlDeleteOpeLog.Controls.Add(this.rdoDeleteOpeLogOff);
            this.pnlDeleteOpeLog.Controls.Add(this.rdoDeleteOpeLogOn);
            this.pnlDeleteOpeLog.Name = "pnlDeleteOpeLog";
            // 
            // rdoDeleteOpeLogOff
            // 
            resources.ApplyResources(this.rdoDeleteOpeLogOff, "rdoDeleteOpeLogOff");
            this.rdoDeleteOpeLogOff.ForeColor = System.Drawing.Color.Black;
            this.rdoDeleteOpeLogOff.Name = "rdoDeleteOpeLogOff";
            this.rdoDeleteOpeLogOff.UseVisualStyleBackColor = true;
            this.rdoDeleteOpeLogOff.CheckedChanged += new System.EventHandler(this.rdoDeleteOpeLog_CheckedChanged);
            // 
            // rdoDeleteOpeLogOn
            // 
            resources.ApplyResources(this.rdoDeleteOpeLogOn, "rdoDeleteOpeLogOn");
            this.rdoDeleteOpeLogOn.Checked = true;
            this.rdoDeleteOpeLogOn.ForeColor = System.Drawing.Color.Black;
            this.rdoDeleteOpeLogOn.Name = "rdoDeleteOpeLogOn";
            this.rdoDeleteOpeLogOn.TabStop = true;
            this.rdoDeleteOpeLogOn.UseVisualStyleBackColor = true;
            this.rdoDeleteOpeLogOn.CheckedChanged += new System.EventHandler(this.rdoDeleteOpeLog_CheckedChanged);
            // 
            // MiddleItemMaintenanceDelete
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.tblMain);
            this.Name = "MiddleItemMaintenanceDelete";
            this.Load += new System.EventHandler(this.MiddleItemMaintenanceDelete_Load);
            this.tblMain.ResumeLayout(false);
            this.pnlSavingTermOpeLog.ResumeLayout(false);
            this.pnlDeleteOpeLog.ResumeLayout(false);
            this.pnlDeleteOpeLog.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.Panel pnlSavingTermOpeLog;
        private System.Windows.Forms.ComboBox cboSavingTermOpeLog;
        private System.Windows.Forms.Label lblDeleteOpeLog;
        private System.Windows.Forms.Label lblSavingTermOpeLog;
        private System.Windows.Forms.Panel pnlDeleteOpeLog;
        private System.Windows.Forms.RadioButton rdoDeleteOpeLogOff;
        private System.Windows.Forms.RadioButton rdoDeleteOpeLogOn;

    }
}
