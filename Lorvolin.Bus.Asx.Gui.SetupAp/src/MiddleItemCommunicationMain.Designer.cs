using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>@~jp 通信設定（詳細設定）</summary>
    partial class MiddleItemCommunicationMain
    {
        /// <summary> 
        /// 必要なデザイナ変数です。 
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// [設定]ボタン
        /// </summary>
        private Button btnSet;
        private TableLayoutPanel tblMain;
        private Panel pnlFtpMode;
        private RadioButton rdoFtpModePassive;
        private RadioButton rdoFtpModeSequence;
        private Label lblFtpMode;
        private Panel pnlHttpProxyPortNo;
        private TextBox txtHttpProxyPortNo;
        private Label lblHttpProxyAdrress;
        private Label lblHttpProxyPortNo;
        private Panel pnlHttpProxyAdrress;
        private TextBox txtHttpProxyAddress;
        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        ///デザイナ サポートに必要なメソッドです。 
        ///このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemCommunicationMain));
            this.btnSet = new System.Windows.Forms.Button();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblFtpMode = new System.Windows.Forms.Label();
            this.lblHttpProxyPortNo = new System.Windows.Forms.Label();
            this.lblHttpProxyAdrress = new System.Windows.Forms.Label();
            this.pnlFtpMode = new System.Windows.Forms.Panel();
            this.rdoFtpModePassive = new System.Windows.Forms.RadioButton();
            this.rdoFtpModeSequence = new System.Windows.Forms.RadioButton();
            this.pnlHttpProxyPortNo = new System.Windows.Forms.Panel();
            this.txtHttpProxyPortNo = new System.Windows.Forms.TextBox();
            this.pnlHttpProxyAdrress = new System.Windows.Forms.Panel();
            this.txtHttpProxyAddress = new System.Windows.Forms.TextBox();
            this.tblMain.SuspendLayout();
            this.pnlFtpMode.SuspendLayout();
            this.pnlHttpProxyPortNo.SuspendLayout();
            this.pnlHttpProxyAdrress.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSet
            // 
            this.btnSet.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSet.Name = "btnSet";
            this.btnSet.UseVisualStyleBackColor = false;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.Controls.Add(this.lblFtpMode, 0, 2);
            this.tblMain.Controls.Add(this.lblHttpProxyPortNo, 0, 1);
            this.tblMain.Controls.Add(this.lblHttpProxyAdrress, 0, 0);
            this.tblMain.Controls.Add(this.pnlFtpMode, 1, 2);
            this.tblMain.Controls.Add(this.pnlHttpProxyPortNo, 1, 1);
            this.tblMain.Controls.Add(this.pnlHttpProxyAdrress, 1, 0);
            this.tblMain.Name = "tblMain";
            // 
            // lblFtpMode
            // 
            this.lblFtpMode.AutoEllipsis = true;
            this.lblFtpMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblFtpMode, "lblFtpMode");
            this.lblFtpMode.ForeColor = System.Drawing.Color.White;
            this.lblFtpMode.Name = "lblFtpMode";
            // 
            // lblHttpProxyPortNo
            // 
            resources.ApplyResources(this.lblHttpProxyPortNo, "lblHttpProxyPortNo");
            this.lblHttpProxyPortNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblHttpProxyPortNo.ForeColor = System.Drawing.Color.White;
            this.lblHttpProxyPortNo.Name = "lblHttpProxyPortNo";
            // 
            // lblHttpProxyAdrress
            // 
            this.lblHttpProxyAdrress.AutoEllipsis = true;
            this.lblHttpProxyAdrress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblHttpProxyAdrress, "lblHttpProxyAdrress");
            this.lblHttpProxyAdrress.ForeColor = System.Drawing.Color.White;
            this.lblHttpProxyAdrress.Name = "lblHttpProxyAdrress";
            // 
            // pnlFtpMode
            // 
            this.pnlFtpMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlFtpMode.Controls.Add(this.rdoFtpModePassive);
            this.pnlFtpMode.Controls.Add(this.rdoFtpModeSequence);
            resources.ApplyResources(this.pnlFtpMode, "pnlFtpMode");
            this.pnlFtpMode.Name = "pnlFtpMode";
            // 
            // rdoFtpModePassive
            // 
            resources.ApplyResources(this.rdoFtpModePassive, "rdoFtpModePassive");
            this.rdoFtpModePassive.ForeColor = System.Drawing.Color.Black;
            this.rdoFtpModePassive.Name = "rdoFtpModePassive";
            this.rdoFtpModePassive.UseVisualStyleBackColor = true;
            // 
            // rdoFtpModeSequence
            // 
            resources.ApplyResources(this.rdoFtpModeSequence, "rdoFtpModeSequence");
            this.rdoFtpModeSequence.Checked = true;
            this.rdoFtpModeSequence.ForeColor = System.Drawing.Color.Black;
            this.rdoFtpModeSequence.Name = "rdoFtpModeSequence";
            this.rdoFtpModeSequence.TabStop = true;
            this.rdoFtpModeSequence.UseVisualStyleBackColor = true;
            // 
            // pnlHttpProxyPortNo
            // 
            this.pnlHttpProxyPortNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlHttpProxyPortNo.Controls.Add(this.txtHttpProxyPortNo);
            resources.ApplyResources(this.pnlHttpProxyPortNo, "pnlHttpProxyPortNo");
            this.pnlHttpProxyPortNo.Name = "pnlHttpProxyPortNo";
            // 
            // txtHttpProxyPortNo
            // 
            resources.ApplyResources(this.txtHttpProxyPortNo, "txtHttpProxyPortNo");
            this.txtHttpProxyPortNo.Name = "txtHttpProxyPortNo";
            // 
            // pnlHttpProxyAdrress
            // 
            this.pnlHttpProxyAdrress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlHttpProxyAdrress.Controls.Add(this.txtHttpProxyAddress);
            resources.ApplyResources(this.pnlHttpProxyAdrress, "pnlHttpProxyAdrress");
            this.pnlHttpProxyAdrress.Name = "pnlHttpProxyAdrress";
            // 
            // txtHttpProxyAddress
            // 
            resources.ApplyResources(this.txtHttpProxyAddress, "txtHttpProxyAddress");
            this.txtHttpProxyAddress.Name = "txtHttpProxyAddress";
            // 
            // MiddleItemCommunicationMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.tblMain);
            this.Name = "MiddleItemCommunicationMain";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.MiddleItemCommunicationMain_Load);
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.pnlFtpMode.ResumeLayout(false);
            this.pnlFtpMode.PerformLayout();
            this.pnlHttpProxyPortNo.ResumeLayout(false);
            this.pnlHttpProxyPortNo.PerformLayout();
            this.pnlHttpProxyAdrress.ResumeLayout(false);
            this.pnlHttpProxyAdrress.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
