namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    partial class SetupMainForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetupMainForm));
            this.splTop = new System.Windows.Forms.SplitContainer();
            this.pictureBoxTitle = new System.Windows.Forms.PictureBox();
            this.splBottom = new System.Windows.Forms.SplitContainer();
            this.lblExDeviceLinkage = new System.Windows.Forms.Label();
            this.lblLargeFaceMatching = new System.Windows.Forms.Label();
            this.lblLargeItemLicence = new System.Windows.Forms.Label();
            this.lblLargeItemController = new System.Windows.Forms.Label();
            this.lblLargeItemMaintenance = new System.Windows.Forms.Label();
            this.lblLargeItemCommunication = new System.Windows.Forms.Label();
            this.lblLargeItemEvent = new System.Windows.Forms.Label();
            this.lblLargeItemMonitor = new System.Windows.Forms.Label();
            this.lblLargeItemCamera = new System.Windows.Forms.Label();
            this.lblLargeItemEquipmentManagement = new System.Windows.Forms.Label();
            this.lblLargeItemUserManagement = new System.Windows.Forms.Label();
            this.lblLargeItemSystem = new System.Windows.Forms.Label();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            ((System.ComponentModel.ISupportInitialize)(this.splTop)).BeginInit();
            this.splTop.Panel1.SuspendLayout();
            this.splTop.Panel2.SuspendLayout();
            this.splTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splBottom)).BeginInit();
            this.splBottom.Panel1.SuspendLayout();
            this.splBottom.Panel2.SuspendLayout();
            this.splBottom.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // splTop
            // 
            resources.ApplyResources(this.splTop, "splTop");
            this.splTop.BackColor = System.Drawing.Color.FromArgb(35, 63, 96);
            this.splTop.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splTop.Name = "splTop";
            // 
            // splTop.Panel1
            // 
            resources.ApplyResources(this.splTop.Panel1, "splTop.Panel1");
            this.splTop.Panel1.BackColor = System.Drawing.Color.FromArgb(33, 62, 94);
            this.splTop.Panel1.Controls.Add(this.pictureBoxTitle);
            // 
            // splTop.Panel2
            // 
            resources.ApplyResources(this.splTop.Panel2, "splTop.Panel2");
            this.splTop.Panel2.Controls.Add(this.splBottom);
            this.splTop.TabStop = false;
            // 
            // pictureBoxTitle
            // 
            resources.ApplyResources(this.pictureBoxTitle, "pictureBoxTitle");
            this.pictureBoxTitle.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.b_tittle_asm;
            this.pictureBoxTitle.Name = "pictureBoxTitle";
            this.pictureBoxTitle.TabStop = false;
            // 
            // splBottom
            // 
            resources.ApplyResources(this.splBottom, "splBottom");
            this.splBottom.BackColor = System.Drawing.Color.FromArgb(54, 84, 120);
            this.splBottom.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splBottom.Name = "splBottom";
            // 
            // splBottom.Panel1
            // 
            resources.ApplyResources(this.splBottom.Panel1, "splBottom.Panel1");
            this.splBottom.Panel1.BackColor = System.Drawing.Color.FromArgb(54, 84, 120);
            this.splBottom.Panel1.Controls.Add(this.lblExDeviceLinkage);
            this.splBottom.Panel1.Controls.Add(this.lblLargeFaceMatching);
            this.splBottom.Panel1.Controls.Add(this.lblLargeItemLicence);
            this.splBottom.Panel1.Controls.Add(this.lblLargeItemController);
            this.splBottom.Panel1.Controls.Add(this.lblLargeItemMaintenance);
            this.splBottom.Panel1.Controls.Add(this.lblLargeItemCommunication);
            this.splBottom.Panel1.Controls.Add(this.lblLargeItemEvent);
            this.splBottom.Panel1.Controls.Add(this.lblLargeItemMonitor);
            this.splBottom.Panel1.Controls.Add(this.lblLargeItemCamera);
            this.splBottom.Panel1.Controls.Add(this.lblLargeItemEquipmentManagement);
            this.splBottom.Panel1.Controls.Add(this.lblLargeItemUserManagement);
            this.splBottom.Panel1.Controls.Add(this.lblLargeItemSystem);
            // 
            // splBottom.Panel2
            // 
            resources.ApplyResources(this.splBottom.Panel2, "splBottom.Panel2");
            this.splBottom.Panel2.BackColor = System.Drawing.Color.FromArgb(54, 84, 120);
            this.splBottom.Panel2.BackgroundImage = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.b_background;
            this.splBottom.Panel2.Controls.Add(this.tabMain);
            this.splBottom.TabStop = false;
            // 
            // lblExDeviceLinkage
            // 
            resources.ApplyResources(this.lblExDeviceLinkage, "lblExDeviceLinkage");
            this.lblExDeviceLinkage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblExDeviceLinkage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblExDeviceLinkage.ForeColor = System.Drawing.Color.White;
            this.lblExDeviceLinkage.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.b_btn_main;
            this.lblExDeviceLinkage.Name = "lblExDeviceLinkage";
            this.lblExDeviceLinkage.Click += new System.EventHandler(this.lblLargeItem_Click);
            this.lblExDeviceLinkage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblLargeItem_MouseDown);
            // 
            // lblLargeFaceMatching
            // 
            resources.ApplyResources(this.lblLargeFaceMatching, "lblLargeFaceMatching");
            this.lblLargeFaceMatching.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLargeFaceMatching.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblLargeFaceMatching.ForeColor = System.Drawing.Color.White;
            this.lblLargeFaceMatching.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.b_btn_main;
            this.lblLargeFaceMatching.Name = "lblLargeFaceMatching";
            this.lblLargeFaceMatching.Click += new System.EventHandler(this.lblLargeItem_Click);
            this.lblLargeFaceMatching.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblLargeItem_MouseDown);
            // 
            // lblLargeItemLicence
            // 
            resources.ApplyResources(this.lblLargeItemLicence, "lblLargeItemLicence");
            this.lblLargeItemLicence.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLargeItemLicence.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblLargeItemLicence.ForeColor = System.Drawing.Color.White;
            this.lblLargeItemLicence.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.b_btn_main;
            this.lblLargeItemLicence.Name = "lblLargeItemLicence";
            this.lblLargeItemLicence.Click += new System.EventHandler(this.lblLargeItem_Click);
            this.lblLargeItemLicence.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblLargeItem_MouseDown);
            // 
            // lblLargeItemController
            // 
            resources.ApplyResources(this.lblLargeItemController, "lblLargeItemController");
            this.lblLargeItemController.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLargeItemController.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblLargeItemController.ForeColor = System.Drawing.Color.White;
            this.lblLargeItemController.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.b_btn_main;
            this.lblLargeItemController.Name = "lblLargeItemController";
            this.lblLargeItemController.Click += new System.EventHandler(this.lblLargeItem_Click);
            this.lblLargeItemController.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblLargeItem_MouseDown);
            // 
            // lblLargeItemMaintenance
            // 
            resources.ApplyResources(this.lblLargeItemMaintenance, "lblLargeItemMaintenance");
            this.lblLargeItemMaintenance.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLargeItemMaintenance.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblLargeItemMaintenance.ForeColor = System.Drawing.Color.White;
            this.lblLargeItemMaintenance.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.b_btn_main;
            this.lblLargeItemMaintenance.Name = "lblLargeItemMaintenance";
            this.lblLargeItemMaintenance.Click += new System.EventHandler(this.lblLargeItem_Click);
            this.lblLargeItemMaintenance.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblLargeItem_MouseDown);
            // 
            // lblLargeItemCommunication
            // 
            resources.ApplyResources(this.lblLargeItemCommunication, "lblLargeItemCommunication");
            this.lblLargeItemCommunication.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLargeItemCommunication.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblLargeItemCommunication.ForeColor = System.Drawing.Color.White;
            this.lblLargeItemCommunication.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.b_btn_main;
            this.lblLargeItemCommunication.Name = "lblLargeItemCommunication";
            this.lblLargeItemCommunication.Click += new System.EventHandler(this.lblLargeItem_Click);
            this.lblLargeItemCommunication.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblLargeItem_MouseDown);
            // 
            // lblLargeItemEvent
            // 
            resources.ApplyResources(this.lblLargeItemEvent, "lblLargeItemEvent");
            this.lblLargeItemEvent.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLargeItemEvent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblLargeItemEvent.ForeColor = System.Drawing.Color.White;
            this.lblLargeItemEvent.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.b_btn_main;
            this.lblLargeItemEvent.Name = "lblLargeItemEvent";
            this.lblLargeItemEvent.Click += new System.EventHandler(this.lblLargeItem_Click);
            this.lblLargeItemEvent.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblLargeItem_MouseDown);
            // 
            // lblLargeItemMonitor
            // 
            resources.ApplyResources(this.lblLargeItemMonitor, "lblLargeItemMonitor");
            this.lblLargeItemMonitor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLargeItemMonitor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblLargeItemMonitor.ForeColor = System.Drawing.Color.White;
            this.lblLargeItemMonitor.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.b_btn_main;
            this.lblLargeItemMonitor.Name = "lblLargeItemMonitor";
            this.lblLargeItemMonitor.Click += new System.EventHandler(this.lblLargeItem_Click);
            this.lblLargeItemMonitor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblLargeItem_MouseDown);
            // 
            // lblLargeItemCamera
            // 
            resources.ApplyResources(this.lblLargeItemCamera, "lblLargeItemCamera");
            this.lblLargeItemCamera.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLargeItemCamera.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblLargeItemCamera.ForeColor = System.Drawing.Color.White;
            this.lblLargeItemCamera.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.b_btn_main;
            this.lblLargeItemCamera.Name = "lblLargeItemCamera";
            this.lblLargeItemCamera.Click += new System.EventHandler(this.lblLargeItem_Click);
            this.lblLargeItemCamera.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblLargeItem_MouseDown);
            // 
            // lblLargeItemEquipmentManagement
            // 
            resources.ApplyResources(this.lblLargeItemEquipmentManagement, "lblLargeItemEquipmentManagement");
            this.lblLargeItemEquipmentManagement.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLargeItemEquipmentManagement.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblLargeItemEquipmentManagement.ForeColor = System.Drawing.Color.White;
            this.lblLargeItemEquipmentManagement.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.b_btn_main;
            this.lblLargeItemEquipmentManagement.Name = "lblLargeItemEquipmentManagement";
            this.lblLargeItemEquipmentManagement.Click += new System.EventHandler(this.lblLargeItem_Click);
            this.lblLargeItemEquipmentManagement.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblLargeItem_MouseDown);
            // 
            // lblLargeItemUserManagement
            // 
            resources.ApplyResources(this.lblLargeItemUserManagement, "lblLargeItemUserManagement");
            this.lblLargeItemUserManagement.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLargeItemUserManagement.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblLargeItemUserManagement.ForeColor = System.Drawing.Color.White;
            this.lblLargeItemUserManagement.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.b_btn_main;
            this.lblLargeItemUserManagement.Name = "lblLargeItemUserManagement";
            this.lblLargeItemUserManagement.Click += new System.EventHandler(this.lblLargeItem_Click);
            this.lblLargeItemUserManagement.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblLargeItem_MouseDown);
            // 
            // lblLargeItemSystem
            // 
            resources.ApplyResources(this.lblLargeItemSystem, "lblLargeItemSystem");
            this.lblLargeItemSystem.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLargeItemSystem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblLargeItemSystem.ForeColor = System.Drawing.Color.White;
            this.lblLargeItemSystem.Image = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.b_btn_main;
            this.lblLargeItemSystem.Name = "lblLargeItemSystem";
            this.lblLargeItemSystem.Click += new System.EventHandler(this.lblLargeItem_Click);
            this.lblLargeItemSystem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblLargeItem_MouseDown);
            // 
            // tabMain
            // 
            resources.ApplyResources(this.tabMain, "tabMain");
            this.tabMain.Controls.Add(this.tabPage1);
            this.tabMain.Controls.Add(this.tabPage2);
            this.tabMain.Controls.Add(this.tabPage3);
            this.tabMain.Controls.Add(this.tabPage4);
            this.tabMain.Controls.Add(this.tabPage5);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabMain.SelectedIndexChanged += new System.EventHandler(this.tabMain_SelectedIndexChanged);
            this.tabMain.Multiline = true;
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            resources.ApplyResources(this.tabPage5, "tabPage5");
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // SetupMainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(78, 114, 154);
            this.Controls.Add(this.splTop);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "SetupMainForm";
            this.Load += new System.EventHandler(this.frmSetupMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SetupMainForm_FormClosing);
            this.splTop.Panel1.ResumeLayout(false);
            this.splTop.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splTop)).EndInit();
            this.splTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitle)).EndInit();
            this.splBottom.Panel1.ResumeLayout(false);
            this.splBottom.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splBottom)).EndInit();
            this.splBottom.ResumeLayout(false);
            this.tabMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splTop;
        private System.Windows.Forms.SplitContainer splBottom;
        private System.Windows.Forms.Label lblLargeItemSystem;
        private System.Windows.Forms.Label lblLargeItemMaintenance;
        private System.Windows.Forms.Label lblLargeItemCommunication;
        private System.Windows.Forms.Label lblLargeItemEvent;
        private System.Windows.Forms.Label lblLargeItemMonitor;
        private System.Windows.Forms.Label lblLargeItemCamera;
        private System.Windows.Forms.Label lblLargeItemEquipmentManagement;
        private System.Windows.Forms.Label lblLargeItemUserManagement;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.PictureBox pictureBoxTitle;
        private System.Windows.Forms.Label lblLargeItemController;
        private System.Windows.Forms.Label lblLargeItemLicence;
        private System.Windows.Forms.Label lblLargeFaceMatching;
        private System.Windows.Forms.Label lblExDeviceLinkage;
    }
}
