namespace Lorvolin.Bus.AdminConsole.AcForms
{
    partial class SaveDialogForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelPath = new System.Windows.Forms.Label();
            this.btnBrowseFolder = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelFolder = new System.Windows.Forms.Panel();
            this.labelFolder = new System.Windows.Forms.Label();
            this.labelAutoSetName = new System.Windows.Forms.Label();
            this.labelFile = new System.Windows.Forms.Label();
            this.panelFile = new System.Windows.Forms.Panel();
            this.txtFileName = new TextBoxExt();
            this.panelFolder.SuspendLayout();
            this.panelFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelPath
            // 
            this.labelPath.AutoEllipsis = true;
            this.labelPath.ForeColor = System.Drawing.Color.Black;
            this.labelPath.Location = new System.Drawing.Point(144, 8);
            this.labelPath.Name = "labelPath";
            this.labelPath.Size = new System.Drawing.Size(350, 20);
            this.labelPath.TabIndex = 2;
            this.labelPath.Text = "label3";
            // 
            // btnBrowseFolder
            // 
            this.btnBrowseFolder.BackColor = System.Drawing.SystemColors.Control;
            this.btnBrowseFolder.Location = new System.Drawing.Point(519, 5);
            this.btnBrowseFolder.Name = "btnBrowseFolder";
            this.btnBrowseFolder.Size = new System.Drawing.Size(75, 23);
            this.btnBrowseFolder.TabIndex = 3;
            this.btnBrowseFolder.Text = "参照";
            this.btnBrowseFolder.UseVisualStyleBackColor = true;
            this.btnBrowseFolder.Click += new System.EventHandler(this.BtnBrowseFolder_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.SystemColors.Control;
            this.btnOk.Location = new System.Drawing.Point(482, 127);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.Location = new System.Drawing.Point(563, 127);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // panelFolder
            // 
            this.panelFolder.BackColor = System.Drawing.SystemColors.Control;
            this.panelFolder.Controls.Add(this.labelFolder);
            this.panelFolder.Controls.Add(this.labelPath);
            this.panelFolder.Controls.Add(this.btnBrowseFolder);
            this.panelFolder.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelFolder.Location = new System.Drawing.Point(23, 20);
            this.panelFolder.Name = "panelFolder";
            this.panelFolder.Size = new System.Drawing.Size(615, 32);
            this.panelFolder.TabIndex = 9;
            // 
            // labelFolder
            // 
            this.labelFolder.BackColor = System.Drawing.SystemColors.Control;
            this.labelFolder.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelFolder.ForeColor = System.Drawing.Color.Black;
            this.labelFolder.Location = new System.Drawing.Point(0, 0);
            this.labelFolder.Name = "labelFolder";
            this.labelFolder.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelFolder.Size = new System.Drawing.Size(133, 32);
            this.labelFolder.TabIndex = 0;
            this.labelFolder.Text = "保存フォルダー名";
            this.labelFolder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAutoSetName
            // 
            this.labelAutoSetName.AutoEllipsis = true;
            this.labelAutoSetName.ForeColor = System.Drawing.Color.Black;
            this.labelAutoSetName.Location = new System.Drawing.Point(144, 33);
            this.labelAutoSetName.Name = "labelAutoSetName";
            this.labelAutoSetName.Size = new System.Drawing.Size(450, 17);
            this.labelAutoSetName.TabIndex = 4;
            this.labelAutoSetName.Text = "WJ-ND400_192.168.101.250_v1.0x_.bin";
            // 
            // labelFile
            // 
            this.labelFile.BackColor = System.Drawing.SystemColors.Control;
            this.labelFile.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelFile.ForeColor = System.Drawing.Color.Black;
            this.labelFile.Location = new System.Drawing.Point(0, 0);
            this.labelFile.Name = "labelFile";
            this.labelFile.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelFile.Size = new System.Drawing.Size(133, 58);
            this.labelFile.TabIndex = 0;
            this.labelFile.Text = "保存ファイル名";
            this.labelFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelFile
            // 
            this.panelFile.BackColor = System.Drawing.SystemColors.Control;
            this.panelFile.Controls.Add(this.labelFile);
            this.panelFile.Controls.Add(this.txtFileName);
            this.panelFile.Controls.Add(this.labelAutoSetName);
            this.panelFile.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelFile.Location = new System.Drawing.Point(23, 54);
            this.panelFile.Name = "panelFile";
            this.panelFile.Size = new System.Drawing.Size(615, 58);
            this.panelFile.TabIndex = 10;
            // 
            // txtFileName
            // 
            this.txtFileName.EnableCopyPaste = true;
            this.txtFileName.LimitedMode = true;
            this.txtFileName.Location = new System.Drawing.Point(144, 8);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(237, 20);
            this.txtFileName.TabIndex = 5;
            this.txtFileName.ValidCharcters = "";
            this.txtFileName.TextChanged += new System.EventHandler(this.TxtFileName_TextChanged);
            // 
            // SaveDialogForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(661, 171);
            this.Controls.Add(this.panelFile);
            this.Controls.Add(this.panelFolder);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Font = new System.Drawing.Font("Arial", 8F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveDialogForm";
            this.Load += new System.EventHandler(this.SaveDialogForm_Load);
            this.panelFolder.ResumeLayout(false);
            this.panelFile.ResumeLayout(false);
            this.panelFile.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelPath;
        private System.Windows.Forms.Button btnBrowseFolder;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panelFolder;
        private System.Windows.Forms.Label labelFolder;
        private System.Windows.Forms.Label labelAutoSetName;
        private System.Windows.Forms.Label labelFile;
        private System.Windows.Forms.Panel panelFile;
        private TextBoxExt txtFileName;
    }
}
