namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    partial class PageRecNetRs485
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
            this.panelSequenceMethod = new System.Windows.Forms.Panel();
            this.labelProtocol = new System.Windows.Forms.Label();
            this.comboProtocol = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelBaudRate = new System.Windows.Forms.Label();
            this.comboBaudRate = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panel8 = new System.Windows.Forms.Panel();
            this.btnControlCameraCh = new System.Windows.Forms.Button();
            this.labelControlCameraCh = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelDataBit = new System.Windows.Forms.Label();
            this.comboDataBit = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panel3 = new System.Windows.Forms.Panel();
            this.labelParity = new System.Windows.Forms.Label();
            this.comboParity = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panel4 = new System.Windows.Forms.Panel();
            this.labelStopBit = new System.Windows.Forms.Label();
            this.comboStopBit = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelSequenceMethod.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelSequenceMethod
            // 
            this.panelSequenceMethod.BackColor = MainApp.SettingColor;
            this.panelSequenceMethod.Controls.Add(this.labelProtocol);
            this.panelSequenceMethod.Controls.Add(this.comboProtocol);
            this.panelSequenceMethod.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelSequenceMethod.Location = new System.Drawing.Point(18, 20);
            this.panelSequenceMethod.Name = "panelSequenceMethod";
            this.panelSequenceMethod.Size = new System.Drawing.Size(675, 32);
            this.panelSequenceMethod.TabIndex = 0;
            // 
            // labelProtocol
            // 
            this.labelProtocol.BackColor = MainApp.TitleColor;
            this.labelProtocol.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelProtocol.ForeColor = System.Drawing.Color.White;
            this.labelProtocol.Location = new System.Drawing.Point(0, 0);
            this.labelProtocol.Name = "labelProtocol";
            this.labelProtocol.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelProtocol.Size = new System.Drawing.Size(280, 32);
            this.labelProtocol.TabIndex = 0;
            this.labelProtocol.Text = "プロトコル";
            this.labelProtocol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboProtocol
            // 
            this.comboProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboProtocol.FormattingEnabled = true;
            this.comboProtocol.Location = new System.Drawing.Point(288, 6);
            this.comboProtocol.Name = "comboProtocol";
            this.comboProtocol.Size = new System.Drawing.Size(220, 21);
            this.comboProtocol.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.BackColor = MainApp.SettingColor;
            this.panel1.Controls.Add(this.labelBaudRate);
            this.panel1.Controls.Add(this.comboBaudRate);
            this.panel1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panel1.Location = new System.Drawing.Point(18, 54);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(675, 32);
            this.panel1.TabIndex = 1;
            // 
            // labelBaudRate
            // 
            this.labelBaudRate.BackColor = MainApp.TitleColor;
            this.labelBaudRate.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelBaudRate.ForeColor = System.Drawing.Color.White;
            this.labelBaudRate.Location = new System.Drawing.Point(0, 0);
            this.labelBaudRate.Name = "labelBaudRate";
            this.labelBaudRate.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelBaudRate.Size = new System.Drawing.Size(280, 32);
            this.labelBaudRate.TabIndex = 0;
            this.labelBaudRate.Text = "ボーレート";
            this.labelBaudRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBaudRate
            // 
            this.comboBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBaudRate.FormattingEnabled = true;
            this.comboBaudRate.Location = new System.Drawing.Point(288, 6);
            this.comboBaudRate.Name = "comboBaudRate";
            this.comboBaudRate.Size = new System.Drawing.Size(220, 21);
            this.comboBaudRate.TabIndex = 1;
            // 
            // panel8
            // 
            this.panel8.BackColor = MainApp.SettingColor;
            this.panel8.Controls.Add(this.btnControlCameraCh);
            this.panel8.Controls.Add(this.labelControlCameraCh);
            this.panel8.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panel8.Location = new System.Drawing.Point(18, 88);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(675, 32);
            this.panel8.TabIndex = 2;
            // 
            // btnControlCameraCh
            // 
            this.btnControlCameraCh.BackColor = System.Drawing.SystemColors.Control;
            this.btnControlCameraCh.Location = new System.Drawing.Point(287, 5);
            this.btnControlCameraCh.Name = "btnControlCameraCh";
            this.btnControlCameraCh.Size = new System.Drawing.Size(75, 23);
            this.btnControlCameraCh.TabIndex = 1;
            this.btnControlCameraCh.Text = "設定へ";
            this.btnControlCameraCh.UseVisualStyleBackColor = true;
            this.btnControlCameraCh.Click += new System.EventHandler(this.btnControlCameraCh_Click);
            // 
            // labelControlCameraCh
            // 
            this.labelControlCameraCh.BackColor = MainApp.TitleColor;
            this.labelControlCameraCh.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelControlCameraCh.ForeColor = System.Drawing.Color.White;
            this.labelControlCameraCh.Location = new System.Drawing.Point(0, 0);
            this.labelControlCameraCh.Name = "labelControlCameraCh";
            this.labelControlCameraCh.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelControlCameraCh.Size = new System.Drawing.Size(280, 32);
            this.labelControlCameraCh.TabIndex = 0;
            this.labelControlCameraCh.Text = "カメラ割付";
            this.labelControlCameraCh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.BackColor = MainApp.SettingColor;
            this.panel2.Controls.Add(this.labelDataBit);
            this.panel2.Controls.Add(this.comboDataBit);
            this.panel2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panel2.Location = new System.Drawing.Point(18, 122);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(675, 32);
            this.panel2.TabIndex = 3;
            // 
            // labelDataBit
            // 
            this.labelDataBit.BackColor = MainApp.TitleColor;
            this.labelDataBit.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelDataBit.ForeColor = System.Drawing.Color.White;
            this.labelDataBit.Location = new System.Drawing.Point(0, 0);
            this.labelDataBit.Name = "labelDataBit";
            this.labelDataBit.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelDataBit.Size = new System.Drawing.Size(280, 32);
            this.labelDataBit.TabIndex = 0;
            this.labelDataBit.Text = "データビット";
            this.labelDataBit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboDataBit
            // 
            this.comboDataBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDataBit.FormattingEnabled = true;
            this.comboDataBit.Location = new System.Drawing.Point(288, 6);
            this.comboDataBit.Name = "comboDataBit";
            this.comboDataBit.Size = new System.Drawing.Size(220, 21);
            this.comboDataBit.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.BackColor = MainApp.SettingColor;
            this.panel3.Controls.Add(this.labelParity);
            this.panel3.Controls.Add(this.comboParity);
            this.panel3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panel3.Location = new System.Drawing.Point(18, 156);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(675, 32);
            this.panel3.TabIndex = 4;
            // 
            // labelParity
            // 
            this.labelParity.BackColor = MainApp.TitleColor;
            this.labelParity.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelParity.ForeColor = System.Drawing.Color.White;
            this.labelParity.Location = new System.Drawing.Point(0, 0);
            this.labelParity.Name = "labelParity";
            this.labelParity.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelParity.Size = new System.Drawing.Size(280, 32);
            this.labelParity.TabIndex = 0;
            this.labelParity.Text = "パリティチェック";
            this.labelParity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboParity
            // 
            this.comboParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboParity.FormattingEnabled = true;
            this.comboParity.Location = new System.Drawing.Point(288, 6);
            this.comboParity.Name = "comboParity";
            this.comboParity.Size = new System.Drawing.Size(220, 21);
            this.comboParity.TabIndex = 1;
            // 
            // panel4
            // 
            this.panel4.BackColor = MainApp.SettingColor;
            this.panel4.Controls.Add(this.labelStopBit);
            this.panel4.Controls.Add(this.comboStopBit);
            this.panel4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panel4.Location = new System.Drawing.Point(18, 190);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(675, 32);
            this.panel4.TabIndex = 5;
            // 
            // labelStopBit
            // 
            this.labelStopBit.BackColor = MainApp.TitleColor;
            this.labelStopBit.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelStopBit.ForeColor = System.Drawing.Color.White;
            this.labelStopBit.Location = new System.Drawing.Point(0, 0);
            this.labelStopBit.Name = "labelStopBit";
            this.labelStopBit.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelStopBit.Size = new System.Drawing.Size(280, 32);
            this.labelStopBit.TabIndex = 0;
            this.labelStopBit.Text = "ストップビット";
            this.labelStopBit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboStopBit
            // 
            this.comboStopBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboStopBit.FormattingEnabled = true;
            this.comboStopBit.Location = new System.Drawing.Point(288, 6);
            this.comboStopBit.Name = "comboStopBit";
            this.comboStopBit.Size = new System.Drawing.Size(220, 21);
            this.comboStopBit.TabIndex = 1;
            // 
            // PageRecNetRs485
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.Controls.Add(this.panel8);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelSequenceMethod);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.Name = "PageRecNetRs485";
            this.Load += new System.EventHandler(this.PageRecNetRs485_Load);
            this.panelSequenceMethod.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelSequenceMethod;
        private System.Windows.Forms.Label labelProtocol;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboProtocol;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelBaudRate;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboBaudRate;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Button btnControlCameraCh;
        private System.Windows.Forms.Label labelControlCameraCh;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label labelDataBit;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboDataBit;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label labelParity;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboParity;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label labelStopBit;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboStopBit;
    }
}
