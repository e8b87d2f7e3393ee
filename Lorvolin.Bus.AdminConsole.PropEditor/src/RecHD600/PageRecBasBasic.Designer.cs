namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    partial class PageRecBasBasic
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.comboLanguage = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelLanguage = new System.Windows.Forms.Label();
            this.comboGoToLast = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelGoToLast = new System.Windows.Forms.Label();
            this.comboErrBuzzer = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelErrBuzzer = new System.Windows.Forms.Label();
            this.comboBlackOut = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelBlackOut = new System.Windows.Forms.Label();
            this.panelLanguage = new System.Windows.Forms.Panel();
            this.panelGoToLast = new System.Windows.Forms.Panel();
            this.panelErrBuzzer = new System.Windows.Forms.Panel();
            this.panelBlackOut = new System.Windows.Forms.Panel();
            this.panelLanguage.SuspendLayout();
            this.panelGoToLast.SuspendLayout();
            this.panelErrBuzzer.SuspendLayout();
            this.panelBlackOut.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboLanguage
            // 
            this.comboLanguage.DropDownHeight = 140;
            this.comboLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLanguage.FormattingEnabled = true;
            this.comboLanguage.IntegralHeight = false;
            this.comboLanguage.Location = new System.Drawing.Point(295, 6);
            this.comboLanguage.Name = "comboLanguage";
            this.comboLanguage.Size = new System.Drawing.Size(284, 21);
            this.comboLanguage.TabIndex = 1;
            // 
            // labelLanguage
            // 
            this.labelLanguage.BackColor = MainApp.TitleColor;
            this.labelLanguage.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelLanguage.ForeColor = System.Drawing.Color.White;
            this.labelLanguage.Location = new System.Drawing.Point(0, 0);
            this.labelLanguage.Name = "labelLanguage";
            this.labelLanguage.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelLanguage.Size = new System.Drawing.Size(280, 32);
            this.labelLanguage.TabIndex = 0;
            this.labelLanguage.Text = "LANGUAGE";
            this.labelLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboGoToLast
            // 
            this.comboGoToLast.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboGoToLast.FormattingEnabled = true;
            this.comboGoToLast.Location = new System.Drawing.Point(295, 6);
            this.comboGoToLast.Name = "comboGoToLast";
            this.comboGoToLast.Size = new System.Drawing.Size(284, 21);
            this.comboGoToLast.TabIndex = 1;
            // 
            // labelGoToLast
            // 
            this.labelGoToLast.BackColor = MainApp.TitleColor;
            this.labelGoToLast.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelGoToLast.ForeColor = System.Drawing.Color.White;
            this.labelGoToLast.Location = new System.Drawing.Point(0, 0);
            this.labelGoToLast.Name = "labelGoToLast";
            this.labelGoToLast.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelGoToLast.Size = new System.Drawing.Size(280, 32);
            this.labelGoToLast.TabIndex = 0;
            this.labelGoToLast.Text = "最新画像位置";
            this.labelGoToLast.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboErrBuzzer
            // 
            this.comboErrBuzzer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboErrBuzzer.FormattingEnabled = true;
            this.comboErrBuzzer.Location = new System.Drawing.Point(295, 6);
            this.comboErrBuzzer.Name = "comboErrBuzzer";
            this.comboErrBuzzer.Size = new System.Drawing.Size(284, 21);
            this.comboErrBuzzer.TabIndex = 1;
            // 
            // labelErrBuzzer
            // 
            this.labelErrBuzzer.BackColor = MainApp.TitleColor;
            this.labelErrBuzzer.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelErrBuzzer.ForeColor = System.Drawing.Color.White;
            this.labelErrBuzzer.Location = new System.Drawing.Point(0, 0);
            this.labelErrBuzzer.Name = "labelErrBuzzer";
            this.labelErrBuzzer.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelErrBuzzer.Size = new System.Drawing.Size(280, 32);
            this.labelErrBuzzer.TabIndex = 0;
            this.labelErrBuzzer.Text = "障害ブザー鳴動";
            this.labelErrBuzzer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBlackOut
            // 
            this.comboBlackOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBlackOut.FormattingEnabled = true;
            this.comboBlackOut.Location = new System.Drawing.Point(295, 6);
            this.comboBlackOut.Name = "comboBlackOut";
            this.comboBlackOut.Size = new System.Drawing.Size(284, 21);
            this.comboBlackOut.TabIndex = 1;
            // 
            // labelBlackOut
            // 
            this.labelBlackOut.BackColor = MainApp.TitleColor;
            this.labelBlackOut.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelBlackOut.ForeColor = System.Drawing.Color.White;
            this.labelBlackOut.Location = new System.Drawing.Point(0, 0);
            this.labelBlackOut.Name = "labelBlackOut";
            this.labelBlackOut.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelBlackOut.Size = new System.Drawing.Size(280, 32);
            this.labelBlackOut.TabIndex = 0;
            this.labelBlackOut.Text = "停電処理開始時間";
            this.labelBlackOut.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelLanguage
            // 
            this.panelLanguage.BackColor = MainApp.SettingColor;
            this.panelLanguage.Controls.Add(this.comboLanguage);
            this.panelLanguage.Controls.Add(this.labelLanguage);
            this.panelLanguage.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelLanguage.Location = new System.Drawing.Point(18, 20);
            this.panelLanguage.Name = "panelLanguage";
            this.panelLanguage.Size = new System.Drawing.Size(675, 32);
            this.panelLanguage.TabIndex = 0;
            // 
            // panelGoToLast
            // 
            this.panelGoToLast.BackColor = MainApp.SettingColor;
            this.panelGoToLast.Controls.Add(this.comboGoToLast);
            this.panelGoToLast.Controls.Add(this.labelGoToLast);
            this.panelGoToLast.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelGoToLast.Location = new System.Drawing.Point(18, 54);
            this.panelGoToLast.Name = "panelGoToLast";
            this.panelGoToLast.Size = new System.Drawing.Size(675, 32);
            this.panelGoToLast.TabIndex = 1;
            // 
            // panelErrBuzzer
            // 
            this.panelErrBuzzer.BackColor = MainApp.SettingColor;
            this.panelErrBuzzer.Controls.Add(this.comboErrBuzzer);
            this.panelErrBuzzer.Controls.Add(this.labelErrBuzzer);
            this.panelErrBuzzer.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelErrBuzzer.Location = new System.Drawing.Point(18, 88);
            this.panelErrBuzzer.Name = "panelErrBuzzer";
            this.panelErrBuzzer.Size = new System.Drawing.Size(675, 32);
            this.panelErrBuzzer.TabIndex = 2;
            // 
            // panelBlackOut
            // 
            this.panelBlackOut.BackColor = MainApp.SettingColor;
            this.panelBlackOut.Controls.Add(this.comboBlackOut);
            this.panelBlackOut.Controls.Add(this.labelBlackOut);
            this.panelBlackOut.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelBlackOut.Location = new System.Drawing.Point(18, 122);
            this.panelBlackOut.Name = "panelBlackOut";
            this.panelBlackOut.Size = new System.Drawing.Size(675, 32);
            this.panelBlackOut.TabIndex = 3;
            // 
            // PageRecBasBasic
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.Controls.Add(this.panelBlackOut);
            this.Controls.Add(this.panelErrBuzzer);
            this.Controls.Add(this.panelGoToLast);
            this.Controls.Add(this.panelLanguage);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.Name = "PageRecBasBasic";
            this.Load += new System.EventHandler(this.PageRecBasBasic_Load);
            this.panelLanguage.ResumeLayout(false);
            this.panelGoToLast.ResumeLayout(false);
            this.panelErrBuzzer.ResumeLayout(false);
            this.panelBlackOut.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboLanguage;
        private System.Windows.Forms.Label labelLanguage;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboGoToLast;
        private System.Windows.Forms.Label labelGoToLast;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboErrBuzzer;
        private System.Windows.Forms.Label labelErrBuzzer;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboBlackOut;
        private System.Windows.Forms.Label labelBlackOut;
        private System.Windows.Forms.Panel panelLanguage;
        private System.Windows.Forms.Panel panelGoToLast;
        private System.Windows.Forms.Panel panelErrBuzzer;
        private System.Windows.Forms.Panel panelBlackOut;
    }
}
