namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    partial class PageRecMainDisk
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナによって生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelDiskEnd = new System.Windows.Forms.Label();
            this.panelDiskEndNormal = new System.Windows.Forms.Panel();
            this.labelNormalVal = new System.Windows.Forms.Label();
            this.labelDiskEndNormal = new System.Windows.Forms.Label();
            this.panelDiskEndEvent = new System.Windows.Forms.Panel();
            this.radioDiskEndEventStop = new System.Windows.Forms.RadioButton();
            this.radioDiskEndEventContinue = new System.Windows.Forms.RadioButton();
            this.labelDiskEndEvent = new System.Windows.Forms.Label();
            this.panelDiskRestNormal = new System.Windows.Forms.Panel();
            this.comboDiskRestNormal = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelDiskRestNormal = new System.Windows.Forms.Label();
            this.labelDiskRest = new System.Windows.Forms.Label();
            this.panelDiskRestEvent = new System.Windows.Forms.Panel();
            this.comboDiskRestEvent = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelDiskRestEvent = new System.Windows.Forms.Label();
            this.panelDiskHourMeter = new System.Windows.Forms.Panel();
            this.comboDiskHourMeter = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelDiskHourMeter = new System.Windows.Forms.Label();
            this.labelDiskDel = new System.Windows.Forms.Label();
            this.panelDiskDelAuto = new System.Windows.Forms.Panel();
            this.comboDiskDelAuto = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelDiskDelAuto = new System.Windows.Forms.Label();
            this.panelDiskEndNormal.SuspendLayout();
            this.panelDiskEndEvent.SuspendLayout();
            this.panelDiskRestNormal.SuspendLayout();
            this.panelDiskRestEvent.SuspendLayout();
            this.panelDiskHourMeter.SuspendLayout();
            this.panelDiskDelAuto.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelDiskEnd
            // 
            this.labelDiskEnd.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelDiskEnd.ForeColor = System.Drawing.Color.White;
            this.labelDiskEnd.Location = new System.Drawing.Point(18, 20);
            this.labelDiskEnd.Name = "labelDiskEnd";
            this.labelDiskEnd.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelDiskEnd.Size = new System.Drawing.Size(675, 32);
            this.labelDiskEnd.TabIndex = 0;
            this.labelDiskEnd.Text = "終端設定";
            this.labelDiskEnd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelDiskEndNormal
            // 
            this.panelDiskEndNormal.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panelDiskEndNormal.Controls.Add(this.labelNormalVal);
            this.panelDiskEndNormal.Controls.Add(this.labelDiskEndNormal);
            this.panelDiskEndNormal.Location = new System.Drawing.Point(18, 54);
            this.panelDiskEndNormal.Name = "panelDiskEndNormal";
            this.panelDiskEndNormal.Size = new System.Drawing.Size(675, 32);
            this.panelDiskEndNormal.TabIndex = 1;
            // 
            // labelNormalVal
            // 
            this.labelNormalVal.Location = new System.Drawing.Point(295, 10);
            this.labelNormalVal.Name = "labelNormalVal";
            this.labelNormalVal.Size = new System.Drawing.Size(90, 13);
            this.labelNormalVal.TabIndex = 1;
            this.labelNormalVal.Text = "CONTINUE";
            // 
            // labelDiskEndNormal
            // 
            this.labelDiskEndNormal.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelDiskEndNormal.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelDiskEndNormal.ForeColor = System.Drawing.Color.White;
            this.labelDiskEndNormal.Location = new System.Drawing.Point(0, 0);
            this.labelDiskEndNormal.Name = "labelDiskEndNormal";
            this.labelDiskEndNormal.Padding = new System.Windows.Forms.Padding(30, 0, 5, 0);
            this.labelDiskEndNormal.Size = new System.Drawing.Size(280, 32);
            this.labelDiskEndNormal.TabIndex = 0;
            this.labelDiskEndNormal.Text = "通常録画領域";
            this.labelDiskEndNormal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelDiskEndEvent
            // 
            this.panelDiskEndEvent.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panelDiskEndEvent.Controls.Add(this.radioDiskEndEventStop);
            this.panelDiskEndEvent.Controls.Add(this.radioDiskEndEventContinue);
            this.panelDiskEndEvent.Controls.Add(this.labelDiskEndEvent);
            this.panelDiskEndEvent.Location = new System.Drawing.Point(18, 88);
            this.panelDiskEndEvent.Name = "panelDiskEndEvent";
            this.panelDiskEndEvent.Size = new System.Drawing.Size(675, 32);
            this.panelDiskEndEvent.TabIndex = 2;
            // 
            // radioDiskEndEventStop
            // 
            this.radioDiskEndEventStop.AutoSize = true;
            this.radioDiskEndEventStop.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.radioDiskEndEventStop.Enabled = false;
            this.radioDiskEndEventStop.Location = new System.Drawing.Point(491, 8);
            this.radioDiskEndEventStop.Name = "radioDiskEndEventStop";
            this.radioDiskEndEventStop.Size = new System.Drawing.Size(58, 17);
            this.radioDiskEndEventStop.TabIndex = 2;
            this.radioDiskEndEventStop.Text = "STOP";
            this.radioDiskEndEventStop.UseVisualStyleBackColor = false;
            // 
            // radioDiskEndEventContinue
            // 
            this.radioDiskEndEventContinue.AutoSize = true;
            this.radioDiskEndEventContinue.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.radioDiskEndEventContinue.Checked = true;
            this.radioDiskEndEventContinue.Enabled = false;
            this.radioDiskEndEventContinue.Location = new System.Drawing.Point(295, 8);
            this.radioDiskEndEventContinue.Name = "radioDiskEndEventContinue";
            this.radioDiskEndEventContinue.Size = new System.Drawing.Size(85, 17);
            this.radioDiskEndEventContinue.TabIndex = 1;
            this.radioDiskEndEventContinue.TabStop = true;
            this.radioDiskEndEventContinue.Text = "CONTINUE";
            this.radioDiskEndEventContinue.UseVisualStyleBackColor = false;
            // 
            // labelDiskEndEvent
            // 
            this.labelDiskEndEvent.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelDiskEndEvent.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelDiskEndEvent.ForeColor = System.Drawing.Color.White;
            this.labelDiskEndEvent.Location = new System.Drawing.Point(0, 0);
            this.labelDiskEndEvent.Name = "labelDiskEndEvent";
            this.labelDiskEndEvent.Padding = new System.Windows.Forms.Padding(30, 0, 5, 0);
            this.labelDiskEndEvent.Size = new System.Drawing.Size(280, 32);
            this.labelDiskEndEvent.TabIndex = 0;
            this.labelDiskEndEvent.Text = "イベント録画領域";
            this.labelDiskEndEvent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelDiskRestNormal
            // 
            this.panelDiskRestNormal.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panelDiskRestNormal.Controls.Add(this.comboDiskRestNormal);
            this.panelDiskRestNormal.Controls.Add(this.labelDiskRestNormal);
            this.panelDiskRestNormal.Location = new System.Drawing.Point(18, 156);
            this.panelDiskRestNormal.Name = "panelDiskRestNormal";
            this.panelDiskRestNormal.Size = new System.Drawing.Size(675, 32);
            this.panelDiskRestNormal.TabIndex = 4;
            // 
            // comboDiskRestNormal
            // 
            this.comboDiskRestNormal.DropDownHeight = 180;
            this.comboDiskRestNormal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDiskRestNormal.Enabled = false;
            this.comboDiskRestNormal.FormattingEnabled = true;
            this.comboDiskRestNormal.IntegralHeight = false;
            this.comboDiskRestNormal.Location = new System.Drawing.Point(295, 6);
            this.comboDiskRestNormal.Name = "comboDiskRestNormal";
            this.comboDiskRestNormal.Size = new System.Drawing.Size(130, 21);
            this.comboDiskRestNormal.TabIndex = 1;
            // 
            // labelDiskRestNormal
            // 
            this.labelDiskRestNormal.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelDiskRestNormal.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelDiskRestNormal.ForeColor = System.Drawing.Color.White;
            this.labelDiskRestNormal.Location = new System.Drawing.Point(0, 0);
            this.labelDiskRestNormal.Name = "labelDiskRestNormal";
            this.labelDiskRestNormal.Padding = new System.Windows.Forms.Padding(30, 0, 5, 0);
            this.labelDiskRestNormal.Size = new System.Drawing.Size(280, 32);
            this.labelDiskRestNormal.TabIndex = 0;
            this.labelDiskRestNormal.Text = "通常録画領域";
            this.labelDiskRestNormal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDiskRest
            // 
            this.labelDiskRest.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelDiskRest.ForeColor = System.Drawing.Color.White;
            this.labelDiskRest.Location = new System.Drawing.Point(18, 122);
            this.labelDiskRest.Name = "labelDiskRest";
            this.labelDiskRest.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelDiskRest.Size = new System.Drawing.Size(675, 32);
            this.labelDiskRest.TabIndex = 3;
            this.labelDiskRest.Text = "残容量警告";
            this.labelDiskRest.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelDiskRestEvent
            // 
            this.panelDiskRestEvent.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panelDiskRestEvent.Controls.Add(this.comboDiskRestEvent);
            this.panelDiskRestEvent.Controls.Add(this.labelDiskRestEvent);
            this.panelDiskRestEvent.Location = new System.Drawing.Point(18, 190);
            this.panelDiskRestEvent.Name = "panelDiskRestEvent";
            this.panelDiskRestEvent.Size = new System.Drawing.Size(675, 32);
            this.panelDiskRestEvent.TabIndex = 5;
            // 
            // comboDiskRestEvent
            // 
            this.comboDiskRestEvent.DropDownHeight = 180;
            this.comboDiskRestEvent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDiskRestEvent.Enabled = false;
            this.comboDiskRestEvent.FormattingEnabled = true;
            this.comboDiskRestEvent.IntegralHeight = false;
            this.comboDiskRestEvent.Location = new System.Drawing.Point(295, 6);
            this.comboDiskRestEvent.Name = "comboDiskRestEvent";
            this.comboDiskRestEvent.Size = new System.Drawing.Size(130, 21);
            this.comboDiskRestEvent.TabIndex = 1;
            // 
            // labelDiskRestEvent
            // 
            this.labelDiskRestEvent.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelDiskRestEvent.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelDiskRestEvent.ForeColor = System.Drawing.Color.White;
            this.labelDiskRestEvent.Location = new System.Drawing.Point(0, 0);
            this.labelDiskRestEvent.Name = "labelDiskRestEvent";
            this.labelDiskRestEvent.Padding = new System.Windows.Forms.Padding(30, 0, 5, 0);
            this.labelDiskRestEvent.Size = new System.Drawing.Size(280, 32);
            this.labelDiskRestEvent.TabIndex = 0;
            this.labelDiskRestEvent.Text = "イベント録画領域";
            this.labelDiskRestEvent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelDiskHourMeter
            // 
            this.panelDiskHourMeter.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panelDiskHourMeter.Controls.Add(this.comboDiskHourMeter);
            this.panelDiskHourMeter.Controls.Add(this.labelDiskHourMeter);
            this.panelDiskHourMeter.Location = new System.Drawing.Point(18, 224);
            this.panelDiskHourMeter.Name = "panelDiskHourMeter";
            this.panelDiskHourMeter.Size = new System.Drawing.Size(675, 32);
            this.panelDiskHourMeter.TabIndex = 6;
            // 
            // comboDiskHourMeter
            // 
            this.comboDiskHourMeter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDiskHourMeter.Enabled = false;
            this.comboDiskHourMeter.FormattingEnabled = true;
            this.comboDiskHourMeter.Location = new System.Drawing.Point(295, 6);
            this.comboDiskHourMeter.Name = "comboDiskHourMeter";
            this.comboDiskHourMeter.Size = new System.Drawing.Size(130, 21);
            this.comboDiskHourMeter.TabIndex = 1;
            // 
            // labelDiskHourMeter
            // 
            this.labelDiskHourMeter.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelDiskHourMeter.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelDiskHourMeter.ForeColor = System.Drawing.Color.White;
            this.labelDiskHourMeter.Location = new System.Drawing.Point(0, 0);
            this.labelDiskHourMeter.Name = "labelDiskHourMeter";
            this.labelDiskHourMeter.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelDiskHourMeter.Size = new System.Drawing.Size(280, 32);
            this.labelDiskHourMeter.TabIndex = 0;
            this.labelDiskHourMeter.Text = "アワーメーター警告";
            this.labelDiskHourMeter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDiskDel
            // 
            this.labelDiskDel.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelDiskDel.ForeColor = System.Drawing.Color.White;
            this.labelDiskDel.Location = new System.Drawing.Point(18, 258);
            this.labelDiskDel.Name = "labelDiskDel";
            this.labelDiskDel.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelDiskDel.Size = new System.Drawing.Size(675, 32);
            this.labelDiskDel.TabIndex = 7;
            this.labelDiskDel.Text = "データ消去";
            this.labelDiskDel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelDiskDelAuto
            // 
            this.panelDiskDelAuto.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
            this.panelDiskDelAuto.Controls.Add(this.comboDiskDelAuto);
            this.panelDiskDelAuto.Controls.Add(this.labelDiskDelAuto);
            this.panelDiskDelAuto.Location = new System.Drawing.Point(18, 292);
            this.panelDiskDelAuto.Name = "panelDiskDelAuto";
            this.panelDiskDelAuto.Size = new System.Drawing.Size(675, 32);
            this.panelDiskDelAuto.TabIndex = 8;
            // 
            // comboDiskDelAuto
            // 
            this.comboDiskDelAuto.DropDownHeight = 315;
            this.comboDiskDelAuto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDiskDelAuto.Enabled = false;
            this.comboDiskDelAuto.FormattingEnabled = true;
            this.comboDiskDelAuto.IntegralHeight = false;
            this.comboDiskDelAuto.Location = new System.Drawing.Point(295, 6);
            this.comboDiskDelAuto.Name = "comboDiskDelAuto";
            this.comboDiskDelAuto.Size = new System.Drawing.Size(130, 21);
            this.comboDiskDelAuto.TabIndex = 1;
            // 
            // labelDiskDelAuto
            // 
            this.labelDiskDelAuto.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
            this.labelDiskDelAuto.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelDiskDelAuto.ForeColor = System.Drawing.Color.White;
            this.labelDiskDelAuto.Location = new System.Drawing.Point(0, 0);
            this.labelDiskDelAuto.Name = "labelDiskDelAuto";
            this.labelDiskDelAuto.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelDiskDelAuto.Size = new System.Drawing.Size(280, 32);
            this.labelDiskDelAuto.TabIndex = 0;
            this.labelDiskDelAuto.Text = "ディスク自動消去";
            this.labelDiskDelAuto.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PageRecMainDisk
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.BaseColor;
            this.Controls.Add(this.panelDiskDelAuto);
            this.Controls.Add(this.labelDiskDel);
            this.Controls.Add(this.labelDiskRest);
            this.Controls.Add(this.labelDiskEnd);
            this.Controls.Add(this.panelDiskHourMeter);
            this.Controls.Add(this.panelDiskRestEvent);
            this.Controls.Add(this.panelDiskRestNormal);
            this.Controls.Add(this.panelDiskEndEvent);
            this.Controls.Add(this.panelDiskEndNormal);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.Name = "PageRecMainDisk";
            this.Load += new System.EventHandler(this.PageRecMainDisk_Load);
            this.panelDiskEndNormal.ResumeLayout(false);
            this.panelDiskEndEvent.ResumeLayout(false);
            this.panelDiskEndEvent.PerformLayout();
            this.panelDiskRestNormal.ResumeLayout(false);
            this.panelDiskRestEvent.ResumeLayout(false);
            this.panelDiskHourMeter.ResumeLayout(false);
            this.panelDiskDelAuto.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelDiskEnd;
        private System.Windows.Forms.Panel panelDiskEndNormal;
        private System.Windows.Forms.Label labelDiskEndNormal;
        private System.Windows.Forms.Panel panelDiskEndEvent;
        private System.Windows.Forms.Label labelDiskEndEvent;
        private System.Windows.Forms.Panel panelDiskRestNormal;
        private AcForms.ComboBoxExt comboDiskRestNormal;
        private System.Windows.Forms.Label labelDiskRestNormal;
        private System.Windows.Forms.Label labelDiskRest;
        private System.Windows.Forms.Panel panelDiskRestEvent;
        private AcForms.ComboBoxExt comboDiskRestEvent;
        private System.Windows.Forms.Label labelDiskRestEvent;
        private System.Windows.Forms.Panel panelDiskHourMeter;
        private AcForms.ComboBoxExt comboDiskHourMeter;
        private System.Windows.Forms.Label labelDiskHourMeter;
        private System.Windows.Forms.Label labelDiskDel;
        private System.Windows.Forms.Panel panelDiskDelAuto;
        private System.Windows.Forms.Label labelDiskDelAuto;
        private System.Windows.Forms.Label labelNormalVal;
        private System.Windows.Forms.RadioButton radioDiskEndEventStop;
        private System.Windows.Forms.RadioButton radioDiskEndEventContinue;
        private AcForms.ComboBoxExt comboDiskDelAuto;
    }
}
