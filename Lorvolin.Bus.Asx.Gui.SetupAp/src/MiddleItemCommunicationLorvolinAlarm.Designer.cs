using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>@~jp 通信設定（Lorvolin）</summary>
    partial class MiddleItemCommunicationLorvolinAlarm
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
        private Panel pnlReceivePortNo;
        private TextBox txtReceivePortNo;
        private Label lblReceive;
        private Label lblReceivePortNo;
        private Panel pnlReceive;
        private RadioButton rdoReceiveOff;
        private RadioButton rdoReceiveOn;
        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        ///デザイナ サポートに必要なメソッドです。 
        ///このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemCommunicationLorvolinAlarm));
            this.btnSet = new System.Windows.Forms.Button();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblReceivePortNo = new System.Windows.Forms.Label();
            this.lblReceive = new System.Windows.Forms.Label();
            this.pnlReceivePortNo = new System.Windows.Forms.Panel();
            this.txtReceivePortNo = new System.Windows.Forms.TextBox();
            this.pnlReceive = new System.Windows.Forms.Panel();
            this.rdoReceiveOff = new System.Windows.Forms.RadioButton();
            this.rdoReceiveOn = new System.Windows.Forms.RadioButton();
            this.tblMain.SuspendLayout();
            this.pnlReceivePortNo.SuspendLayout();
            this.pnlReceive.SuspendLayout();
            this.SuspendLayout();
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
            this.tblMain.Controls.Add(this.lblReceivePortNo, 0, 1);
            this.tblMain.Controls.Add(this.lblReceive, 0, 0);
            this.tblMain.Controls.Add(this.pnlReceivePortNo, 1, 1);
            this.tblMain.Controls.Add(this.pnlReceive, 1, 0);
            this.tblMain.Name = "tblMain";
            // 
            // lblReceivePortNo
            // 
            resources.ApplyResources(this.lblReceivePortNo, "lblReceivePortNo");
            this.lblReceivePortNo.AutoEllipsis = true;
            this.lblReceivePortNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblReceivePortNo.ForeColor = System.Drawing.Color.White;
            this.lblReceivePortNo.Name = "lblReceivePortNo";
            // 
            // lblReceive
            // 
            resources.ApplyResources(this.lblReceive, "lblReceive");
            this.lblReceive.AutoEllipsis = true;
            this.lblReceive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblReceive.ForeColor = System.Drawing.Color.White;
            this.lblReceive.Name = "lblReceive";
            // 
            // pnlReceivePortNo
            // 
            resources.ApplyResources(this.pnlReceivePortNo, "pnlReceivePortNo");
            this.pnlReceivePortNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlReceivePortNo.Controls.Add(this.txtReceivePortNo);
            this.pnlReceivePortNo.Name = "pnlReceivePortNo";
            // 
            // txtReceivePortNo
            // 
            resources.ApplyResources(this.txtReceivePortNo, "txtReceivePortNo");
            this.txtReceivePortNo.Name = "txtReceivePortNo";
            // 
            // pnlReceive
            // 
            resources.ApplyResources(this.pnlReceive, "pnlReceive");
            this.pnlReceive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlReceive.Controls.Add(this.rdoReceiveOff);
            this.pnlReceive.Controls.Add(this.rdoReceiveOn);
            this.pnlReceive.Name = "pnlReceive";
            // 
            // rdoReceiveOff
            // 
            resources.ApplyResources(this.rdoReceiveOff, "rdoReceiveOff");
            this.rdoReceiveOff.ForeColor = System.Drawing.Color.Black;
            this.rdoReceiveOff.Name = "rdoReceiveOff";
            this.rdoReceiveOff.UseVisualStyleBackColor = true;
            // 
            // rdoReceiveOn
            // 
            resources.ApplyResources(this.rdoReceiveOn, "rdoReceiveOn");
            this.rdoReceiveOn.Checked = true;
            this.rdoReceiveOn.ForeColor = System.Drawing.Color.Black;
            this.rdoReceiveOn.Name = "rdoReceiveOn";
            this.rdoReceiveOn.TabStop = true;
            this.rdoReceiveOn.UseVisualStyleBackColor = true;
            this.rdoReceiveOn.CheckedChanged += new System.EventHandler(this.rdoReceiveOn_CheckedChanged);
            // 
            // MiddleItemCommunicationLorvolinAlarm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.tblMain);
            this.Name = "MiddleItemCommunicationLorvolinAlarm";
            this.Load += new System.EventHandler(this.MiddleItemCommunicationLorvolinAlarm_Load);
            this.tblMain.ResumeLayout(false);
            this.pnlReceivePortNo.ResumeLayout(false);
            this.pnlReceivePortNo.PerformLayout();
            this.pnlReceive.ResumeLayout(false);
            this.pnlReceive.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
