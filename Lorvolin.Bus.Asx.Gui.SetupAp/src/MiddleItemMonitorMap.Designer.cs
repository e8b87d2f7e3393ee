namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    partial class MiddleItemMonitorMap
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemMonitorMap));
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblAddMap = new System.Windows.Forms.Label();
            this.pnlChangeMap = new System.Windows.Forms.Panel();
            this.lblMaximumCount = new System.Windows.Forms.Label();
            this.lblSlash = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.lblCountTitle = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lvwMapList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.tblMain.SuspendLayout();
            this.pnlChangeMap.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.BackgroundImage = null;
            this.tblMain.Controls.Add(this.lblAddMap, 0, 0);
            this.tblMain.Controls.Add(this.pnlChangeMap, 1, 0);
            this.tblMain.Font = null;
            this.tblMain.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tblMain.Name = "tblMain";
            // 
            // lblAddMap
            // 
            resources.ApplyResources(this.lblAddMap, "lblAddMap");
            this.lblAddMap.AutoEllipsis = true;
            this.lblAddMap.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblAddMap.ForeColor = System.Drawing.Color.White;
            this.lblAddMap.Name = "lblAddMap";
            // 
            // pnlChangeMap
            // 
            resources.ApplyResources(this.pnlChangeMap, "pnlChangeMap");
            this.pnlChangeMap.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlChangeMap.BackgroundImage = null;
            this.pnlChangeMap.Controls.Add(this.lblMaximumCount);
            this.pnlChangeMap.Controls.Add(this.lblSlash);
            this.pnlChangeMap.Controls.Add(this.lblCount);
            this.pnlChangeMap.Controls.Add(this.lblCountTitle);
            this.pnlChangeMap.Controls.Add(this.btnDelete);
            this.pnlChangeMap.Controls.Add(this.btnUpdate);
            this.pnlChangeMap.Controls.Add(this.btnAdd);
            this.pnlChangeMap.Controls.Add(this.lvwMapList);
            this.pnlChangeMap.Font = null;
            this.pnlChangeMap.Name = "pnlChangeMap";
            // 
            // lblMaximumCount
            // 
            resources.ApplyResources(this.lblMaximumCount, "lblMaximumCount");
            this.lblMaximumCount.AutoEllipsis = true;
            this.lblMaximumCount.ForeColor = System.Drawing.Color.Black;
            this.lblMaximumCount.Name = "lblMaximumCount";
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
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.BackColor = System.Drawing.SystemColors.Control;
            this.btnDelete.BackgroundImage = null;
            this.btnDelete.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnUpdate
            // 
            resources.ApplyResources(this.btnUpdate, "btnUpdate");
            this.btnUpdate.BackColor = System.Drawing.SystemColors.Control;
            this.btnUpdate.BackgroundImage = null;
            this.btnUpdate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.UseVisualStyleBackColor = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.BackColor = System.Drawing.SystemColors.Control;
            this.btnAdd.BackgroundImage = null;
            this.btnAdd.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lvwMapList
            // 
            resources.ApplyResources(this.lvwMapList, "lvwMapList");
            this.lvwMapList.BackgroundImage = null;
            this.lvwMapList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvwMapList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvwMapList.HideSelection = false;
            this.lvwMapList.Name = "lvwMapList";
            this.lvwMapList.ShowItemToolTips = true;
            this.lvwMapList.UseCompatibleStateImageBehavior = false;
            this.lvwMapList.View = System.Windows.Forms.View.Details;
            this.lvwMapList.SelectedIndexChanged += new System.EventHandler(this.lvwMapList_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // MiddleItemMonitorMap
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
            this.BackgroundImage = null;
            this.Controls.Add(this.tblMain);
            this.Name = "MiddleItemMonitorMap";
            this.Load += new System.EventHandler(this.MiddleItemMonitorMap_Load);
            this.tblMain.ResumeLayout(false);
            this.pnlChangeMap.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.Label lblAddMap;
        private System.Windows.Forms.Panel pnlChangeMap;
        private System.Windows.Forms.Label lblMaximumCount;
        private System.Windows.Forms.Label lblSlash;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Label lblCountTitle;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.ListView lvwMapList;
        private System.Windows.Forms.ColumnHeader columnHeader1;
    }
}
