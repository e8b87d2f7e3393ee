namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    partial class MiddleItemFaceMatchingMain
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemFaceMatchingMain));
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblChangeEquipment = new System.Windows.Forms.Label();
            this.pnlEquipmentList = new System.Windows.Forms.Panel();
            this.tabEquipmentList = new System.Windows.Forms.TabControl();
            this.tpgFMServer = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.btnFMServerAdd = new System.Windows.Forms.Button();
            this.btnFMServerUpdate = new System.Windows.Forms.Button();
            this.btnFMServerDelete = new System.Windows.Forms.Button();
            this.lblFMSMaximumCount = new System.Windows.Forms.Label();
            this.lblFSSSlash = new System.Windows.Forms.Label();
            this.lblFMSCountTitle = new System.Windows.Forms.Label();
            this.lblFMSCount = new System.Windows.Forms.Label();
            this.lvwFMServerList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.tblMain.SuspendLayout();
            this.pnlEquipmentList.SuspendLayout();
            this.tabEquipmentList.SuspendLayout();
            this.tpgFMServer.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // button4
            // 
            resources.ApplyResources(this.button4, "button4");
            this.button4.BackColor = System.Drawing.SystemColors.Control;
            this.button4.Name = "button4";
            this.button4.UseVisualStyleBackColor = false;
            // 
            // button5
            // 
            resources.ApplyResources(this.button5, "button5");
            this.button5.BackColor = System.Drawing.SystemColors.Control;
            this.button5.Name = "button5";
            this.button5.UseVisualStyleBackColor = false;
            // 
            // button6
            // 
            resources.ApplyResources(this.button6, "button6");
            this.button6.BackColor = System.Drawing.SystemColors.Control;
            this.button6.Name = "button6";
            this.button6.UseVisualStyleBackColor = false;
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.Controls.Add(this.lblChangeEquipment, 0, 0);
            this.tblMain.Controls.Add(this.pnlEquipmentList, 0, 1);
            this.tblMain.Name = "tblMain";
            // 
            // lblChangeEquipment
            // 
            resources.ApplyResources(this.lblChangeEquipment, "lblChangeEquipment");
            this.lblChangeEquipment.AutoEllipsis = true;
            this.lblChangeEquipment.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblChangeEquipment.ForeColor = System.Drawing.Color.White;
            this.lblChangeEquipment.Name = "lblChangeEquipment";
            // 
            // pnlEquipmentList
            // 
            resources.ApplyResources(this.pnlEquipmentList, "pnlEquipmentList");
            this.pnlEquipmentList.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlEquipmentList.Controls.Add(this.tabEquipmentList);
            this.pnlEquipmentList.Name = "pnlEquipmentList";
            // 
            // tabEquipmentList
            // 
            resources.ApplyResources(this.tabEquipmentList, "tabEquipmentList");
            this.tabEquipmentList.Controls.Add(this.tpgFMServer);
            this.tabEquipmentList.Name = "tabEquipmentList";
            this.tabEquipmentList.SelectedIndex = 0;
            this.tabEquipmentList.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabEquipmentList.SelectedIndexChanged += new System.EventHandler(this.tabEquipmentList_SelectedIndexChanged);
            // 
            // tpgFMServer
            // 
            resources.ApplyResources(this.tpgFMServer, "tpgFMServer");
            this.tpgFMServer.Controls.Add(this.tableLayoutPanel4);
            this.tpgFMServer.Controls.Add(this.lblFMSMaximumCount);
            this.tpgFMServer.Controls.Add(this.lblFSSSlash);
            this.tpgFMServer.Controls.Add(this.lblFMSCountTitle);
            this.tpgFMServer.Controls.Add(this.lblFMSCount);
            this.tpgFMServer.Controls.Add(this.lvwFMServerList);
            this.tpgFMServer.Name = "tpgFMServer";
            this.tpgFMServer.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.btnFMServerAdd, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnFMServerUpdate, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnFMServerDelete, 4, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // btnFMServerAdd
            // 
            resources.ApplyResources(this.btnFMServerAdd, "btnFMServerAdd");
            this.btnFMServerAdd.BackColor = System.Drawing.SystemColors.Control;
            this.btnFMServerAdd.Name = "btnFMServerAdd";
            this.btnFMServerAdd.UseVisualStyleBackColor = false;
            this.btnFMServerAdd.Click += new System.EventHandler(this.btnFMServerAdd_Click);
            // 
            // btnFMServerUpdate
            // 
            resources.ApplyResources(this.btnFMServerUpdate, "btnFMServerUpdate");
            this.btnFMServerUpdate.BackColor = System.Drawing.SystemColors.Control;
            this.btnFMServerUpdate.Name = "btnFMServerUpdate";
            this.btnFMServerUpdate.UseVisualStyleBackColor = false;
            this.btnFMServerUpdate.Click += new System.EventHandler(this.btnFMServerUpdate_Click);
            // 
            // btnFMServerDelete
            // 
            resources.ApplyResources(this.btnFMServerDelete, "btnFMServerDelete");
            this.btnFMServerDelete.BackColor = System.Drawing.SystemColors.Control;
            this.btnFMServerDelete.Name = "btnFMServerDelete";
            this.btnFMServerDelete.UseVisualStyleBackColor = false;
            this.btnFMServerDelete.Click += new System.EventHandler(this.btnFMServerDelete_Click);
            // 
            // lblFMSMaximumCount
            // 
            resources.ApplyResources(this.lblFMSMaximumCount, "lblFMSMaximumCount");
            this.lblFMSMaximumCount.AutoEllipsis = true;
            this.lblFMSMaximumCount.ForeColor = System.Drawing.Color.Black;
            this.lblFMSMaximumCount.Name = "lblFMSMaximumCount";
            // 
            // lblFSSSlash
            // 
            resources.ApplyResources(this.lblFSSSlash, "lblFSSSlash");
            this.lblFSSSlash.AutoEllipsis = true;
            this.lblFSSSlash.ForeColor = System.Drawing.Color.Black;
            this.lblFSSSlash.Name = "lblFSSSlash";
            // 
            // lblFMSCountTitle
            // 
            resources.ApplyResources(this.lblFMSCountTitle, "lblFMSCountTitle");
            this.lblFMSCountTitle.AutoEllipsis = true;
            this.lblFMSCountTitle.ForeColor = System.Drawing.Color.Black;
            this.lblFMSCountTitle.Name = "lblFMSCountTitle";
            // 
            // lblFMSCount
            // 
            resources.ApplyResources(this.lblFMSCount, "lblFMSCount");
            this.lblFMSCount.AutoEllipsis = true;
            this.lblFMSCount.ForeColor = System.Drawing.Color.Black;
            this.lblFMSCount.Name = "lblFMSCount";
            // 
            // lvwFMServerList
            // 
            resources.ApplyResources(this.lvwFMServerList, "lvwFMServerList");
            this.lvwFMServerList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lvwFMServerList.FullRowSelect = true;
            this.lvwFMServerList.HideSelection = false;
            this.lvwFMServerList.Name = "lvwFMServerList";
            this.lvwFMServerList.UseCompatibleStateImageBehavior = false;
            this.lvwFMServerList.View = System.Windows.Forms.View.Details;
            this.lvwFMServerList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwFMServerList_ColumnClick);
            this.lvwFMServerList.SelectedIndexChanged += new System.EventHandler(this.lvwFMServerList_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // MiddleItemFaceMatchingMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(54, 84, 120);
            this.Controls.Add(this.tblMain);
            this.Name = "MiddleItemFaceMatchingMain";
            this.Load += new System.EventHandler(this.MiddleItemFaceMatchingMain_Load);
            this.tblMain.ResumeLayout(false);
            this.pnlEquipmentList.ResumeLayout(false);
            this.tabEquipmentList.ResumeLayout(false);
            this.tpgFMServer.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlEquipmentList;
        private System.Windows.Forms.Label lblChangeEquipment;
        private System.Windows.Forms.TabControl tabEquipmentList;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.TabPage tpgFMServer;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Button btnFMServerAdd;
        private System.Windows.Forms.Button btnFMServerUpdate;
        private System.Windows.Forms.Button btnFMServerDelete;
        private System.Windows.Forms.Label lblFMSMaximumCount;
        private System.Windows.Forms.Label lblFSSSlash;
        private System.Windows.Forms.Label lblFMSCountTitle;
        private System.Windows.Forms.Label lblFMSCount;
        private System.Windows.Forms.ListView lvwFMServerList;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
    }
}
