using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    partial class PageRecBasEmeRecording
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true、破棄しない場合は false。</param>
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
            this.panelRecTime = new System.Windows.Forms.Panel();
            this.labelRecordingDuration = new System.Windows.Forms.Label();
            this.comboRecTime = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelResolution = new System.Windows.Forms.Label();
            this.comboResolution = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelRecRate = new System.Windows.Forms.Panel();
            this.btnEdit = new System.Windows.Forms.Button();
            this.lstVwSetRecRate = new System.Windows.Forms.ListView();
            this.panelRecTime.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelRecRate.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelRecTime
            // 
            this.panelRecTime.BackColor = MainApp.SettingColor;
            this.panelRecTime.Controls.Add(this.labelRecordingDuration);
            this.panelRecTime.Controls.Add(this.comboRecTime);
            this.panelRecTime.Location = new System.Drawing.Point(18, 54);
            this.panelRecTime.Name = "panelRecTime";
            this.panelRecTime.Size = new System.Drawing.Size(675, 32);
            this.panelRecTime.TabIndex = 1;
            // 
            // labelRecordingDuration
            // 
            this.labelRecordingDuration.BackColor = MainApp.TitleColor;
            this.labelRecordingDuration.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelRecordingDuration.ForeColor = System.Drawing.Color.White;
            this.labelRecordingDuration.Location = new System.Drawing.Point(0, 0);
            this.labelRecordingDuration.Name = "labelRecordingDuration";
            this.labelRecordingDuration.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelRecordingDuration.Size = new System.Drawing.Size(280, 32);
            this.labelRecordingDuration.TabIndex = 0;
            this.labelRecordingDuration.Text = "録画時間";
            this.labelRecordingDuration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboRecTime
            // 
            this.comboRecTime.DropDownHeight = 195;
            this.comboRecTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRecTime.FormattingEnabled = true;
            this.comboRecTime.IntegralHeight = false;
            this.comboRecTime.Location = new System.Drawing.Point(295, 6);
            this.comboRecTime.Name = "comboRecTime";
            this.comboRecTime.Size = new System.Drawing.Size(130, 21);
            this.comboRecTime.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.BackColor = MainApp.SettingColor;
            this.panel1.Controls.Add(this.labelResolution);
            this.panel1.Controls.Add(this.comboResolution);
            this.panel1.Location = new System.Drawing.Point(18, 20);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(675, 32);
            this.panel1.TabIndex = 0;
            // 
            // labelResolution
            // 
            this.labelResolution.BackColor = MainApp.TitleColor;
            this.labelResolution.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelResolution.ForeColor = System.Drawing.Color.White;
            this.labelResolution.Location = new System.Drawing.Point(0, 0);
            this.labelResolution.Name = "labelResolution";
            this.labelResolution.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelResolution.Size = new System.Drawing.Size(280, 32);
            this.labelResolution.TabIndex = 0;
            this.labelResolution.Text = "解像度";
            this.labelResolution.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboResolution
            // 
            this.comboResolution.DropDownHeight = 195;
            this.comboResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboResolution.FormattingEnabled = true;
            this.comboResolution.IntegralHeight = false;
            this.comboResolution.Location = new System.Drawing.Point(295, 6);
            this.comboResolution.Name = "comboResolution";
            this.comboResolution.Size = new System.Drawing.Size(130, 21);
            this.comboResolution.TabIndex = 1;
            this.comboResolution.SelectedIndexChanged += 
                new System.EventHandler(this.comboResolution_SelectedIndexChanged);
            // 
            // panelRecRate
            // 
            this.panelRecRate.BackColor = MainApp.SettingColor;
            this.panelRecRate.Controls.Add(this.btnEdit);
            this.panelRecRate.Controls.Add(this.lstVwSetRecRate);
            this.panelRecRate.Location = new System.Drawing.Point(18, 88);
            this.panelRecRate.Name = "panelRecRate";
            this.panelRecRate.Size = new System.Drawing.Size(675, 431);
            this.panelRecRate.TabIndex = 2;
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.SystemColors.Control;
            this.btnEdit.Location = new System.Drawing.Point(585, 396);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 23);
            this.btnEdit.TabIndex = 1;
            this.btnEdit.Text = "編集";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // lstVwSetRecRate
            // 
            this.lstVwSetRecRate.FullRowSelect = true;
            this.lstVwSetRecRate.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstVwSetRecRate.HideSelection = false;
            this.lstVwSetRecRate.Location = new System.Drawing.Point(15, 17);
            this.lstVwSetRecRate.MultiSelect = false;
            this.lstVwSetRecRate.Name = "lstVwSetRecRate";
            this.lstVwSetRecRate.Size = new System.Drawing.Size(645, 368);
            this.lstVwSetRecRate.TabIndex = 0;
            this.lstVwSetRecRate.UseCompatibleStateImageBehavior = false;
            this.lstVwSetRecRate.View = System.Windows.Forms.View.Details;
            this.lstVwSetRecRate.SelectedIndexChanged += 
                new System.EventHandler(this.lstVwSetRecRate_SelectedIndexChanged);
            // 
            // PageRecBasEmeRecording
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.Controls.Add(this.panelRecRate);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelRecTime);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.Name = "PageRecBasEmeRecording";
            this.Load += new System.EventHandler(this.PageRecBasEmeRecording_Load);
            this.panelRecTime.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panelRecRate.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelRecTime;
        private System.Windows.Forms.Label labelRecordingDuration;
        private ComboBoxExt comboRecTime;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelResolution;
        private ComboBoxExt comboResolution;
        private System.Windows.Forms.Panel panelRecRate;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.ListView lstVwSetRecRate;
    }
}
