namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
	partial class MiddleItemMaintenanceEquipmentLog
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemMaintenanceEquipmentLog));
			this.tblMain2 = new System.Windows.Forms.TableLayoutPanel();
			this.lblLogList = new System.Windows.Forms.Label();
			this.pnlLogList = new System.Windows.Forms.Panel();
			this.tabLogList = new System.Windows.Forms.TabControl();
			this.tabPage25 = new System.Windows.Forms.TabPage();
			this.btnSaveErrorLogList = new System.Windows.Forms.Button();
			this.lvwErrorLogList = new System.Windows.Forms.ListView();
			this.clmHeaderError1 = new System.Windows.Forms.ColumnHeader();
			this.clmHeaderError2 = new System.Windows.Forms.ColumnHeader();
			this.clmHeaderError3 = new System.Windows.Forms.ColumnHeader();
			this.tabPage26 = new System.Windows.Forms.TabPage();
			this.btnSaveAccessLogList = new System.Windows.Forms.Button();
			this.lvwAccessLogList = new System.Windows.Forms.ListView();
			this.clmHeaderAccess1 = new System.Windows.Forms.ColumnHeader();
			this.clmHeaderAccess2 = new System.Windows.Forms.ColumnHeader();
			this.clmHeaderAccess3 = new System.Windows.Forms.ColumnHeader();
			this.tabPage24 = new System.Windows.Forms.TabPage();
			this.btnSaveEventLogList = new System.Windows.Forms.Button();
			this.lvwEventLogList = new System.Windows.Forms.ListView();
			this.clmHeaderEvent1 = new System.Windows.Forms.ColumnHeader();
			this.clmHeaderEvent2 = new System.Windows.Forms.ColumnHeader();
			this.clmHeaderEvent3 = new System.Windows.Forms.ColumnHeader();
			this.tabPage27 = new System.Windows.Forms.TabPage();
			this.btnSaveNetworkLogList = new System.Windows.Forms.Button();
			this.lvwNetworkLogList = new System.Windows.Forms.ListView();
			this.clmHeaderNetwork1 = new System.Windows.Forms.ColumnHeader();
			this.clmHeaderNetwork2 = new System.Windows.Forms.ColumnHeader();
			this.clmHeaderNetwork3 = new System.Windows.Forms.ColumnHeader();
			this.clmHeaderNetwork4 = new System.Windows.Forms.ColumnHeader();
			this.tblMain1 = new System.Windows.Forms.TableLayoutPanel();
			this.lblSelectingEquipment = new System.Windows.Forms.Label();
			this.pnlSelectingEquipment = new System.Windows.Forms.Panel();
			this.btnGetLog = new System.Windows.Forms.Button();
			this.cboEquipmentList = new System.Windows.Forms.ComboBox();
			this.saveDialog = new System.Windows.Forms.SaveFileDialog();
			this.tblMain2.SuspendLayout();
			this.pnlLogList.SuspendLayout();
			this.tabLogList.SuspendLayout();
			this.tabPage25.SuspendLayout();
			this.tabPage26.SuspendLayout();
			this.tabPage24.SuspendLayout();
			this.tabPage27.SuspendLayout();
			this.tblMain1.SuspendLayout();
			this.pnlSelectingEquipment.SuspendLayout();
			this.SuspendLayout();
			// 
			// tblMain2
			// 
			this.tblMain2.AccessibleDescription = null;
			this.tblMain2.AccessibleName = null;
			resources.ApplyResources(this.tblMain2, "tblMain2");
			this.tblMain2.BackgroundImage = null;
			this.tblMain2.Controls.Add(this.lblLogList, 0, 0);
			this.tblMain2.Controls.Add(this.pnlLogList, 0, 1);
			this.tblMain2.Font = null;
			this.tblMain2.Name = "tblMain2";
			// 
			// lblLogList
			// 
			this.lblLogList.AccessibleDescription = null;
			this.lblLogList.AccessibleName = null;
			resources.ApplyResources(this.lblLogList, "lblLogList");
			this.lblLogList.AutoEllipsis = true;
			this.lblLogList.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
			this.lblLogList.ForeColor = System.Drawing.Color.White;
			this.lblLogList.Name = "lblLogList";
			// 
			// pnlLogList
			// 
			this.pnlLogList.AccessibleDescription = null;
			this.pnlLogList.AccessibleName = null;
			resources.ApplyResources(this.pnlLogList, "pnlLogList");
			this.pnlLogList.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
			this.pnlLogList.BackgroundImage = null;
			this.pnlLogList.Controls.Add(this.tabLogList);
			this.pnlLogList.Font = null;
			this.pnlLogList.Name = "pnlLogList";
			// 
			// tabLogList
			// 
			this.tabLogList.AccessibleDescription = null;
			this.tabLogList.AccessibleName = null;
			resources.ApplyResources(this.tabLogList, "tabLogList");
			this.tabLogList.BackgroundImage = null;
			this.tabLogList.Controls.Add(this.tabPage25);
			this.tabLogList.Controls.Add(this.tabPage26);
			this.tabLogList.Controls.Add(this.tabPage24);
			this.tabLogList.Controls.Add(this.tabPage27);
			this.tabLogList.Name = "tabLogList";
			this.tabLogList.SelectedIndex = 0;
			this.tabLogList.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			// 
			// tabPage25
			// 
			this.tabPage25.AccessibleDescription = null;
			this.tabPage25.AccessibleName = null;
			resources.ApplyResources(this.tabPage25, "tabPage25");
			this.tabPage25.BackgroundImage = null;
			this.tabPage25.Controls.Add(this.btnSaveErrorLogList);
			this.tabPage25.Controls.Add(this.lvwErrorLogList);
			this.tabPage25.Font = null;
			this.tabPage25.Name = "tabPage25";
			this.tabPage25.UseVisualStyleBackColor = true;
			// 
			// btnSaveErrorLogList
			// 
			this.btnSaveErrorLogList.AccessibleDescription = null;
			this.btnSaveErrorLogList.AccessibleName = null;
			resources.ApplyResources(this.btnSaveErrorLogList, "btnSaveErrorLogList");
			this.btnSaveErrorLogList.BackgroundImage = null;
			this.btnSaveErrorLogList.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnSaveErrorLogList.Name = "btnSaveErrorLogList";
			this.btnSaveErrorLogList.UseVisualStyleBackColor = true;
			this.btnSaveErrorLogList.Click += new System.EventHandler(this.btnSaveLogList_Click);
			// 
			// lvwErrorLogList
			// 
			this.lvwErrorLogList.AccessibleDescription = null;
			this.lvwErrorLogList.AccessibleName = null;
			resources.ApplyResources(this.lvwErrorLogList, "lvwErrorLogList");
			this.lvwErrorLogList.BackgroundImage = null;
			this.lvwErrorLogList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.clmHeaderError1,
			this.clmHeaderError2,
			this.clmHeaderError3});
			this.lvwErrorLogList.FullRowSelect = true;
			this.lvwErrorLogList.Name = "lvwErrorLogList";
			this.lvwErrorLogList.UseCompatibleStateImageBehavior = false;
			this.lvwErrorLogList.View = System.Windows.Forms.View.Details;
			this.lvwErrorLogList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwLogList_ColumnClick);
			// 
			// clmHeaderError1
			// 
			resources.ApplyResources(this.clmHeaderError1, "clmHeaderError1");
			// 
			// clmHeaderError2
			// 
			resources.ApplyResources(this.clmHeaderError2, "clmHeaderError2");
			// 
			// clmHeaderError3
			// 
			resources.ApplyResources(this.clmHeaderError3, "clmHeaderError3");
			// 
			// tabPage26
			// 
			this.tabPage26.AccessibleDescription = null;
			this.tabPage26.AccessibleName = null;
			resources.ApplyResources(this.tabPage26, "tabPage26");
			this.tabPage26.BackgroundImage = null;
			this.tabPage26.Controls.Add(this.btnSaveAccessLogList);
			this.tabPage26.Controls.Add(this.lvwAccessLogList);
			this.tabPage26.Font = null;
			this.tabPage26.Name = "tabPage26";
			this.tabPage26.UseVisualStyleBackColor = true;
			// 
			// btnSaveAccessLogList
			// 
			this.btnSaveAccessLogList.AccessibleDescription = null;
			this.btnSaveAccessLogList.AccessibleName = null;
			resources.ApplyResources(this.btnSaveAccessLogList, "btnSaveAccessLogList");
			this.btnSaveAccessLogList.BackgroundImage = null;
			this.btnSaveAccessLogList.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnSaveAccessLogList.Name = "btnSaveAccessLogList";
			this.btnSaveAccessLogList.UseVisualStyleBackColor = true;
			this.btnSaveAccessLogList.Click += new System.EventHandler(this.btnSaveLogList_Click);
			// 
			// lvwAccessLogList
			// 
			this.lvwAccessLogList.AccessibleDescription = null;
			this.lvwAccessLogList.AccessibleName = null;
			resources.ApplyResources(this.lvwAccessLogList, "lvwAccessLogList");
			this.lvwAccessLogList.BackgroundImage = null;
			this.lvwAccessLogList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.clmHeaderAccess1,
			this.clmHeaderAccess2,
			this.clmHeaderAccess3});
			this.lvwAccessLogList.FullRowSelect = true;
			this.lvwAccessLogList.Name = "lvwAccessLogList";
			this.lvwAccessLogList.UseCompatibleStateImageBehavior = false;
			this.lvwAccessLogList.View = System.Windows.Forms.View.Details;
			this.lvwAccessLogList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwLogList_ColumnClick);
			// 
			// clmHeaderAccess1
			// 
			resources.ApplyResources(this.clmHeaderAccess1, "clmHeaderAccess1");
			// 
			// clmHeaderAccess2
			// 
			resources.ApplyResources(this.clmHeaderAccess2, "clmHeaderAccess2");
			// 
			// clmHeaderAccess3
			// 
			resources.ApplyResources(this.clmHeaderAccess3, "clmHeaderAccess3");
			// 
			// tabPage24
			// 
			this.tabPage24.AccessibleDescription = null;
			this.tabPage24.AccessibleName = null;
			resources.ApplyResources(this.tabPage24, "tabPage24");
			this.tabPage24.BackgroundImage = null;
			this.tabPage24.Controls.Add(this.btnSaveEventLogList);
			this.tabPage24.Controls.Add(this.lvwEventLogList);
			this.tabPage24.Font = null;
			this.tabPage24.Name = "tabPage24";
			this.tabPage24.UseVisualStyleBackColor = true;
			// 
			// btnSaveEventLogList
			// 
			this.btnSaveEventLogList.AccessibleDescription = null;
			this.btnSaveEventLogList.AccessibleName = null;
			resources.ApplyResources(this.btnSaveEventLogList, "btnSaveEventLogList");
			this.btnSaveEventLogList.BackgroundImage = null;
			this.btnSaveEventLogList.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnSaveEventLogList.Name = "btnSaveEventLogList";
			this.btnSaveEventLogList.UseVisualStyleBackColor = true;
			this.btnSaveEventLogList.Click += new System.EventHandler(this.btnSaveLogList_Click);
			// 
			// lvwEventLogList
			// 
			this.lvwEventLogList.AccessibleDescription = null;
			this.lvwEventLogList.AccessibleName = null;
			resources.ApplyResources(this.lvwEventLogList, "lvwEventLogList");
			this.lvwEventLogList.BackgroundImage = null;
			this.lvwEventLogList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.clmHeaderEvent1,
			this.clmHeaderEvent2,
			this.clmHeaderEvent3});
			this.lvwEventLogList.FullRowSelect = true;
			this.lvwEventLogList.Name = "lvwEventLogList";
			this.lvwEventLogList.UseCompatibleStateImageBehavior = false;
			this.lvwEventLogList.View = System.Windows.Forms.View.Details;
			this.lvwEventLogList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwLogList_ColumnClick);
			// 
			// clmHeaderEvent1
			// 
			resources.ApplyResources(this.clmHeaderEvent1, "clmHeaderEvent1");
			// 
			// clmHeaderEvent2
			// 
			resources.ApplyResources(this.clmHeaderEvent2, "clmHeaderEvent2");
			// 
			// clmHeaderEvent3
			// 
			resources.ApplyResources(this.clmHeaderEvent3, "clmHeaderEvent3");
			// 
			// tabPage27
			// 
			this.tabPage27.AccessibleDescription = null;
			this.tabPage27.AccessibleName = null;
			resources.ApplyResources(this.tabPage27, "tabPage27");
			this.tabPage27.BackgroundImage = null;
			this.tabPage27.Controls.Add(this.btnSaveNetworkLogList);
			this.tabPage27.Controls.Add(this.lvwNetworkLogList);
			this.tabPage27.Font = null;
			this.tabPage27.Name = "tabPage27";
			this.tabPage27.UseVisualStyleBackColor = true;
			// 
			// btnSaveNetworkLogList
			// 
			this.btnSaveNetworkLogList.AccessibleDescription = null;
			this.btnSaveNetworkLogList.AccessibleName = null;
			resources.ApplyResources(this.btnSaveNetworkLogList, "btnSaveNetworkLogList");
			this.btnSaveNetworkLogList.BackgroundImage = null;
			this.btnSaveNetworkLogList.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnSaveNetworkLogList.Name = "btnSaveNetworkLogList";
			this.btnSaveNetworkLogList.UseVisualStyleBackColor = true;
			this.btnSaveNetworkLogList.Click += new System.EventHandler(this.btnSaveLogList_Click);
			// 
			// lvwNetworkLogList
			// 
			this.lvwNetworkLogList.AccessibleDescription = null;
			this.lvwNetworkLogList.AccessibleName = null;
			resources.ApplyResources(this.lvwNetworkLogList, "lvwNetworkLogList");
			this.lvwNetworkLogList.BackgroundImage = null;
			this.lvwNetworkLogList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.clmHeaderNetwork1,
			this.clmHeaderNetwork2,
			this.clmHeaderNetwork3,
			this.clmHeaderNetwork4});
			this.lvwNetworkLogList.FullRowSelect = true;
			this.lvwNetworkLogList.Name = "lvwNetworkLogList";
			this.lvwNetworkLogList.UseCompatibleStateImageBehavior = false;
			this.lvwNetworkLogList.View = System.Windows.Forms.View.Details;
			this.lvwNetworkLogList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwLogList_ColumnClick);
			// 
			// clmHeaderNetwork1
			// 
			resources.ApplyResources(this.clmHeaderNetwork1, "clmHeaderNetwork1");
			// 
			// clmHeaderNetwork2
			// 
			resources.ApplyResources(this.clmHeaderNetwork2, "clmHeaderNetwork2");
			// 
			// clmHeaderNetwork3
			// 
			resources.ApplyResources(this.clmHeaderNetwork3, "clmHeaderNetwork3");
			// 
			// clmHeaderNetwork4
			// 
			resources.ApplyResources(this.clmHeaderNetwork4, "clmHeaderNetwork4");
			// 
			// tblMain1
			// 
			this.tblMain1.AccessibleDescription = null;
			this.tblMain1.AccessibleName = null;
			resources.ApplyResources(this.tblMain1, "tblMain1");
			this.tblMain1.BackgroundImage = null;
			this.tblMain1.Controls.Add(this.lblSelectingEquipment, 0, 0);
			this.tblMain1.Controls.Add(this.pnlSelectingEquipment, 1, 0);
			this.tblMain1.Font = null;
			this.tblMain1.Name = "tblMain1";
			// 
			// lblSelectingEquipment
			// 
			this.lblSelectingEquipment.AccessibleDescription = null;
			this.lblSelectingEquipment.AccessibleName = null;
			resources.ApplyResources(this.lblSelectingEquipment, "lblSelectingEquipment");
			this.lblSelectingEquipment.AutoEllipsis = true;
			this.lblSelectingEquipment.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
			this.lblSelectingEquipment.ForeColor = System.Drawing.Color.White;
			this.lblSelectingEquipment.Name = "lblSelectingEquipment";
			// 
			// pnlSelectingEquipment
			// 
			this.pnlSelectingEquipment.AccessibleDescription = null;
			this.pnlSelectingEquipment.AccessibleName = null;
			resources.ApplyResources(this.pnlSelectingEquipment, "pnlSelectingEquipment");
			this.pnlSelectingEquipment.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
			this.pnlSelectingEquipment.BackgroundImage = null;
			this.pnlSelectingEquipment.Controls.Add(this.btnGetLog);
			this.pnlSelectingEquipment.Controls.Add(this.cboEquipmentList);
			this.pnlSelectingEquipment.Font = null;
			this.pnlSelectingEquipment.Name = "pnlSelectingEquipment";
			// 
			// btnGetLog
			// 
			this.btnGetLog.AccessibleDescription = null;
			this.btnGetLog.AccessibleName = null;
			resources.ApplyResources(this.btnGetLog, "btnGetLog");
			this.btnGetLog.BackColor = System.Drawing.SystemColors.Control;
			this.btnGetLog.BackgroundImage = null;
			this.btnGetLog.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnGetLog.Name = "btnGetLog";
			this.btnGetLog.UseVisualStyleBackColor = false;
			this.btnGetLog.Click += new System.EventHandler(this.btnGetLog_Click);
			// 
			// cboEquipmentList
			// 
			this.cboEquipmentList.AccessibleDescription = null;
			this.cboEquipmentList.AccessibleName = null;
			resources.ApplyResources(this.cboEquipmentList, "cboEquipmentList");
			this.cboEquipmentList.BackgroundImage = null;
			this.cboEquipmentList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboEquipmentList.FormattingEnabled = true;
			this.cboEquipmentList.Items.AddRange(new object[] {
			resources.GetString("cboEquipmentList.Items"),
			resources.GetString("cboEquipmentList.Items1")});
			this.cboEquipmentList.Name = "cboEquipmentList";
			this.cboEquipmentList.SelectedIndexChanged += new System.EventHandler(this.cboSelectingEquipment_SelectedIndexChanged);
			// 
			// saveDialog
			// 
			this.saveDialog.DefaultExt = "csv";
			resources.ApplyResources(this.saveDialog, "saveDialog");
			this.saveDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.saveDialog_FileOk);
			// 
			// MiddleItemMaintenanceEquipmentLog
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.FromArgb(54, 84, 120);
			this.BackgroundImage = null;
			this.Controls.Add(this.tblMain2);
			this.Controls.Add(this.tblMain1);
			this.Name = "MiddleItemMaintenanceEquipmentLog";
			this.Load += new System.EventHandler(this.MiddleItemMaintenanceEquipmentLog_Load);
			this.tblMain2.ResumeLayout(false);
			this.pnlLogList.ResumeLayout(false);
			this.tabLogList.ResumeLayout(false);
			this.tabPage25.ResumeLayout(false);
			this.tabPage26.ResumeLayout(false);
			this.tabPage24.ResumeLayout(false);
			this.tabPage27.ResumeLayout(false);
			this.tblMain1.ResumeLayout(false);
			this.pnlSelectingEquipment.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.TableLayoutPanel tblMain2;
		private System.Windows.Forms.Label lblLogList;
		private System.Windows.Forms.Panel pnlLogList;
		private System.Windows.Forms.TabControl tabLogList;
		private System.Windows.Forms.TabPage tabPage25;
		private System.Windows.Forms.Button btnSaveErrorLogList;
		private System.Windows.Forms.ListView lvwErrorLogList;
		private System.Windows.Forms.ColumnHeader clmHeaderError1;
		private System.Windows.Forms.ColumnHeader clmHeaderError2;
		private System.Windows.Forms.ColumnHeader clmHeaderError3;
		private System.Windows.Forms.TabPage tabPage26;
		private System.Windows.Forms.Button btnSaveAccessLogList;
		private System.Windows.Forms.ListView lvwAccessLogList;
		private System.Windows.Forms.ColumnHeader clmHeaderAccess1;
		private System.Windows.Forms.ColumnHeader clmHeaderAccess2;
		private System.Windows.Forms.ColumnHeader clmHeaderAccess3;
		private System.Windows.Forms.TabPage tabPage24;
		private System.Windows.Forms.Button btnSaveEventLogList;
		private System.Windows.Forms.ListView lvwEventLogList;
		private System.Windows.Forms.ColumnHeader clmHeaderEvent1;
		private System.Windows.Forms.ColumnHeader clmHeaderEvent2;
		private System.Windows.Forms.ColumnHeader clmHeaderEvent3;
		private System.Windows.Forms.TabPage tabPage27;
		private System.Windows.Forms.Button btnSaveNetworkLogList;
		private System.Windows.Forms.ListView lvwNetworkLogList;
		private System.Windows.Forms.ColumnHeader clmHeaderNetwork1;
		private System.Windows.Forms.ColumnHeader clmHeaderNetwork2;
		private System.Windows.Forms.ColumnHeader clmHeaderNetwork4;
		private System.Windows.Forms.TableLayoutPanel tblMain1;
		private System.Windows.Forms.Button btnGetLog;
		private System.Windows.Forms.Label lblSelectingEquipment;
		private System.Windows.Forms.Panel pnlSelectingEquipment;
		private System.Windows.Forms.ComboBox cboEquipmentList;
		private System.Windows.Forms.ColumnHeader clmHeaderNetwork3;
		private System.Windows.Forms.SaveFileDialog saveDialog;
	}
}
