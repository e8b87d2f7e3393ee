namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    partial class VersionInfoForm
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VersionInfoForm));
            this.lblModelName = new System.Windows.Forms.Label();
            this.lblProductNo = new System.Windows.Forms.Label();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.lblLicenceInfo = new System.Windows.Forms.Label();
            this.lvwLicenceList = new System.Windows.Forms.ListView();
            this.clmModel = new System.Windows.Forms.ColumnHeader();
            this.clmCategory = new System.Windows.Forms.ColumnHeader();
            this.clmState = new System.Windows.Forms.ColumnHeader();
            this.lblVersion = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblNote = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // lblModelName
            // 
            resources.ApplyResources(this.lblModelName, "lblModelName");
            this.lblModelName.ForeColor = System.Drawing.Color.White;
            this.lblModelName.Name = "lblModelName";
            // 
            // lblProductNo
            // 
            resources.ApplyResources(this.lblProductNo, "lblProductNo");
            this.lblProductNo.ForeColor = System.Drawing.Color.White;
            this.lblProductNo.Name = "lblProductNo";
            // 
            // lblCopyright
            // 
            resources.ApplyResources(this.lblCopyright, "lblCopyright");
            this.lblCopyright.ForeColor = System.Drawing.Color.White;
            this.lblCopyright.Name = "lblCopyright";
            // 
            // lblLicenceInfo
            // 
            resources.ApplyResources(this.lblLicenceInfo, "lblLicenceInfo");
            this.lblLicenceInfo.ForeColor = System.Drawing.Color.White;
            this.lblLicenceInfo.Name = "lblLicenceInfo";
            // 
            // lvwLicenceList
            // 
            resources.ApplyResources(this.lvwLicenceList, "lvwLicenceList");
            this.lvwLicenceList.BackColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.lvwLicenceList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmModel,
            this.clmCategory,
            this.clmState});
            this.lvwLicenceList.FullRowSelect = true;
            this.lvwLicenceList.Name = "lvwLicenceList";
            this.lvwLicenceList.UseCompatibleStateImageBehavior = false;
            this.lvwLicenceList.View = System.Windows.Forms.View.Details;
            // 
            // clmModel
            // 
            resources.ApplyResources(this.clmModel, "clmModel");
            // 
            // clmCategory
            // 
            resources.ApplyResources(this.clmCategory, "clmCategory");
            // 
            // clmState
            // 
            resources.ApplyResources(this.clmState, "clmState");
            // 
            // lblVersion
            // 
            resources.ApplyResources(this.lblVersion, "lblVersion");
            this.lblVersion.ForeColor = System.Drawing.Color.White;
            this.lblVersion.Name = "lblVersion";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // picIcon
            // 
            resources.ApplyResources(this.picIcon, "picIcon");
            this.picIcon.Name = "picIcon";
            this.picIcon.TabStop = false;
            // 
            // lblNote
            // 
            resources.ApplyResources(this.lblNote, "lblNote");
            this.lblNote.AutoEllipsis = true;
            this.lblNote.ForeColor = System.Drawing.Color.White;
            this.lblNote.Name = "lblNote";
            // 
            // VersionInfoForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(57, 57, 57);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lvwLicenceList);
            this.Controls.Add(this.lblLicenceInfo);
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.lblProductNo);
            this.Controls.Add(this.lblModelName);
            this.Controls.Add(this.picIcon);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VersionInfoForm";
            this.Load += new System.EventHandler(this.VersionInfoForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox picIcon;
        private System.Windows.Forms.Label lblModelName;
        private System.Windows.Forms.Label lblProductNo;
        private System.Windows.Forms.Label lblCopyright;
        private System.Windows.Forms.Label lblLicenceInfo;
        private System.Windows.Forms.ListView lvwLicenceList;
        private System.Windows.Forms.ColumnHeader clmModel;
        private System.Windows.Forms.ColumnHeader clmCategory;
        private System.Windows.Forms.ColumnHeader clmState;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblNote;
    }
}
