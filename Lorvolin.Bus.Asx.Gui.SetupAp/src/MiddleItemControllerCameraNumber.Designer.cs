namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    partial class MiddleItemControllerCameraNumber
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                _cuOperationNumberSetting.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemControllerCameraNumber));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAllClearCameraNumberList = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSaveCameraNumberList = new System.Windows.Forms.Button();
            this.btnAutoCameraNumber = new System.Windows.Forms.Button();
            this.lvwCameraList = new System.Windows.Forms.ListView();
            this.colCameraNo = new System.Windows.Forms.ColumnHeader();
            this.colRecorderName = new System.Windows.Forms.ColumnHeader();
            this.colCameraName = new System.Windows.Forms.ColumnHeader();
            this.btnSetCameraNumber = new System.Windows.Forms.Button();
            this.saveCameraDialog = new System.Windows.Forms.SaveFileDialog();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AccessibleDescription = null;
            this.tableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackgroundImage = null;
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnSetCameraNumber, 0, 2);
            this.tableLayoutPanel1.Font = null;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.AutoEllipsis = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.btnAllClearCameraNumberList);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.btnSaveCameraNumberList);
            this.panel1.Controls.Add(this.btnAutoCameraNumber);
            this.panel1.Controls.Add(this.lvwCameraList);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            // 
            // btnAllClearCameraNumberList
            // 
            this.btnAllClearCameraNumberList.AccessibleDescription = null;
            this.btnAllClearCameraNumberList.AccessibleName = null;
            resources.ApplyResources(this.btnAllClearCameraNumberList, "btnAllClearCameraNumberList");
            this.btnAllClearCameraNumberList.BackColor = System.Drawing.SystemColors.Control;
            this.btnAllClearCameraNumberList.BackgroundImage = null;
            this.btnAllClearCameraNumberList.Name = "btnAllClearCameraNumberList";
            this.btnAllClearCameraNumberList.UseVisualStyleBackColor = false;
            this.btnAllClearCameraNumberList.Click += new System.EventHandler(this.btnAllClearCameraNumberList_Click);
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // btnSaveCameraNumberList
            // 
            this.btnSaveCameraNumberList.AccessibleDescription = null;
            this.btnSaveCameraNumberList.AccessibleName = null;
            resources.ApplyResources(this.btnSaveCameraNumberList, "btnSaveCameraNumberList");
            this.btnSaveCameraNumberList.BackColor = System.Drawing.SystemColors.Control;
            this.btnSaveCameraNumberList.BackgroundImage = null;
            this.btnSaveCameraNumberList.Name = "btnSaveCameraNumberList";
            this.btnSaveCameraNumberList.UseVisualStyleBackColor = false;
            this.btnSaveCameraNumberList.Click += new System.EventHandler(this.btnSaveCameraNumberList_Click);
            // 
            // btnAutoCameraNumber
            // 
            this.btnAutoCameraNumber.AccessibleDescription = null;
            this.btnAutoCameraNumber.AccessibleName = null;
            resources.ApplyResources(this.btnAutoCameraNumber, "btnAutoCameraNumber");
            this.btnAutoCameraNumber.BackColor = System.Drawing.SystemColors.Control;
            this.btnAutoCameraNumber.BackgroundImage = null;
            this.btnAutoCameraNumber.Name = "btnAutoCameraNumber";
            this.btnAutoCameraNumber.UseVisualStyleBackColor = false;
            this.btnAutoCameraNumber.Click += new System.EventHandler(this.btnAutoCameraNumber_Click);
            // 
            // lvwCameraList
            // 
            this.lvwCameraList.AccessibleDescription = null;
            this.lvwCameraList.AccessibleName = null;
            resources.ApplyResources(this.lvwCameraList, "lvwCameraList");
            this.lvwCameraList.BackgroundImage = null;
            this.lvwCameraList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colCameraNo,
            this.colRecorderName,
            this.colCameraName});
            this.lvwCameraList.FullRowSelect = true;
            this.lvwCameraList.LabelEdit = true;
            this.lvwCameraList.MultiSelect = false;
            this.lvwCameraList.Name = "lvwCameraList";
            this.lvwCameraList.UseCompatibleStateImageBehavior = false;
            this.lvwCameraList.View = System.Windows.Forms.View.Details;
            this.lvwCameraList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvwCameraList_MouseDoubleClick);
            this.lvwCameraList.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lvwCameraList_AfterLabelEdit);
            this.lvwCameraList.Leave += new System.EventHandler(this.lvwCameraList_Leave);
            this.lvwCameraList.Enter += new System.EventHandler(this.lvwCameraList_Enter);
            this.lvwCameraList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwCameraList_ColumnClick);
            this.lvwCameraList.BeforeLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lvwCameraList_BeforeLabelEdit);
            // 
            // colCameraNo
            // 
            resources.ApplyResources(this.colCameraNo, "colCameraNo");
            // 
            // colRecorderName
            // 
            resources.ApplyResources(this.colRecorderName, "colRecorderName");
            // 
            // colCameraName
            // 
            resources.ApplyResources(this.colCameraName, "colCameraName");
            // 
            // btnSetCameraNumber
            // 
            this.btnSetCameraNumber.AccessibleDescription = null;
            this.btnSetCameraNumber.AccessibleName = null;
            resources.ApplyResources(this.btnSetCameraNumber, "btnSetCameraNumber");
            this.btnSetCameraNumber.BackColor = System.Drawing.SystemColors.Control;
            this.btnSetCameraNumber.BackgroundImage = null;
            this.btnSetCameraNumber.Name = "btnSetCameraNumber";
            this.btnSetCameraNumber.UseVisualStyleBackColor = false;
            this.btnSetCameraNumber.Click += new System.EventHandler(this.btnSetCameraNumber_Click);
            // 
            // saveCameraDialog
            // 
            resources.ApplyResources(this.saveCameraDialog, "saveCameraDialog");
            this.saveCameraDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.saveCameraDialog_FileOk);
            // 
            // MiddleItemControllerCameraNumber
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
            this.BackgroundImage = null;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "MiddleItemControllerCameraNumber";
            this.Load += new System.EventHandler(this.MiddleItemCuOperationCamera_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnSaveCameraNumberList;
        private System.Windows.Forms.Button btnAutoCameraNumber;
        private System.Windows.Forms.ListView lvwCameraList;
        private System.Windows.Forms.ColumnHeader colCameraNo;
        private System.Windows.Forms.ColumnHeader colRecorderName;
        private System.Windows.Forms.ColumnHeader colCameraName;
        private System.Windows.Forms.Button btnSetCameraNumber;
        private System.Windows.Forms.SaveFileDialog saveCameraDialog;
        private System.Windows.Forms.Button btnAllClearCameraNumberList;
    }
}
