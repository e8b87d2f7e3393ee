namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    partial class MiddleItemFaceMatchingCategoryRegistForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemFaceMatchingCategoryRegistForm));
            this.splTop = new System.Windows.Forms.SplitContainer();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.btnSet = new System.Windows.Forms.Button();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblSelectColor = new System.Windows.Forms.Label();
            this.pnlSelectColor = new System.Windows.Forms.Panel();
            this.lblResultColor = new System.Windows.Forms.Label();
            this.btnSelectColor = new System.Windows.Forms.Button();
            this.lblUserName = new System.Windows.Forms.Label();
            this.pnlUserName = new System.Windows.Forms.Panel();
            this.txtCategoryName = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.splTop)).BeginInit();
            this.splTop.Panel1.SuspendLayout();
            this.splTop.Panel2.SuspendLayout();
            this.splTop.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.tblMain.SuspendLayout();
            this.pnlSelectColor.SuspendLayout();
            this.pnlUserName.SuspendLayout();
            this.SuspendLayout();
            // 
            // splTop
            // 
            resources.ApplyResources(this.splTop, "splTop");
            this.splTop.BackColor = System.Drawing.Color.FromArgb(35, 63, 96);
            this.splTop.Name = "splTop";
            // 
            // splTop.Panel1
            // 
            resources.ApplyResources(this.splTop.Panel1, "splTop.Panel1");
            this.splTop.Panel1.BackColor = System.Drawing.Color.FromArgb(35, 63, 96);
            this.splTop.Panel1.Controls.Add(this.lblTitle);
            // 
            // splTop.Panel2
            // 
            resources.ApplyResources(this.splTop.Panel2, "splTop.Panel2");
            this.splTop.Panel2.BackgroundImage = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.b_background;
            this.splTop.Panel2.Controls.Add(this.pnlMain);
            this.splTop.TabStop = false;
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.AutoEllipsis = true;
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Name = "lblTitle";
            // 
            // pnlMain
            // 
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.BackColor = System.Drawing.Color.FromArgb(54, 84, 120);
            this.pnlMain.Controls.Add(this.btnSet);
            this.pnlMain.Controls.Add(this.tblMain);
            this.pnlMain.Name = "pnlMain";
            // 
            // btnSet
            // 
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.BackColor = System.Drawing.SystemColors.Control;
            this.btnSet.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSet.Name = "btnSet";
            this.btnSet.UseVisualStyleBackColor = false;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.Controls.Add(this.lblSelectColor, 0, 1);
            this.tblMain.Controls.Add(this.pnlSelectColor, 0, 1);
            this.tblMain.Controls.Add(this.lblUserName, 0, 0);
            this.tblMain.Controls.Add(this.pnlUserName, 1, 0);
            this.tblMain.Name = "tblMain";
            // 
            // lblSelectColor
            // 
            resources.ApplyResources(this.lblSelectColor, "lblSelectColor");
            this.lblSelectColor.AutoEllipsis = true;
            this.lblSelectColor.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblSelectColor.ForeColor = System.Drawing.Color.White;
            this.lblSelectColor.Name = "lblSelectColor";
            // 
            // pnlSelectColor
            // 
            resources.ApplyResources(this.pnlSelectColor, "pnlSelectColor");
            this.pnlSelectColor.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlSelectColor.Controls.Add(this.lblResultColor);
            this.pnlSelectColor.Controls.Add(this.btnSelectColor);
            this.pnlSelectColor.Name = "pnlSelectColor";
            // 
            // lblResultColor
            // 
            resources.ApplyResources(this.lblResultColor, "lblResultColor");
            this.lblResultColor.Name = "lblResultColor";
            // 
            // btnSelectColor
            // 
            resources.ApplyResources(this.btnSelectColor, "btnSelectColor");
            this.btnSelectColor.Name = "btnSelectColor";
            this.btnSelectColor.UseVisualStyleBackColor = true;
            this.btnSelectColor.Click += new System.EventHandler(this.btnSelectColor_Click);
            // 
            // lblUserName
            // 
            resources.ApplyResources(this.lblUserName, "lblUserName");
            this.lblUserName.AutoEllipsis = true;
            this.lblUserName.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblUserName.ForeColor = System.Drawing.Color.White;
            this.lblUserName.Name = "lblUserName";
            // 
            // pnlUserName
            // 
            resources.ApplyResources(this.pnlUserName, "pnlUserName");
            this.pnlUserName.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlUserName.Controls.Add(this.txtCategoryName);
            this.pnlUserName.Name = "pnlUserName";
            // 
            // txtCategoryName
            // 
            resources.ApplyResources(this.txtCategoryName, "txtCategoryName");
            this.txtCategoryName.BackColor = System.Drawing.SystemColors.Window;
            this.txtCategoryName.Name = "txtCategoryName";
            // 
            // MiddleItemFaceMatchingCategoryRegistForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.splTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MiddleItemFaceMatchingCategoryRegistForm";
            this.ShowInTaskbar = false;
            this.splTop.Panel1.ResumeLayout(false);
            this.splTop.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splTop)).EndInit();
            this.splTop.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.tblMain.ResumeLayout(false);
            this.pnlSelectColor.ResumeLayout(false);
            this.pnlSelectColor.PerformLayout();
            this.pnlUserName.ResumeLayout(false);
            this.pnlUserName.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splTop;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.Panel pnlUserName;
        private System.Windows.Forms.TextBox txtCategoryName;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Label lblSelectColor;
        private System.Windows.Forms.Panel pnlSelectColor;
        private System.Windows.Forms.Button btnSelectColor;
        private System.Windows.Forms.Label lblResultColor;
    }
}
