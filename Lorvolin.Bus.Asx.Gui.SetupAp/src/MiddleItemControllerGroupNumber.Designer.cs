namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    partial class MiddleItemControllerGroupNumber
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                _cuOperationNumberSetting.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemControllerGroupNumber));
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblGroupNoList = new System.Windows.Forms.Label();
            this.pnlGroupList = new System.Windows.Forms.Panel();
            this.btnAllClearGroupNumberList = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSaveGroupNumberList = new System.Windows.Forms.Button();
            this.btnAutoGroupNumber = new System.Windows.Forms.Button();
            this.lvwGroupList = new System.Windows.Forms.ListView();
            this.coｌGroupNo = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colGroupName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.btnSetGroupNumberSet = new System.Windows.Forms.Button();
            this.saveGroupDialog = new System.Windows.Forms.SaveFileDialog();
            this.tblMain.SuspendLayout();
            this.pnlGroupList.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            this.tblMain.AccessibleDescription = null;
            this.tblMain.AccessibleName = null;
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.BackgroundImage = null;
            this.tblMain.Controls.Add(this.lblGroupNoList, 0, 0);
            this.tblMain.Controls.Add(this.pnlGroupList, 0, 1);
            this.tblMain.Controls.Add(this.btnSetGroupNumberSet, 0, 2);
            this.tblMain.Font = null;
            this.tblMain.Name = "tblMain";
            // 
            // lblGroupNoList
            // 
            this.lblGroupNoList.AccessibleDescription = null;
            this.lblGroupNoList.AccessibleName = null;
            resources.ApplyResources(this.lblGroupNoList, "lblGroupNoList");
            this.lblGroupNoList.AutoEllipsis = true;
            this.lblGroupNoList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblGroupNoList.ForeColor = System.Drawing.Color.White;
            this.lblGroupNoList.Name = "lblGroupNoList";
            // 
            // pnlGroupList
            // 
            this.pnlGroupList.AccessibleDescription = null;
            this.pnlGroupList.AccessibleName = null;
            resources.ApplyResources(this.pnlGroupList, "pnlGroupList");
            this.pnlGroupList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlGroupList.BackgroundImage = null;
            this.pnlGroupList.Controls.Add(this.btnAllClearGroupNumberList);
            this.pnlGroupList.Controls.Add(this.label1);
            this.pnlGroupList.Controls.Add(this.btnSaveGroupNumberList);
            this.pnlGroupList.Controls.Add(this.btnAutoGroupNumber);
            this.pnlGroupList.Controls.Add(this.lvwGroupList);
            this.pnlGroupList.Font = null;
            this.pnlGroupList.Name = "pnlGroupList";
            // 
            // btnAllClearGroupNumberList
            // 
            this.btnAllClearGroupNumberList.AccessibleDescription = null;
            this.btnAllClearGroupNumberList.AccessibleName = null;
            resources.ApplyResources(this.btnAllClearGroupNumberList, "btnAllClearGroupNumberList");
            this.btnAllClearGroupNumberList.BackColor = System.Drawing.SystemColors.Control;
            this.btnAllClearGroupNumberList.BackgroundImage = null;
            this.btnAllClearGroupNumberList.Name = "btnAllClearGroupNumberList";
            this.btnAllClearGroupNumberList.UseVisualStyleBackColor = false;
            this.btnAllClearGroupNumberList.Click += new System.EventHandler(this.btnAllClearNumberList_Click);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnSaveGroupNumberList
            // 
            this.btnSaveGroupNumberList.AccessibleDescription = null;
            this.btnSaveGroupNumberList.AccessibleName = null;
            resources.ApplyResources(this.btnSaveGroupNumberList, "btnSaveGroupNumberList");
            this.btnSaveGroupNumberList.BackColor = System.Drawing.SystemColors.Control;
            this.btnSaveGroupNumberList.BackgroundImage = null;
            this.btnSaveGroupNumberList.Name = "btnSaveGroupNumberList";
            this.btnSaveGroupNumberList.UseVisualStyleBackColor = false;
            this.btnSaveGroupNumberList.Click += new System.EventHandler(this.btnSaveGroupNumberList_Click);
            // 
            // btnAutoGroupNumber
            // 
            this.btnAutoGroupNumber.AccessibleDescription = null;
            this.btnAutoGroupNumber.AccessibleName = null;
            resources.ApplyResources(this.btnAutoGroupNumber, "btnAutoGroupNumber");
            this.btnAutoGroupNumber.BackColor = System.Drawing.SystemColors.Control;
            this.btnAutoGroupNumber.BackgroundImage = null;
            this.btnAutoGroupNumber.Name = "btnAutoGroupNumber";
            this.btnAutoGroupNumber.UseVisualStyleBackColor = false;
            this.btnAutoGroupNumber.Click += new System.EventHandler(this.btnAutoGroupNumber_Click);
            // 
            // lvwGroupList
            // 
            this.lvwGroupList.AccessibleDescription = null;
            this.lvwGroupList.AccessibleName = null;
            resources.ApplyResources(this.lvwGroupList, "lvwGroupList");
            this.lvwGroupList.BackgroundImage = null;
            this.lvwGroupList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.coｌGroupNo,
            this.colGroupName});
            this.lvwGroupList.FullRowSelect = true;
            this.lvwGroupList.LabelEdit = true;
            this.lvwGroupList.MultiSelect = false;
            this.lvwGroupList.Name = "lvwGroupList";
            this.lvwGroupList.UseCompatibleStateImageBehavior = false;
            this.lvwGroupList.View = System.Windows.Forms.View.Details;
            this.lvwGroupList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvwGroupList_MouseDoubleClick);
            this.lvwGroupList.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lvwGroupList_AfterLabelEdit);
            this.lvwGroupList.Leave += new System.EventHandler(this.lvwGroupList_Leave);
            this.lvwGroupList.Enter += new System.EventHandler(this.lvwGroupList_Enter);
            this.lvwGroupList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwGroupList_ColumnClick);
            this.lvwGroupList.BeforeLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lvwGroupList_BeforeLabelEdit);
            // 
            // coｌGroupNo
            // 
            resources.ApplyResources(this.coｌGroupNo, "coｌGroupNo");
            // 
            // colGroupName
            // 
            resources.ApplyResources(this.colGroupName, "colGroupName");
            // 
            // btnSetGroupNumberSet
            // 
            this.btnSetGroupNumberSet.AccessibleDescription = null;
            this.btnSetGroupNumberSet.AccessibleName = null;
            resources.ApplyResources(this.btnSetGroupNumberSet, "btnSetGroupNumberSet");
            this.btnSetGroupNumberSet.BackColor = System.Drawing.SystemColors.Control;
            this.btnSetGroupNumberSet.BackgroundImage = null;
            this.btnSetGroupNumberSet.Name = "btnSetGroupNumberSet";
            this.btnSetGroupNumberSet.UseVisualStyleBackColor = false;
            this.btnSetGroupNumberSet.Click += new System.EventHandler(this.btnSetGroupNumberSet_Click);
            // 
            // saveGroupDialog
            // 
            resources.ApplyResources(this.saveGroupDialog, "saveGroupDialog");
            this.saveGroupDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.saveGroupDialog_FileOk);
            // 
            // MiddleItemControllerGroupNumber
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
            this.BackgroundImage = null;
            this.Controls.Add(this.tblMain);
            this.Name = "MiddleItemControllerGroupNumber";
            this.Load += new System.EventHandler(this.MiddleItemCuOperationGroup_Load);
            this.tblMain.ResumeLayout(false);
            this.pnlGroupList.ResumeLayout(false);
            this.pnlGroupList.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.Label lblGroupNoList;
        private System.Windows.Forms.Panel pnlGroupList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSaveGroupNumberList;
        private System.Windows.Forms.Button btnAutoGroupNumber;
        private System.Windows.Forms.ListView lvwGroupList;
        private System.Windows.Forms.ColumnHeader coｌGroupNo;
        private System.Windows.Forms.ColumnHeader colGroupName;
        private System.Windows.Forms.Button btnSetGroupNumberSet;
        private System.Windows.Forms.SaveFileDialog saveGroupDialog;
        private System.Windows.Forms.Button btnAllClearGroupNumberList;
    }
}
