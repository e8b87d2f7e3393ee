namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    partial class MiddleItemPOSCameraSettingForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemPOSCameraSettingForm));
            this.splTop = new System.Windows.Forms.SplitContainer();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlBase1 = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblNote1 = new System.Windows.Forms.Label();
            this.pnlBase2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tvwCameraList = new System.Windows.Forms.TreeView();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlHttpCell10 = new System.Windows.Forms.Panel();
            this.lblCameraName = new System.Windows.Forms.Label();
            this.lblRecorderName = new System.Windows.Forms.Label();
            this.lblSelectCamera = new System.Windows.Forms.Label();
            this.tblFtp = new System.Windows.Forms.TableLayoutPanel();
            this.pnlFtpCell10 = new System.Windows.Forms.Panel();
            this.btn_Clear = new System.Windows.Forms.Button();
            this.lblCameraSelect = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splTop)).BeginInit();
            this.splTop.Panel1.SuspendLayout();
            this.splTop.Panel2.SuspendLayout();
            this.splTop.SuspendLayout();
            this.pnlBase1.SuspendLayout();
            this.pnlBase2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlHttpCell10.SuspendLayout();
            this.tblFtp.SuspendLayout();
            this.pnlFtpCell10.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this.splTop, "splTop");
            this.splTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(63)))), ((int)(((byte)(96)))));
            this.splTop.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splTop.Name = "splTop";
            // 
            // splTop.Panel1
            // 
            resources.ApplyResources(this.splTop.Panel1, "splTop.Panel1");
            this.splTop.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(63)))), ((int)(((byte)(96)))));
            this.splTop.Panel1.Controls.Add(this.lblTitle);
            // 
            // splTop.Panel2
            // 
            resources.ApplyResources(this.splTop.Panel2, "splTop.Panel2");
            this.splTop.Panel2.BackgroundImage = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.b_background;
            this.splTop.Panel2.Controls.Add(this.pnlBase1);
            this.splTop.TabStop = false;
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Name = "lblTitle";
            // 
            // pnlBase1
            // 
            resources.ApplyResources(this.pnlBase1, "pnlBase1");
            this.pnlBase1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
            this.pnlBase1.Controls.Add(this.btnOK);
            this.pnlBase1.Controls.Add(this.lblNote1);
            this.pnlBase1.Controls.Add(this.pnlBase2);
            this.pnlBase1.Name = "pnlBase1";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblNote1
            // 
            resources.ApplyResources(this.lblNote1, "lblNote1");
            this.lblNote1.AutoEllipsis = true;
            this.lblNote1.ForeColor = System.Drawing.Color.White;
            this.lblNote1.Name = "lblNote1";
            // 
            // pnlBase2
            // 
            resources.ApplyResources(this.pnlBase2, "pnlBase2");
            this.pnlBase2.Controls.Add(this.panel1);
            this.pnlBase2.Controls.Add(this.tableLayoutPanel1);
            this.pnlBase2.Controls.Add(this.tblFtp);
            this.pnlBase2.Name = "pnlBase2";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel1.Controls.Add(this.tvwCameraList);
            this.panel1.Name = "panel1";
            // 
            // tvwCameraList
            // 
            resources.ApplyResources(this.tvwCameraList, "tvwCameraList");
            this.tvwCameraList.Name = "tvwCameraList";
            this.tvwCameraList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvwIcon_AfterSelect);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.pnlHttpCell10, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblSelectCamera, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // pnlHttpCell10
            // 
            resources.ApplyResources(this.pnlHttpCell10, "pnlHttpCell10");
            this.pnlHttpCell10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlHttpCell10.Controls.Add(this.lblCameraName);
            this.pnlHttpCell10.Controls.Add(this.lblRecorderName);
            this.pnlHttpCell10.Name = "pnlHttpCell10";
            // 
            // lblCameraName
            // 
            resources.ApplyResources(this.lblCameraName, "lblCameraName");
            this.lblCameraName.AutoEllipsis = true;
            this.lblCameraName.Name = "lblCameraName";
            this.lblCameraName.UseMnemonic = false;
            // 
            // lblRecorderName
            // 
            resources.ApplyResources(this.lblRecorderName, "lblRecorderName");
            this.lblRecorderName.AutoEllipsis = true;
            this.lblRecorderName.Name = "lblRecorderName";
            // 
            // lblSelectCamera
            // 
            resources.ApplyResources(this.lblSelectCamera, "lblSelectCamera");
            this.lblSelectCamera.AutoEllipsis = true;
            this.lblSelectCamera.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblSelectCamera.ForeColor = System.Drawing.Color.White;
            this.lblSelectCamera.Name = "lblSelectCamera";
            // 
            // tblFtp
            // 
            resources.ApplyResources(this.tblFtp, "tblFtp");
            this.tblFtp.Controls.Add(this.pnlFtpCell10, 1, 0);
            this.tblFtp.Controls.Add(this.lblCameraSelect, 0, 0);
            this.tblFtp.Name = "tblFtp";
            // 
            // pnlFtpCell10
            // 
            resources.ApplyResources(this.pnlFtpCell10, "pnlFtpCell10");
            this.pnlFtpCell10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlFtpCell10.Controls.Add(this.btn_Clear);
            this.pnlFtpCell10.Name = "pnlFtpCell10";
            // 
            // btn_Clear
            // 
            resources.ApplyResources(this.btn_Clear, "btn_Clear");
            this.btn_Clear.Name = "btn_Clear";
            this.btn_Clear.UseVisualStyleBackColor = true;
            this.btn_Clear.Click += new System.EventHandler(this.btn_Clear_Click);
            // 
            // lblCameraSelect
            // 
            resources.ApplyResources(this.lblCameraSelect, "lblCameraSelect");
            this.lblCameraSelect.AutoEllipsis = true;
            this.lblCameraSelect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblCameraSelect.ForeColor = System.Drawing.Color.White;
            this.lblCameraSelect.Name = "lblCameraSelect";
            // 
            // MiddleItemPOSCameraSettingForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.splTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MiddleItemPOSCameraSettingForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.MiddleItemPOSCameraSettingForm_Load);
            this.splTop.Panel1.ResumeLayout(false);
            this.splTop.Panel1.PerformLayout();
            this.splTop.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splTop)).EndInit();
            this.splTop.ResumeLayout(false);
            this.pnlBase1.ResumeLayout(false);
            this.pnlBase2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnlHttpCell10.ResumeLayout(false);
            this.tblFtp.ResumeLayout(false);
            this.pnlFtpCell10.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.SplitContainer splTop;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlBase1;
        private System.Windows.Forms.TableLayoutPanel tblFtp;
        private System.Windows.Forms.Panel pnlBase2;
        private System.Windows.Forms.Label lblNote1;
        private System.Windows.Forms.Panel pnlFtpCell10;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblCameraSelect;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblSelectCamera;
        private System.Windows.Forms.Panel pnlHttpCell10;
        private System.Windows.Forms.Label lblCameraName;
        private System.Windows.Forms.Label lblRecorderName;
        private System.Windows.Forms.Button btn_Clear;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TreeView tvwCameraList;

    }
}
