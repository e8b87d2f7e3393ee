namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    partial class MiddleItemFaceMatchingCategory
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemFaceMatchingCategory));
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.pnlChangeCameraGroup = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblMaximumCount = new System.Windows.Forms.Label();
            this.lvwCategoryList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.lblSlash = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.lblCountTitle = new System.Windows.Forms.Label();
            this.lblCategory = new System.Windows.Forms.Label();
            this.tblMain.SuspendLayout();
            this.pnlChangeCameraGroup.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.Controls.Add(this.pnlChangeCameraGroup, 0, 1);
            this.tblMain.Controls.Add(this.lblCategory, 0, 0);
            this.tblMain.Name = "tblMain";
            // 
            // pnlChangeCameraGroup
            // 
            resources.ApplyResources(this.pnlChangeCameraGroup, "pnlChangeCameraGroup");
            this.pnlChangeCameraGroup.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlChangeCameraGroup.Controls.Add(this.panel1);
            this.pnlChangeCameraGroup.Name = "pnlChangeCameraGroup";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.lblMaximumCount);
            this.panel1.Controls.Add(this.lvwCategoryList);
            this.panel1.Controls.Add(this.tableLayoutPanel4);
            this.panel1.Controls.Add(this.lblSlash);
            this.panel1.Controls.Add(this.lblCount);
            this.panel1.Controls.Add(this.lblCountTitle);
            this.panel1.Name = "panel1";
            // 
            // lblMaximumCount
            // 
            resources.ApplyResources(this.lblMaximumCount, "lblMaximumCount");
            this.lblMaximumCount.AutoEllipsis = true;
            this.lblMaximumCount.ForeColor = System.Drawing.Color.Black;
            this.lblMaximumCount.Name = "lblMaximumCount";
            // 
            // lvwCategoryList
            // 
            resources.ApplyResources(this.lvwCategoryList, "lvwCategoryList");
            this.lvwCategoryList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lvwCategoryList.FullRowSelect = true;
            this.lvwCategoryList.HideSelection = false;
            this.lvwCategoryList.Name = "lvwCategoryList";
            this.lvwCategoryList.UseCompatibleStateImageBehavior = false;
            this.lvwCategoryList.View = System.Windows.Forms.View.Details;
            this.lvwCategoryList.SelectedIndexChanged += new System.EventHandler(this.lvwCategoryList_SelectedIndexChanged);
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
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.btnAdd, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnDelete, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnUpdate, 2, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.BackColor = System.Drawing.SystemColors.Control;
            this.btnAdd.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.BackColor = System.Drawing.SystemColors.Control;
            this.btnDelete.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnUpdate
            // 
            resources.ApplyResources(this.btnUpdate, "btnUpdate");
            this.btnUpdate.BackColor = System.Drawing.SystemColors.Control;
            this.btnUpdate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.UseVisualStyleBackColor = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // lblSlash
            // 
            resources.ApplyResources(this.lblSlash, "lblSlash");
            this.lblSlash.AutoEllipsis = true;
            this.lblSlash.ForeColor = System.Drawing.Color.Black;
            this.lblSlash.Name = "lblSlash";
            // 
            // lblCount
            // 
            resources.ApplyResources(this.lblCount, "lblCount");
            this.lblCount.AutoEllipsis = true;
            this.lblCount.ForeColor = System.Drawing.Color.Black;
            this.lblCount.Name = "lblCount";
            // 
            // lblCountTitle
            // 
            resources.ApplyResources(this.lblCountTitle, "lblCountTitle");
            this.lblCountTitle.AutoEllipsis = true;
            this.lblCountTitle.ForeColor = System.Drawing.Color.Black;
            this.lblCountTitle.Name = "lblCountTitle";
            // 
            // lblCategory
            // 
            resources.ApplyResources(this.lblCategory, "lblCategory");
            this.lblCategory.AutoEllipsis = true;
            this.lblCategory.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblCategory.ForeColor = System.Drawing.Color.White;
            this.lblCategory.Name = "lblCategory";
            // 
            // MiddleItemFaceMatchingCategory
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(54, 84, 120);
            this.Controls.Add(this.tblMain);
            this.Name = "MiddleItemFaceMatchingCategory";
            this.Load += new System.EventHandler(this.MiddleItemFaceMatchingCategory_Load);
            this.tblMain.ResumeLayout(false);
            this.pnlChangeCameraGroup.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.Panel pnlChangeCameraGroup;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblMaximumCount;
        private System.Windows.Forms.ListView lvwCategoryList;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Label lblSlash;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Label lblCountTitle;
        private System.Windows.Forms.Label lblCategory;
        private System.Windows.Forms.ColumnHeader columnHeader3;
    }
}
