namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    partial class MiddleItemSystemPerformance
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 部品プロパティ
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.Label lblFrameRate;
        private System.Windows.Forms.Panel pnlFrameRate;
        private System.Windows.Forms.TextBox txtFrameRate;
        private System.Windows.Forms.Label lblComent1;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Button btnSet;

        // HD300更新周期
        private System.Windows.Forms.Label lblHD300FrameRate;
        private System.Windows.Forms.Panel pnlHD300FrameRate;
        private System.Windows.Forms.Label lblHD300Unit;
        private System.Windows.Forms.TextBox txtHD300FrameRate;
        #endregion

        #region Windows フォーム デザイナで生成されたコード
        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemSystemPerformance));
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblHD300FrameRate = new System.Windows.Forms.Label();
            this.pnlHD300FrameRate = new System.Windows.Forms.Panel();
            this.lblHD300Unit = new System.Windows.Forms.Label();
            this.txtHD300FrameRate = new System.Windows.Forms.TextBox();
            this.lblFrameRate = new System.Windows.Forms.Label();
            this.pnlFrameRate = new System.Windows.Forms.Panel();
            this.lblUnit = new System.Windows.Forms.Label();
            this.txtFrameRate = new System.Windows.Forms.TextBox();
            this.lblComent1 = new System.Windows.Forms.Label();
            this.btnSet = new System.Windows.Forms.Button();
            this.tblMain.SuspendLayout();
            this.pnlHD300FrameRate.SuspendLayout();
            this.pnlFrameRate.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.Controls.Add(this.lblHD300FrameRate, 0, 1);
            this.tblMain.Controls.Add(this.pnlHD300FrameRate, 1, 1);
            this.tblMain.Controls.Add(this.lblFrameRate, 0, 0);
            this.tblMain.Controls.Add(this.pnlFrameRate, 1, 0);
            this.tblMain.Name = "tblMain";
            // 
            // lblHD300FrameRate
            // 
            resources.ApplyResources(this.lblHD300FrameRate, "lblHD300FrameRate");
            this.lblHD300FrameRate.AutoEllipsis = true;
            this.lblHD300FrameRate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblHD300FrameRate.ForeColor = System.Drawing.Color.White;
            this.lblHD300FrameRate.Name = "lblHD300FrameRate";
            // 
            // pnlHD300FrameRate
            // 
            resources.ApplyResources(this.pnlHD300FrameRate, "pnlHD300FrameRate");
            this.pnlHD300FrameRate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlHD300FrameRate.Controls.Add(this.lblHD300Unit);
            this.pnlHD300FrameRate.Controls.Add(this.txtHD300FrameRate);
            this.pnlHD300FrameRate.Name = "pnlHD300FrameRate";
            // 
            // lblHD300Unit
            // 
            resources.ApplyResources(this.lblHD300Unit, "lblHD300Unit");
            this.lblHD300Unit.AutoEllipsis = true;
            this.lblHD300Unit.Name = "lblHD300Unit";
            // 
            // txtHD300FrameRate
            // 
            resources.ApplyResources(this.txtHD300FrameRate, "txtHD300FrameRate");
            this.txtHD300FrameRate.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtHD300FrameRate.Name = "txtHD300FrameRate";
            // 
            // lblFrameRate
            // 
            resources.ApplyResources(this.lblFrameRate, "lblFrameRate");
            this.lblFrameRate.AutoEllipsis = true;
            this.lblFrameRate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblFrameRate.ForeColor = System.Drawing.Color.White;
            this.lblFrameRate.Name = "lblFrameRate";
            // 
            // pnlFrameRate
            // 
            resources.ApplyResources(this.pnlFrameRate, "pnlFrameRate");
            this.pnlFrameRate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlFrameRate.Controls.Add(this.lblUnit);
            this.pnlFrameRate.Controls.Add(this.txtFrameRate);
            this.pnlFrameRate.Name = "pnlFrameRate";
            // 
            // lblUnit
            // 
            resources.ApplyResources(this.lblUnit, "lblUnit");
            this.lblUnit.AutoEllipsis = true;
            this.lblUnit.Name = "lblUnit";
            // 
            // txtFrameRate
            // 
            resources.ApplyResources(this.txtFrameRate, "txtFrameRate");
            this.txtFrameRate.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtFrameRate.Name = "txtFrameRate";
            // 
            // lblComent1
            // 
            resources.ApplyResources(this.lblComent1, "lblComent1");
            this.lblComent1.AutoEllipsis = true;
            this.lblComent1.ForeColor = System.Drawing.Color.White;
            this.lblComent1.Name = "lblComent1";
            // 
            // btnSet
            // 
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.BackColor = System.Drawing.SystemColors.Control;
            this.btnSet.Name = "btnSet";
            this.btnSet.UseVisualStyleBackColor = false;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // MiddleItemSystemPerformance
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.lblComent1);
            this.Controls.Add(this.tblMain);
            this.Name = "MiddleItemSystemPerformance";
            this.Load += new System.EventHandler(this.MiddleItemSystemPerformance_Load);
            this.tblMain.ResumeLayout(false);
            this.pnlHD300FrameRate.ResumeLayout(false);
            this.pnlHD300FrameRate.PerformLayout();
            this.pnlFrameRate.ResumeLayout(false);
            this.pnlFrameRate.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
