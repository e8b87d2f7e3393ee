namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    partial class PageRecEveSite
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelSiteAlarm = new System.Windows.Forms.Panel();
            this.radioSiteAlarmOff = new System.Windows.Forms.RadioButton();
            this.radioSiteAlarmOn = new System.Windows.Forms.RadioButton();
            this.labelSiteAlarm = new System.Windows.Forms.Label();
            this.labelSiteAlarmTbl = new System.Windows.Forms.Label();
            this.panelPortNum = new System.Windows.Forms.Panel();
            this.txtPortNum = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.labelPortNum = new System.Windows.Forms.Label();
            this.panelSiteAlarmTbl = new System.Windows.Forms.Panel();
            this.panelPageLink = new System.Windows.Forms.Panel();
            this.linkLabelPage4 = new System.Windows.Forms.LinkLabel();
            this.linkLabelPage3 = new System.Windows.Forms.LinkLabel();
            this.linkLabelPage2 = new System.Windows.Forms.LinkLabel();
            this.linkLabelPage1 = new System.Windows.Forms.LinkLabel();
            this.panelSiteAlarmLst = new System.Windows.Forms.Panel();
            this.comboOutputTrm = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.txtPreset = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.labelCamNo = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.comboRecCam = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.labelOutputTrm = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelPreset = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelRecCam = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelCam = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.panelSiteAlarm.SuspendLayout();
            this.panelPortNum.SuspendLayout();
            this.panelSiteAlarmTbl.SuspendLayout();
            this.panelPageLink.SuspendLayout();
            this.panelSiteAlarmLst.SuspendLayout();
            this.panelTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelSiteAlarm
            // 
            this.panelSiteAlarm.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panelSiteAlarm.Controls.Add(this.radioSiteAlarmOff);
            this.panelSiteAlarm.Controls.Add(this.radioSiteAlarmOn);
            this.panelSiteAlarm.Controls.Add(this.labelSiteAlarm);
            this.panelSiteAlarm.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelSiteAlarm.Location = new System.Drawing.Point(18, 20);
            this.panelSiteAlarm.Name = "panelSiteAlarm";
            this.panelSiteAlarm.Size = new System.Drawing.Size(680, 32);
            this.panelSiteAlarm.TabIndex = 1;
            // 
            // radioSiteAlarmOff
            // 
            this.radioSiteAlarmOff.AutoSize = true;
            this.radioSiteAlarmOff.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radioSiteAlarmOff.Location = new System.Drawing.Point(491, 8);
            this.radioSiteAlarmOff.Name = "radioSiteAlarmOff";
            this.radioSiteAlarmOff.Size = new System.Drawing.Size(42, 17);
            this.radioSiteAlarmOff.TabIndex = 3;
            this.radioSiteAlarmOff.Text = "Off";
            this.radioSiteAlarmOff.UseVisualStyleBackColor = true;
            // 
            // radioSiteAlarmOn
            // 
            this.radioSiteAlarmOn.AutoSize = true;
            this.radioSiteAlarmOn.Checked = true;
            this.radioSiteAlarmOn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radioSiteAlarmOn.Location = new System.Drawing.Point(295, 8);
            this.radioSiteAlarmOn.Name = "radioSiteAlarmOn";
            this.radioSiteAlarmOn.Size = new System.Drawing.Size(41, 17);
            this.radioSiteAlarmOn.TabIndex = 2;
            this.radioSiteAlarmOn.TabStop = true;
            this.radioSiteAlarmOn.Text = "On";
            this.radioSiteAlarmOn.UseVisualStyleBackColor = true;
            // 
            // labelSiteAlarm
            // 
            this.labelSiteAlarm.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelSiteAlarm.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelSiteAlarm.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.labelSiteAlarm.ForeColor = System.Drawing.Color.White;
            this.labelSiteAlarm.Location = new System.Drawing.Point(0, 0);
            this.labelSiteAlarm.Name = "labelSiteAlarm";
            this.labelSiteAlarm.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelSiteAlarm.Size = new System.Drawing.Size(280, 32);
            this.labelSiteAlarm.TabIndex = 1;
            this.labelSiteAlarm.Text = "サイトアラーム有効";
            this.labelSiteAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSiteAlarmTbl
            // 
            this.labelSiteAlarmTbl.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelSiteAlarmTbl.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelSiteAlarmTbl.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.labelSiteAlarmTbl.ForeColor = System.Drawing.Color.White;
            this.labelSiteAlarmTbl.Location = new System.Drawing.Point(0, 0);
            this.labelSiteAlarmTbl.Name = "labelSiteAlarmTbl";
            this.labelSiteAlarmTbl.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelSiteAlarmTbl.Size = new System.Drawing.Size(680, 32);
            this.labelSiteAlarmTbl.TabIndex = 3;
            this.labelSiteAlarmTbl.Text = "サイトアラーム設定";
            this.labelSiteAlarmTbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelPortNum
            // 
            this.panelPortNum.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panelPortNum.Controls.Add(this.txtPortNum);
            this.panelPortNum.Controls.Add(this.labelPortNum);
            this.panelPortNum.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelPortNum.Location = new System.Drawing.Point(18, 54);
            this.panelPortNum.Name = "panelPortNum";
            this.panelPortNum.Size = new System.Drawing.Size(680, 32);
            this.panelPortNum.TabIndex = 2;
            // 
            // txtPortNum
            // 
            this.txtPortNum.EnableCopyPaste = true;
            this.txtPortNum.LimitedMode = true;
            this.txtPortNum.Location = new System.Drawing.Point(295, 6);
            this.txtPortNum.Name = "txtPortNum";
            this.txtPortNum.Size = new System.Drawing.Size(130, 20);
            this.txtPortNum.TabIndex = 3;
            this.txtPortNum.ValidCharcters = "";
            // 
            // labelPortNum
            // 
            this.labelPortNum.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelPortNum.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelPortNum.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.labelPortNum.ForeColor = System.Drawing.Color.White;
            this.labelPortNum.Location = new System.Drawing.Point(0, 0);
            this.labelPortNum.Name = "labelPortNum";
            this.labelPortNum.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelPortNum.Size = new System.Drawing.Size(280, 32);
            this.labelPortNum.TabIndex = 1;
            this.labelPortNum.Text = "ポート番号(カメラ→ND400)";
            this.labelPortNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelSiteAlarmTbl
            // 
            this.panelSiteAlarmTbl.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panelSiteAlarmTbl.Controls.Add(this.panelPageLink);
            this.panelSiteAlarmTbl.Controls.Add(this.panelSiteAlarmLst);
            this.panelSiteAlarmTbl.Controls.Add(this.panelTitle);
            this.panelSiteAlarmTbl.Controls.Add(this.labelSiteAlarmTbl);
            this.panelSiteAlarmTbl.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelSiteAlarmTbl.Location = new System.Drawing.Point(18, 88);
            this.panelSiteAlarmTbl.Name = "panelSiteAlarmTbl";
            this.panelSiteAlarmTbl.Size = new System.Drawing.Size(680, 463);
            this.panelSiteAlarmTbl.TabIndex = 3;
            // 
            // panelPageLink
            // 
            this.panelPageLink.Controls.Add(this.linkLabelPage4);
            this.panelPageLink.Controls.Add(this.linkLabelPage3);
            this.panelPageLink.Controls.Add(this.linkLabelPage2);
            this.panelPageLink.Controls.Add(this.linkLabelPage1);
            this.panelPageLink.Location = new System.Drawing.Point(225, 414);
            this.panelPageLink.Name = "panelPageLink";
            this.panelPageLink.Size = new System.Drawing.Size(224, 35);
            this.panelPageLink.TabIndex = 15;
            // 
            // linkLabelPage4
            // 
            this.linkLabelPage4.AutoSize = true;
            this.linkLabelPage4.DisabledLinkColor = System.Drawing.Color.Black;
            this.linkLabelPage4.Location = new System.Drawing.Point(167, 11);
            this.linkLabelPage4.Name = "linkLabelPage4";
            this.linkLabelPage4.Size = new System.Drawing.Size(50, 13);
            this.linkLabelPage4.TabIndex = 3;
            this.linkLabelPage4.TabStop = true;
            this.linkLabelPage4.Text = "49 - 64";
            // 
            // linkLabelPage3
            // 
            this.linkLabelPage3.AutoSize = true;
            this.linkLabelPage3.DisabledLinkColor = System.Drawing.Color.Black;
            this.linkLabelPage3.Location = new System.Drawing.Point(109, 11);
            this.linkLabelPage3.Name = "linkLabelPage3";
            this.linkLabelPage3.Size = new System.Drawing.Size(50, 13);
            this.linkLabelPage3.TabIndex = 2;
            this.linkLabelPage3.TabStop = true;
            this.linkLabelPage3.Text = "33 - 48";
            // 
            // linkLabelPage2
            // 
            this.linkLabelPage2.AutoSize = true;
            this.linkLabelPage2.DisabledLinkColor = System.Drawing.Color.Black;
            this.linkLabelPage2.Location = new System.Drawing.Point(51, 11);
            this.linkLabelPage2.Name = "linkLabelPage2";
            this.linkLabelPage2.Size = new System.Drawing.Size(50, 13);
            this.linkLabelPage2.TabIndex = 1;
            this.linkLabelPage2.TabStop = true;
            this.linkLabelPage2.Text = "17 - 32";
            // 
            // linkLabelPage1
            // 
            this.linkLabelPage1.AutoSize = true;
            this.linkLabelPage1.DisabledLinkColor = System.Drawing.Color.Black;
            this.linkLabelPage1.Location = new System.Drawing.Point(0, 11);
            this.linkLabelPage1.Name = "linkLabelPage1";
            this.linkLabelPage1.Size = new System.Drawing.Size(43, 13);
            this.linkLabelPage1.TabIndex = 0;
            this.linkLabelPage1.TabStop = true;
            this.linkLabelPage1.Text = "1 - 16";
            // 
            // panelSiteAlarmLst
            // 
            this.panelSiteAlarmLst.Controls.Add(this.comboOutputTrm);
            this.panelSiteAlarmLst.Controls.Add(this.txtPreset);
            this.panelSiteAlarmLst.Controls.Add(this.labelCamNo);
            this.panelSiteAlarmLst.Controls.Add(this.comboRecCam);
            this.panelSiteAlarmLst.Location = new System.Drawing.Point(10, 82);
            this.panelSiteAlarmLst.Name = "panelSiteAlarmLst";
            this.panelSiteAlarmLst.Size = new System.Drawing.Size(335, 32);
            this.panelSiteAlarmLst.TabIndex = 0;
            // 
            // comboOutputTrm
            // 
            this.comboOutputTrm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboOutputTrm.FormattingEnabled = true;
            this.comboOutputTrm.Location = new System.Drawing.Point(252, 6);
            this.comboOutputTrm.Name = "comboOutputTrm";
            this.comboOutputTrm.Size = new System.Drawing.Size(76, 21);
            this.comboOutputTrm.TabIndex = 3;
            // 
            // txtPreset
            // 
            this.txtPreset.EnableCopyPaste = true;
            this.txtPreset.LimitedMode = true;
            this.txtPreset.Location = new System.Drawing.Point(164, 6);
            this.txtPreset.Name = "txtPreset";
            this.txtPreset.Size = new System.Drawing.Size(76, 20);
            this.txtPreset.TabIndex = 2;
            this.txtPreset.ValidCharcters = "";
            // 
            // labelCamNo
            // 
            this.labelCamNo.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.labelCamNo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelCamNo.Location = new System.Drawing.Point(0, 0);
            this.labelCamNo.Name = "labelCamNo";
            this.labelCamNo.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelCamNo.Size = new System.Drawing.Size(50, 32);
            this.labelCamNo.TabIndex = 9;
            this.labelCamNo.Text = "1";
            this.labelCamNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboRecCam
            // 
            this.comboRecCam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRecCam.FormattingEnabled = true;
            this.comboRecCam.Location = new System.Drawing.Point(56, 6);
            this.comboRecCam.Name = "comboRecCam";
            this.comboRecCam.Size = new System.Drawing.Size(96, 21);
            this.comboRecCam.TabIndex = 1;
            // 
            // panelTitle
            // 
            this.panelTitle.Controls.Add(this.labelOutputTrm);
            this.panelTitle.Controls.Add(this.labelPreset);
            this.panelTitle.Controls.Add(this.labelRecCam);
            this.panelTitle.Controls.Add(this.labelCam);
            this.panelTitle.Location = new System.Drawing.Point(10, 38);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(335, 44);
            this.panelTitle.TabIndex = 13;
            // 
            // labelOutputTrm
            // 
            this.labelOutputTrm.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.labelOutputTrm.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelOutputTrm.Location = new System.Drawing.Point(247, 0);
            this.labelOutputTrm.Name = "labelOutputTrm";
            this.labelOutputTrm.Size = new System.Drawing.Size(88, 44);
            this.labelOutputTrm.TabIndex = 9;
            this.labelOutputTrm.Text = "出力端子";
            this.labelOutputTrm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            // labelCam
            // 
            this.labelCam.AutoEllipsis = true;
            this.labelCam.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.labelCam.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelCam.FixedDraw = false;
            this.labelCam.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelCam.Location = new System.Drawing.Point(0, 0);
            this.labelCam.Name = "labelCam";
            this.labelCam.Size = new System.Drawing.Size(50, 44);
            this.labelCam.TabIndex = 9;
            this.labelCam.Text = "カメラ";
            this.labelCam.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PageRecEveSite
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.BaseColor;
            this.Controls.Add(this.panelSiteAlarmTbl);
            this.Controls.Add(this.panelPortNum);
            this.Controls.Add(this.panelSiteAlarm);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.ForeColor = System.Drawing.Color.White;
            this.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.Name = "PageRecEveSite";
            this.Load += new System.EventHandler(this.PageRecEveSite_Load);
            this.panelSiteAlarm.ResumeLayout(false);
            this.panelSiteAlarm.PerformLayout();
            this.panelPortNum.ResumeLayout(false);
            this.panelPortNum.PerformLayout();
            this.panelSiteAlarmTbl.ResumeLayout(false);
            this.panelPageLink.ResumeLayout(false);
            this.panelPageLink.PerformLayout();
            this.panelSiteAlarmLst.ResumeLayout(false);
            this.panelSiteAlarmLst.PerformLayout();
            this.panelTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelSiteAlarm;
        private System.Windows.Forms.Label labelSiteAlarm;
        private System.Windows.Forms.Label labelSiteAlarmTbl;
        private System.Windows.Forms.RadioButton radioSiteAlarmOff;
        private System.Windows.Forms.RadioButton radioSiteAlarmOn;
        private System.Windows.Forms.Panel panelPortNum;
        private System.Windows.Forms.Label labelPortNum;
        private System.Windows.Forms.Panel panelSiteAlarmTbl;
        private AcForms.TextBoxExt txtPortNum;
        private System.Windows.Forms.Panel panelTitle;
        private AcForms.LabelExt labelOutputTrm;
        private AcForms.LabelExt labelPreset;
        private AcForms.LabelExt labelRecCam;
        private AcForms.LabelExt labelCam;
        private AcForms.TextBoxExt txtPreset;
        private AcForms.ComboBoxExt comboOutputTrm;
        private AcForms.ComboBoxExt comboRecCam;
        private System.Windows.Forms.Panel panelSiteAlarmLst;
        private AcForms.LabelExt labelCamNo;
        private System.Windows.Forms.Panel panelPageLink;
        private System.Windows.Forms.LinkLabel linkLabelPage1;
        private System.Windows.Forms.LinkLabel linkLabelPage2;
        private System.Windows.Forms.LinkLabel linkLabelPage4;
        private System.Windows.Forms.LinkLabel linkLabelPage3;
    }
}
