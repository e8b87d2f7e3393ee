using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    partial class DispMon2LiveSeqForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panelLiveSequence;
        private System.Windows.Forms.Panel panelStepList;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtPreset;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelStepNo;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboScreen;
        private System.Windows.Forms.Panel panelTitle;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelPreset;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelScreen;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelStep;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel panelPreset;
        private System.Windows.Forms.Panel panelScreen;
        private System.Windows.Forms.Panel panelDwellTime;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboDwellTime;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelDwellTime;

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelLiveSequence = new System.Windows.Forms.Panel();
            this.panelStepList = new System.Windows.Forms.Panel();
            this.panelPreset = new System.Windows.Forms.Panel();
            this.txtPreset = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.panelDwellTime = new System.Windows.Forms.Panel();
            this.comboDwellTime = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelScreen = new System.Windows.Forms.Panel();
            this.comboScreen = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelStepNo = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.labelPreset = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelDwellTime = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelScreen = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelStep = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.panelLiveSequence.SuspendLayout();
            this.panelStepList.SuspendLayout();
            this.panelPreset.SuspendLayout();
            this.panelDwellTime.SuspendLayout();
            this.panelScreen.SuspendLayout();
            this.panelTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelLiveSequence
            // 
            this.panelLiveSequence.BackColor = MainApp.SettingColor;
            this.panelLiveSequence.Controls.Add(this.panelStepList);
            this.panelLiveSequence.Controls.Add(this.panelTitle);
            this.panelLiveSequence.Location = new System.Drawing.Point(18, 20);
            this.panelLiveSequence.Name = "panelLiveSequence";
            this.panelLiveSequence.Size = new System.Drawing.Size(551, 517);
            this.panelLiveSequence.TabIndex = 0;
            // 
            // panelStepList
            // 
            this.panelStepList.BackColor = MainApp.SettingColor;
            this.panelStepList.Controls.Add(this.panelPreset);
            this.panelStepList.Controls.Add(this.panelDwellTime);
            this.panelStepList.Controls.Add(this.panelScreen);
            this.panelStepList.Controls.Add(this.labelStepNo);
            this.panelStepList.Location = new System.Drawing.Point(2, 36);
            this.panelStepList.Name = "panelStepList";
            this.panelStepList.Size = new System.Drawing.Size(547, 29);
            this.panelStepList.TabIndex = 1;
            // 
            // panelPreset
            // 
            this.panelPreset.BackColor = MainApp.SettingColor;
            this.panelPreset.Controls.Add(this.txtPreset);
            this.panelPreset.Location = new System.Drawing.Point(271, 1);
            this.panelPreset.Name = "panelPreset";
            this.panelPreset.Size = new System.Drawing.Size(138, 29);
            this.panelPreset.TabIndex = 2;
            // 
            // txtPreset
            // 
            this.txtPreset.EnableCopyPaste = true;
            this.txtPreset.LimitedMode = true;
            this.txtPreset.Location = new System.Drawing.Point(27, 4);
            this.txtPreset.Name = "txtPreset";
            this.txtPreset.Size = new System.Drawing.Size(76, 20);
            this.txtPreset.TabIndex = 0;
            this.txtPreset.ValidCharcters = "";
            // 
            // panelDwellTime
            // 
            this.panelDwellTime.BackColor = MainApp.SettingColor;
            this.panelDwellTime.Controls.Add(this.comboDwellTime);
            this.panelDwellTime.Location = new System.Drawing.Point(411, 1);
            this.panelDwellTime.Name = "panelDwellTime";
            this.panelDwellTime.Size = new System.Drawing.Size(138, 29);
            this.panelDwellTime.TabIndex = 3;
            // 
            // comboDwellTime
            // 
            this.comboDwellTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDwellTime.FormattingEnabled = true;
            this.comboDwellTime.Location = new System.Drawing.Point(30, 4);
            this.comboDwellTime.Name = "comboDwellTime";
            this.comboDwellTime.Size = new System.Drawing.Size(76, 21);
            this.comboDwellTime.TabIndex = 0;
            // 
            // panelScreen
            // 
            this.panelScreen.BackColor = MainApp.SettingColor;
            this.panelScreen.Controls.Add(this.comboScreen);
            this.panelScreen.Location = new System.Drawing.Point(131, 1);
            this.panelScreen.Name = "panelScreen";
            this.panelScreen.Size = new System.Drawing.Size(138, 29);
            this.panelScreen.TabIndex = 1;
            // 
            // comboScreen
            // 
            this.comboScreen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboScreen.FormattingEnabled = true;
            this.comboScreen.Location = new System.Drawing.Point(11, 4);
            this.comboScreen.Name = "comboScreen";
            this.comboScreen.Size = new System.Drawing.Size(117, 21);
            this.comboScreen.TabIndex = 0;
            // 
            // labelStepNo
            // 
            this.labelStepNo.BackColor = MainApp.TitleColor;
            this.labelStepNo.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelStepNo.ForeColor = System.Drawing.Color.White;
            this.labelStepNo.Location = new System.Drawing.Point(0, 0);
            this.labelStepNo.Name = "labelStepNo";
            this.labelStepNo.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelStepNo.Size = new System.Drawing.Size(129, 29);
            this.labelStepNo.TabIndex = 0;
            this.labelStepNo.Text = "1";
            this.labelStepNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelTitle
            // 
            this.panelTitle.BackColor = MainApp.SettingColor;
            this.panelTitle.Controls.Add(this.labelPreset);
            this.panelTitle.Controls.Add(this.labelDwellTime);
            this.panelTitle.Controls.Add(this.labelScreen);
            this.panelTitle.Controls.Add(this.labelStep);
            this.panelTitle.Location = new System.Drawing.Point(2, 1);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(546, 34);
            this.panelTitle.TabIndex = 0;
            // 
            // labelPreset
            // 
            this.labelPreset.BackColor = MainApp.TitleColor;
            this.labelPreset.ForeColor = System.Drawing.Color.White;
            this.labelPreset.Location = new System.Drawing.Point(271, 0);
            this.labelPreset.Margin = new System.Windows.Forms.Padding(0);
            this.labelPreset.Name = "labelPreset";
            this.labelPreset.Size = new System.Drawing.Size(138, 34);
            this.labelPreset.TabIndex = 2;
            this.labelPreset.Text = "プリセット";
            this.labelPreset.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelDwellTime
            // 
            this.labelDwellTime.BackColor = MainApp.TitleColor;
            this.labelDwellTime.ForeColor = System.Drawing.Color.White;
            this.labelDwellTime.Location = new System.Drawing.Point(411, 0);
            this.labelDwellTime.Name = "labelDwellTime";
            this.labelDwellTime.Size = new System.Drawing.Size(138, 34);
            this.labelDwellTime.TabIndex = 3;
            this.labelDwellTime.Text = "間隔";
            this.labelDwellTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelScreen
            // 
            this.labelScreen.BackColor = MainApp.TitleColor;
            this.labelScreen.ForeColor = System.Drawing.Color.White;
            this.labelScreen.Location = new System.Drawing.Point(132, 0);
            this.labelScreen.Name = "labelScreen";
            this.labelScreen.Size = new System.Drawing.Size(138, 34);
            this.labelScreen.TabIndex = 1;
            this.labelScreen.Text = "画面";
            this.labelScreen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelStep
            // 
            this.labelStep.AutoEllipsis = true;
            this.labelStep.BackColor = MainApp.TitleColor;
            this.labelStep.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelStep.ForeColor = System.Drawing.Color.White;
            this.labelStep.Location = new System.Drawing.Point(0, 0);
            this.labelStep.Name = "labelStep";
            this.labelStep.Size = new System.Drawing.Size(131, 34);
            this.labelStep.TabIndex = 0;
            this.labelStep.Text = "ステップ";
            this.labelStep.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(465, 552);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSave.Location = new System.Drawing.Point(370, 552);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 25);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "設定保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // DispMon2LiveSeqForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.BackColor = MainApp.BaseColor;
            this.ClientSize = new System.Drawing.Size(587, 589);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.panelLiveSequence);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "DispMon2LiveSeqForm";
            this.Load += new System.EventHandler(this.DispMon2LiveSeqForm_Load);
            this.panelLiveSequence.ResumeLayout(false);
            this.panelStepList.ResumeLayout(false);
            this.panelPreset.ResumeLayout(false);
            this.panelPreset.PerformLayout();
            this.panelDwellTime.ResumeLayout(false);
            this.panelScreen.ResumeLayout(false);
            this.panelTitle.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
