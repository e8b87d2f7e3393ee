namespace Lorvolin.Bus.Asx.Gui.SetupAp {
    public partial class MiddleItemMonitorLive {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Button btnSet;

        private System.Windows.Forms.TableLayoutPanel tblMain;

        private System.Windows.Forms.ComboBox cboStartMonitor;
        private System.Windows.Forms.Panel pnlStartMonitor;
        private System.Windows.Forms.RadioButton rdoStartMonitorSequence;
        private System.Windows.Forms.RadioButton rdoStartMonitorGroup;
        private System.Windows.Forms.Label lblStartMonitor;

        private System.Windows.Forms.ComboBox cboStartMonitor2;
        private System.Windows.Forms.ComboBox cboStartMonitor1;
        private System.Windows.Forms.ComboBox cboStartMonitorSequence;

        private System.Windows.Forms.Label lblStartMonitor1;
        private System.Windows.Forms.Label lblStartMonitor2;
        private System.Windows.Forms.Label lblStartMonitor3;
        private System.Windows.Forms.Label lblStartMonitorSequence;

        private System.Windows.Forms.Panel pnlStartMonitor2;
        private System.Windows.Forms.Panel pnlStartMonitor3;
        private System.Windows.Forms.Panel pnlStartMonitorSequence;

        private System.Windows.Forms.Label lblStartMonitor4;
        private System.Windows.Forms.Panel pnlStartMonitor4;
        private System.Windows.Forms.ComboBox cboStartMonitor3;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    this.components.Dispose();
                }
                this._sysSetting.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemMonitorLive));
            this.btnSet = new System.Windows.Forms.Button();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblStartMonitor1 = new System.Windows.Forms.Label();
            this.lblStartMonitor = new System.Windows.Forms.Label();
            this.cboStartMonitor = new System.Windows.Forms.ComboBox();
            this.pnlStartMonitor = new System.Windows.Forms.Panel();
            this.rdoStartMonitorSequence = new System.Windows.Forms.RadioButton();
            this.rdoStartMonitorGroup = new System.Windows.Forms.RadioButton();
            this.lblStartMonitor2 = new System.Windows.Forms.Label();
            this.lblStartMonitor3 = new System.Windows.Forms.Label();
            this.lblStartMonitorSequence = new System.Windows.Forms.Label();
            this.pnlStartMonitor2 = new System.Windows.Forms.Panel();
            this.cboStartMonitor1 = new System.Windows.Forms.ComboBox();
            this.pnlStartMonitor3 = new System.Windows.Forms.Panel();
            this.cboStartMonitor2 = new System.Windows.Forms.ComboBox();
            this.pnlStartMonitorSequence = new System.Windows.Forms.Panel();
            this.cboStartMonitorSequence = new System.Windows.Forms.ComboBox();
            this.lblStartMonitor4 = new System.Windows.Forms.Label();
            this.pnlStartMonitor4 = new System.Windows.Forms.Panel();
            this.cboStartMonitor3 = new System.Windows.Forms.ComboBox();
            this.tblMain.SuspendLayout();
            this.pnlStartMonitor.SuspendLayout();
            this.pnlStartMonitor2.SuspendLayout();
            this.pnlStartMonitor3.SuspendLayout();
            this.pnlStartMonitorSequence.SuspendLayout();
            this.pnlStartMonitor4.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSet
            // 
            this.btnSet.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSet.Name = "btnSet";
            this.btnSet.UseVisualStyleBackColor = false;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.Controls.Add(this.lblStartMonitor1, 1, 0);
            this.tblMain.Controls.Add(this.lblStartMonitor, 0, 0);
            this.tblMain.Controls.Add(this.pnlStartMonitor, 2, 0);
            this.tblMain.Controls.Add(this.lblStartMonitor2, 1, 1);
            this.tblMain.Controls.Add(this.lblStartMonitor3, 1, 2);
            this.tblMain.Controls.Add(this.lblStartMonitorSequence, 0, 4);
            this.tblMain.Controls.Add(this.pnlStartMonitor2, 2, 1);
            this.tblMain.Controls.Add(this.pnlStartMonitor3, 2, 2);
            this.tblMain.Controls.Add(this.pnlStartMonitorSequence, 2, 4);
            this.tblMain.Controls.Add(this.lblStartMonitor4, 1, 3);
            this.tblMain.Controls.Add(this.pnlStartMonitor4, 2, 3);
            this.tblMain.Name = "tblMain";
            // 
            // lblStartMonitor1
            // 
            this.lblStartMonitor1.AutoEllipsis = true;
            this.lblStartMonitor1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblStartMonitor1, "lblStartMonitor1");
            this.lblStartMonitor1.ForeColor = System.Drawing.Color.White;
            this.lblStartMonitor1.Name = "lblStartMonitor1";
            // 
            // lblStartMonitor
            // 
            this.lblStartMonitor.AutoEllipsis = true;
            this.lblStartMonitor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblStartMonitor, "lblStartMonitor");
            this.lblStartMonitor.ForeColor = System.Drawing.Color.White;
            this.lblStartMonitor.Name = "lblStartMonitor";
            this.tblMain.SetRowSpan(this.lblStartMonitor, 4);
            // 
            // cboStartMonitor
            // 
            this.cboStartMonitor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStartMonitor, "cboStartMonitor");
            this.cboStartMonitor.FormattingEnabled = true;
            this.cboStartMonitor.Items.AddRange(new object[] {
            resources.GetString("cboStartMonitor.Items")});
            this.cboStartMonitor.Name = "cboStartMonitor";
            // 
            // pnlStartMonitor
            // 
            this.pnlStartMonitor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlStartMonitor.Controls.Add(this.cboStartMonitor);
            this.pnlStartMonitor.Controls.Add(this.rdoStartMonitorSequence);
            this.pnlStartMonitor.Controls.Add(this.rdoStartMonitorGroup);
            resources.ApplyResources(this.pnlStartMonitor, "pnlStartMonitor");
            this.pnlStartMonitor.Name = "pnlStartMonitor";
            // 
            // rdoStartMonitorSequence
            // 
            resources.ApplyResources(this.rdoStartMonitorSequence, "rdoStartMonitorSequence");
            this.rdoStartMonitorSequence.ForeColor = System.Drawing.Color.Black;
            this.rdoStartMonitorSequence.Name = "rdoStartMonitorSequence";
            this.rdoStartMonitorSequence.UseVisualStyleBackColor = true;
            this.rdoStartMonitorSequence.CheckedChanged += new System.EventHandler(this.rdoStartMonitor_CheckedChanged);
            // 
            // rdoStartMonitorGroup
            // 
            resources.ApplyResources(this.rdoStartMonitorGroup, "rdoStartMonitorGroup");
            this.rdoStartMonitorGroup.ForeColor = System.Drawing.Color.Black;
            this.rdoStartMonitorGroup.Name = "rdoStartMonitorGroup";
            this.rdoStartMonitorGroup.UseVisualStyleBackColor = true;
            this.rdoStartMonitorGroup.CheckedChanged += new System.EventHandler(this.rdoStartMonitor_CheckedChanged);
            // 
            // lblStartMonitor2
            // 
            this.lblStartMonitor2.AutoEllipsis = true;
            this.lblStartMonitor2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblStartMonitor2, "lblStartMonitor2");
            this.lblStartMonitor2.ForeColor = System.Drawing.Color.White;
            this.lblStartMonitor2.Name = "lblStartMonitor2";
            // 
            // lblStartMonitor3
            // 
            resources.ApplyResources(this.lblStartMonitor3, "lblStartMonitor3");
            this.lblStartMonitor3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblStartMonitor3.ForeColor = System.Drawing.Color.White;
            this.lblStartMonitor3.Name = "lblStartMonitor3";
            // 
            // lblStartMonitorSequence
            // 
            resources.ApplyResources(this.lblStartMonitorSequence, "lblStartMonitorSequence");
            this.lblStartMonitorSequence.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.tblMain.SetColumnSpan(this.lblStartMonitorSequence, 2);
            this.lblStartMonitorSequence.ForeColor = System.Drawing.Color.White;
            this.lblStartMonitorSequence.Name = "lblStartMonitorSequence";
            // 
            // pnlStartMonitor2
            // 
            this.pnlStartMonitor2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlStartMonitor2.Controls.Add(this.cboStartMonitor1);
            resources.ApplyResources(this.pnlStartMonitor2, "pnlStartMonitor2");
            this.pnlStartMonitor2.Name = "pnlStartMonitor2";
            // 
            // cboStartMonitor1
            // 
            this.cboStartMonitor1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStartMonitor1, "cboStartMonitor1");
            this.cboStartMonitor1.FormattingEnabled = true;
            this.cboStartMonitor1.Items.AddRange(new object[] {
            resources.GetString("cboStartMonitor1.Items")});
            this.cboStartMonitor1.Name = "cboStartMonitor1";
            // 
            // pnlStartMonitor3
            // 
            this.pnlStartMonitor3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlStartMonitor3.Controls.Add(this.cboStartMonitor2);
            resources.ApplyResources(this.pnlStartMonitor3, "pnlStartMonitor3");
            this.pnlStartMonitor3.Name = "pnlStartMonitor3";
            // 
            // cboStartMonitor2
            // 
            this.cboStartMonitor2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStartMonitor2, "cboStartMonitor2");
            this.cboStartMonitor2.FormattingEnabled = true;
            this.cboStartMonitor2.Items.AddRange(new object[] {
            resources.GetString("cboStartMonitor2.Items")});
            this.cboStartMonitor2.Name = "cboStartMonitor2";
            // 
            // pnlStartMonitorSequence
            // 
            this.pnlStartMonitorSequence.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlStartMonitorSequence.Controls.Add(this.cboStartMonitorSequence);
            resources.ApplyResources(this.pnlStartMonitorSequence, "pnlStartMonitorSequence");
            this.pnlStartMonitorSequence.Name = "pnlStartMonitorSequence";
            // 
            // cboStartMonitorSequence
            // 
            this.cboStartMonitorSequence.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStartMonitorSequence, "cboStartMonitorSequence");
            this.cboStartMonitorSequence.FormattingEnabled = true;
            this.cboStartMonitorSequence.Items.AddRange(new object[] {
            resources.GetString("cboStartMonitorSequence.Items"),
            resources.GetString("cboStartMonitorSequence.Items1"),
            resources.GetString("cboStartMonitorSequence.Items2"),
            resources.GetString("cboStartMonitorSequence.Items3"),
            resources.GetString("cboStartMonitorSequence.Items4"),
            resources.GetString("cboStartMonitorSequence.Items5"),
            resources.GetString("cboStartMonitorSequence.Items6"),
            resources.GetString("cboStartMonitorSequence.Items7"),
            resources.GetString("cboStartMonitorSequence.Items8"),
            resources.GetString("cboStartMonitorSequence.Items9"),
            resources.GetString("cboStartMonitorSequence.Items10"),
            resources.GetString("cboStartMonitorSequence.Items11"),
            resources.GetString("cboStartMonitorSequence.Items12")});
            this.cboStartMonitorSequence.Name = "cboStartMonitorSequence";
            // 
            // lblStartMonitor4
            // 
            resources.ApplyResources(this.lblStartMonitor4, "lblStartMonitor4");
            this.lblStartMonitor4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblStartMonitor4.ForeColor = System.Drawing.Color.White;
            this.lblStartMonitor4.Name = "lblStartMonitor4";
            // 
            // pnlStartMonitor4
            // 
            this.pnlStartMonitor4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlStartMonitor4.Controls.Add(this.cboStartMonitor3);
            resources.ApplyResources(this.pnlStartMonitor4, "pnlStartMonitor4");
            this.pnlStartMonitor4.Name = "pnlStartMonitor4";
            // 
            // cboStartMonitor3
            // 
            this.cboStartMonitor3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStartMonitor3, "cboStartMonitor3");
            this.cboStartMonitor3.FormattingEnabled = true;
            this.cboStartMonitor3.Items.AddRange(new object[] {
            resources.GetString("cboStartMonitor3.Items")});
            this.cboStartMonitor3.Name = "cboStartMonitor3";
            // 
            // MiddleItemMonitorLive
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.tblMain);
            this.Name = "MiddleItemMonitorLive";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.MiddleItemMonitorLive_Load);
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.pnlStartMonitor.ResumeLayout(false);
            this.pnlStartMonitor.PerformLayout();
            this.pnlStartMonitor2.ResumeLayout(false);
            this.pnlStartMonitor3.ResumeLayout(false);
            this.pnlStartMonitorSequence.ResumeLayout(false);
            this.pnlStartMonitor4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
