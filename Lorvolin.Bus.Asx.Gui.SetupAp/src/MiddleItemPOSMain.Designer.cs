using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    partial class MiddleItemPOSMain
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method.
        /// Do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemPOSMain));
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblChangeEquipment = new System.Windows.Forms.Label();
            this.pnlEquipmentList = new System.Windows.Forms.Panel();
            this.tabEquipmentList = new System.Windows.Forms.TabControl();
            this.tpgPOS = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.btnPOSAdd = new System.Windows.Forms.Button();
            this.btnPOSUpdate = new System.Windows.Forms.Button();
            this.btnPOSDelete = new System.Windows.Forms.Button();
            this.lblPOSMaximumCount = new System.Windows.Forms.Label();
            this.lblFSSSlash = new System.Windows.Forms.Label();
            this.lblFMSCountTitle = new System.Windows.Forms.Label();
            this.lblPOSCount = new System.Windows.Forms.Label();
            this.lvwPOSList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.tblMain.SuspendLayout();
            this.pnlEquipmentList.SuspendLayout();
            this.tabEquipmentList.SuspendLayout();
            this.tpgPOS.SuspendLayout();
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
            this.lblChangeEquipment.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblChangeEquipment.ForeColor = System.Drawing.Color.White;
            this.lblChangeEquipment.Name = "lblChangeEquipment";
            // 
            // pnlEquipmentList
            // 
            resources.ApplyResources(this.pnlEquipmentList, "pnlEquipmentList");
            this.pnlEquipmentList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlEquipmentList.Controls.Add(this.tabEquipmentList);
            this.pnlEquipmentList.Name = "pnlEquipmentList";
            // 
            // tabEquipmentList
            // 
            resources.ApplyResources(this.tabEquipmentList, "tabEquipmentList");
            this.tabEquipmentList.Controls.Add(this.tpgPOS);
            this.tabEquipmentList.Name = "tabEquipmentList";
            this.tabEquipmentList.SelectedIndex = 0;
            this.tabEquipmentList.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabEquipmentList.SelectedIndexChanged += new System.EventHandler(this.tabEquipmentList_SelectedIndexChanged);
            // 
            // tpgPOS
            // 
            resources.ApplyResources(this.tpgPOS, "tpgPOS");
            this.tpgPOS.Controls.Add(this.tableLayoutPanel4);
            this.tpgPOS.Controls.Add(this.lblPOSMaximumCount);
            this.tpgPOS.Controls.Add(this.lblFSSSlash);
            this.tpgPOS.Controls.Add(this.lblFMSCountTitle);
            this.tpgPOS.Controls.Add(this.lblPOSCount);
            this.tpgPOS.Controls.Add(this.lvwPOSList);
            this.tpgPOS.Name = "tpgPOS";
            this.tpgPOS.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.btnPOSAdd, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnPOSUpdate, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnPOSDelete, 4, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // btnPOSAdd
            // 
            resources.ApplyResources(this.btnPOSAdd, "btnPOSAdd");
            this.btnPOSAdd.BackColor = System.Drawing.SystemColors.Control;
            this.btnPOSAdd.Name = "btnPOSAdd";
            this.btnPOSAdd.UseVisualStyleBackColor = false;
            this.btnPOSAdd.Click += new System.EventHandler(this.btnPOSAdd_Click);
            // 
            // btnPOSUpdate
            // 
            resources.ApplyResources(this.btnPOSUpdate, "btnPOSUpdate");
            this.btnPOSUpdate.BackColor = System.Drawing.SystemColors.Control;
            this.btnPOSUpdate.Name = "btnPOSUpdate";
            this.btnPOSUpdate.UseVisualStyleBackColor = false;
            this.btnPOSUpdate.Click += new System.EventHandler(this.btnPOSUpdate_Click);
            // 
            // btnPOSDelete
            // 
            resources.ApplyResources(this.btnPOSDelete, "btnPOSDelete");
            this.btnPOSDelete.BackColor = System.Drawing.SystemColors.Control;
            this.btnPOSDelete.Name = "btnPOSDelete";
            this.btnPOSDelete.UseVisualStyleBackColor = false;
            this.btnPOSDelete.Click += new System.EventHandler(this.btnPOSDelete_Click);
            // 
            // lblPOSMaximumCount
            // 
            resources.ApplyResources(this.lblPOSMaximumCount, "lblPOSMaximumCount");
            this.lblPOSMaximumCount.AutoEllipsis = true;
            this.lblPOSMaximumCount.ForeColor = System.Drawing.Color.Black;
            this.lblPOSMaximumCount.Name = "lblPOSMaximumCount";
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
            // lblPOSCount
            // 
            resources.ApplyResources(this.lblPOSCount, "lblPOSCount");
            this.lblPOSCount.AutoEllipsis = true;
            this.lblPOSCount.ForeColor = System.Drawing.Color.Black;
            this.lblPOSCount.Name = "lblPOSCount";
            // 
            // lvwPOSList
            // 
            resources.ApplyResources(this.lvwPOSList, "lvwPOSList");
            this.lvwPOSList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lvwPOSList.FullRowSelect = true;
            this.lvwPOSList.HideSelection = false;
            this.lvwPOSList.Name = "lvwPOSList";
            this.lvwPOSList.UseCompatibleStateImageBehavior = false;
            this.lvwPOSList.View = System.Windows.Forms.View.Details;
            this.lvwPOSList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwPOSList_ColumnClick);
            this.lvwPOSList.SelectedIndexChanged += new System.EventHandler(this.lvwPOSList_SelectedIndexChanged);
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
            // MiddleItemPOSMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
            this.Controls.Add(this.tblMain);
            this.Name = "MiddleItemPOSMain";
            this.Load += new System.EventHandler(this.MiddleItemPOSMain_Load);
            this.tblMain.ResumeLayout(false);
            this.pnlEquipmentList.ResumeLayout(false);
            this.tabEquipmentList.ResumeLayout(false);
            this.tpgPOS.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnlEquipmentList;
        private System.Windows.Forms.Label lblChangeEquipment;
        private System.Windows.Forms.TabControl tabEquipmentList;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.TabPage tpgPOS;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Button btnPOSAdd;
        private System.Windows.Forms.Button btnPOSUpdate;
        private System.Windows.Forms.Button btnPOSDelete;
        private System.Windows.Forms.Label lblPOSMaximumCount;
        private System.Windows.Forms.Label lblFSSSlash;
        private System.Windows.Forms.Label lblFMSCountTitle;
        private System.Windows.Forms.Label lblPOSCount;
        private System.Windows.Forms.ListView lvwPOSList;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
    }
}
