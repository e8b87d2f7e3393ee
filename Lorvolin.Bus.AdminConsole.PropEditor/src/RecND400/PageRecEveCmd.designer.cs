namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    partial class PageRecEveCmd
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelCmdAlarmTbl = new System.Windows.Forms.Panel();
            this.panelPageLink = new System.Windows.Forms.Panel();
            this.linkLabelPage2 = new System.Windows.Forms.LinkLabel();
            this.linkLabelPage1 = new System.Windows.Forms.LinkLabel();
            this.panelCmdAlarmLst = new System.Windows.Forms.Panel();
            this.comboOutputTrm = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.txtPreset = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.labelCmdNo = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.comboRecCam = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.labelPreset = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelOutputTrm = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelRecCam = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelCmd = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelCmdAlarmTbl = new System.Windows.Forms.Label();
            this.panelCmdAlarmTbl.SuspendLayout();
            this.panelPageLink.SuspendLayout();
            this.panelCmdAlarmLst.SuspendLayout();
            this.panelTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCmdAlarmTbl
            // 
            this.panelCmdAlarmTbl.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panelCmdAlarmTbl.Controls.Add(this.panelPageLink);
            this.panelCmdAlarmTbl.Controls.Add(this.panelCmdAlarmLst);
            this.panelCmdAlarmTbl.Controls.Add(this.panelTitle);
            this.panelCmdAlarmTbl.Controls.Add(this.labelCmdAlarmTbl);
            this.panelCmdAlarmTbl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panelCmdAlarmTbl.Location = new System.Drawing.Point(18, 20);
            this.panelCmdAlarmTbl.Name = "panelCmdAlarmTbl";
            this.panelCmdAlarmTbl.Size = new System.Drawing.Size(680, 541);
            this.panelCmdAlarmTbl.TabIndex = 2;
            // 
            // panelPageLink
            // 
            this.panelPageLink.Controls.Add(this.linkLabelPage2);
            this.panelPageLink.Controls.Add(this.linkLabelPage1);
            this.panelPageLink.Location = new System.Drawing.Point(225, 512);
            this.panelPageLink.Name = "panelPageLink";
            this.panelPageLink.Size = new System.Drawing.Size(224, 23);
            this.panelPageLink.TabIndex = 19;
            // 
            // linkLabelPage2
            // 
            this.linkLabelPage2.AutoSize = true;
            this.linkLabelPage2.DisabledLinkColor = System.Drawing.Color.Black;
            this.linkLabelPage2.Location = new System.Drawing.Point(135, 5);
            this.linkLabelPage2.Name = "linkLabelPage2";
            this.linkLabelPage2.Size = new System.Drawing.Size(50, 13);
            this.linkLabelPage2.TabIndex = 16;
            this.linkLabelPage2.TabStop = true;
            this.linkLabelPage2.Text = "33 - 64";
            // 
            // linkLabelPage1
            // 
            this.linkLabelPage1.AutoSize = true;
            this.linkLabelPage1.DisabledLinkColor = System.Drawing.Color.Black;
            this.linkLabelPage1.Location = new System.Drawing.Point(44, 5);
            this.linkLabelPage1.Name = "linkLabelPage1";
            this.linkLabelPage1.Size = new System.Drawing.Size(43, 13);
            this.linkLabelPage1.TabIndex = 0;
            this.linkLabelPage1.TabStop = true;
            this.linkLabelPage1.Text = "1 - 32";
            // 
            // panelCmdAlarmLst
            // 
            this.panelCmdAlarmLst.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panelCmdAlarmLst.Controls.Add(this.comboOutputTrm);
            this.panelCmdAlarmLst.Controls.Add(this.txtPreset);
            this.panelCmdAlarmLst.Controls.Add(this.labelCmdNo);
            this.panelCmdAlarmLst.Controls.Add(this.comboRecCam);
            this.panelCmdAlarmLst.Location = new System.Drawing.Point(8, 77);
            this.panelCmdAlarmLst.Name = "panelCmdAlarmLst";
            this.panelCmdAlarmLst.Size = new System.Drawing.Size(335, 26);
            this.panelCmdAlarmLst.TabIndex = 18;
            // 
            // comboOutputTrm
            // 
            this.comboOutputTrm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboOutputTrm.FormattingEnabled = true;
            this.comboOutputTrm.Location = new System.Drawing.Point(252, 3);
            this.comboOutputTrm.Name = "comboOutputTrm";
            this.comboOutputTrm.Size = new System.Drawing.Size(76, 21);
            this.comboOutputTrm.TabIndex = 3;
            // 
            // txtPreset
            // 
            this.txtPreset.EnableCopyPaste = true;
            this.txtPreset.LimitedMode = true;
            this.txtPreset.Location = new System.Drawing.Point(164, 3);
            this.txtPreset.Name = "txtPreset";
            this.txtPreset.Size = new System.Drawing.Size(76, 20);
            this.txtPreset.TabIndex = 2;
            this.txtPreset.ValidCharcters = "";
            // 
            // labelCmdNo
            // 
            this.labelCmdNo.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.labelCmdNo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelCmdNo.Location = new System.Drawing.Point(0, 0);
            this.labelCmdNo.Name = "labelCmdNo";
            this.labelCmdNo.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelCmdNo.Size = new System.Drawing.Size(50, 26);
            this.labelCmdNo.TabIndex = 9;
            this.labelCmdNo.Text = "1";
            this.labelCmdNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboRecCam
            // 
            this.comboRecCam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRecCam.FormattingEnabled = true;
            this.comboRecCam.Location = new System.Drawing.Point(56, 3);
            this.comboRecCam.Name = "comboRecCam";
            this.comboRecCam.Size = new System.Drawing.Size(96, 21);
            this.comboRecCam.TabIndex = 1;
            // 
            // panelTitle
            // 
            this.panelTitle.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panelTitle.Controls.Add(this.labelPreset);
            this.panelTitle.Controls.Add(this.labelOutputTrm);
            this.panelTitle.Controls.Add(this.labelRecCam);
            this.panelTitle.Controls.Add(this.labelCmd);
            this.panelTitle.Location = new System.Drawing.Point(8, 33);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(335, 44);
            this.panelTitle.TabIndex = 17;
            // 
            // labelPreset
            // 
            this.labelPreset.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.labelPreset.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelPreset.Location = new System.Drawing.Point(158, 0);
            this.labelPreset.Margin = new System.Windows.Forms.Padding(0);
            this.labelPreset.Name = "labelPreset";
            this.labelPreset.Size = new System.Drawing.Size(88, 44);
            this.labelPreset.TabIndex = 9;
            this.labelPreset.Text = "プリセット";
            this.labelPreset.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelOutputTrm
            // 
            this.labelOutputTrm.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.labelOutputTrm.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelOutputTrm.Location = new System.Drawing.Point(247, 0);
            this.labelOutputTrm.Name = "labelOutputTrm";
            this.labelOutputTrm.Size = new System.Drawing.Size(88, 44);
            this.labelOutputTrm.TabIndex = 16;
            this.labelOutputTrm.Text = "出力端子";
            this.labelOutputTrm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelRecCam
            // 
            this.labelRecCam.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.labelRecCam.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelRecCam.Location = new System.Drawing.Point(50, 0);
            this.labelRecCam.Name = "labelRecCam";
            this.labelRecCam.Size = new System.Drawing.Size(108, 44);
            this.labelRecCam.TabIndex = 9;
            this.labelRecCam.Text = "録画カメラ";
            this.labelRecCam.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelCmd
            // 
            this.labelCmd.AutoEllipsis = true;
            this.labelCmd.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.labelCmd.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelCmd.FixedDraw = false;
            this.labelCmd.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelCmd.Location = new System.Drawing.Point(0, 0);
            this.labelCmd.Name = "labelCmd";
            this.labelCmd.Size = new System.Drawing.Size(58, 44);
            this.labelCmd.TabIndex = 9;
            this.labelCmd.Text = "コマンド";
            this.labelCmd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelCmdAlarmTbl
            // 
            this.labelCmdAlarmTbl.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelCmdAlarmTbl.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelCmdAlarmTbl.ForeColor = System.Drawing.Color.White;
            this.labelCmdAlarmTbl.Location = new System.Drawing.Point(0, 0);
            this.labelCmdAlarmTbl.Name = "labelCmdAlarmTbl";
            this.labelCmdAlarmTbl.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelCmdAlarmTbl.Size = new System.Drawing.Size(680, 32);
            this.labelCmdAlarmTbl.TabIndex = 4;
            this.labelCmdAlarmTbl.Text = "コマンドアラーム設定";
            this.labelCmdAlarmTbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PageRecEveCmd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.BaseColor;
            this.Controls.Add(this.panelCmdAlarmTbl);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "PageRecEveCmd";
            this.Load += new System.EventHandler(this.PageRecEveCmd_Load);
            this.panelCmdAlarmTbl.ResumeLayout(false);
            this.panelPageLink.ResumeLayout(false);
            this.panelPageLink.PerformLayout();
            this.panelCmdAlarmLst.ResumeLayout(false);
            this.panelCmdAlarmLst.PerformLayout();
            this.panelTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panelCmdAlarmTbl;
        private System.Windows.Forms.Label labelCmdAlarmTbl;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelOutputTrm;
        private System.Windows.Forms.Panel panelCmdAlarmLst;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboOutputTrm;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtPreset;
        private AcForms.LabelExt labelCmdNo;
        private AcForms.ComboBoxExt comboRecCam;
        private System.Windows.Forms.Panel panelTitle;
        private AcForms.LabelExt labelPreset;
        private AcForms.LabelExt labelRecCam;
        private AcForms.LabelExt labelCmd;
        private System.Windows.Forms.Panel panelPageLink;
        private System.Windows.Forms.LinkLabel linkLabelPage2;
        private System.Windows.Forms.LinkLabel linkLabelPage1;
    }
}
