using System;
using System.ComponentModel;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    partial class PageRecNetTransmission
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true。それ以外の場合は false。</param>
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
            this.panelDdns = new Panel();
            this.comboLiveVideoResolution = new ComboBoxExt();
            this.labelLiveVideoResolution = new Label();
            this.panelHostName = new Panel();
            this.comboBandwidthControl = new ComboBoxExt();
            this.labelBandwidthControl = new Label();
            this.panelPassword = new Panel();
            this.comboLiveVideoQualityRecResolution = new ComboBoxExt();
            this.labelLiveVideoQualityRecResolution = new Label();
            this.panelUserName = new Panel();
            this.comboLiveVideoRateRecResolution = new ComboBoxExt();
            this.labelLiveVideoRateRecResolution = new Label();
            this.panelDdnsInterval = new Panel();
            this.comboLiveVideoRateQVGA = new ComboBoxExt();
            this.labelLabelLiveVideoRateQVGA = new Label();
            this.panelDdns.SuspendLayout();
            this.panelHostName.SuspendLayout();
            this.panelPassword.SuspendLayout();
            this.panelUserName.SuspendLayout();
            this.panelDdnsInterval.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDdns
            // 
            this.panelDdns.BackColor = MainApp.SettingColor;
            this.panelDdns.Controls.Add(this.comboLiveVideoResolution);
            this.panelDdns.Controls.Add(this.labelLiveVideoResolution);
            this.panelDdns.Location = new System.Drawing.Point(18, 20);
            this.panelDdns.Name = "panelDdns";
            this.panelDdns.Size = new System.Drawing.Size(675, 32);
            this.panelDdns.TabIndex = 0;
            // 
            // comboLiveVideoResolution
            // 
            this.comboLiveVideoResolution.DropDownStyle = ComboBoxStyle.DropDownList;// フォームティングを編集可能にするかしないか設定しています。ドロップダウンリストにしています。
            this.comboLiveVideoResolution.FormattingEnabled = true;
            this.comboLiveVideoResolution.Location = new System.Drawing.Point(295, 6);
            this.comboLiveVideoResolution.Name = "comboLiveVideoResolution";
            this.comboLiveVideoResolution.Size = new System.Drawing.Size(130, 21);
            this.comboLiveVideoResolution.TabIndex = 1;
            // 
            // labelLiveVideoResolution
            // 
            this.labelLiveVideoResolution.BackColor = MainApp.TitleColor;
            this.labelLiveVideoResolution.Dock = DockStyle.Left;
            this.labelLiveVideoResolution.ForeColor = System.Drawing.Color.White;
            this.labelLiveVideoResolution.Location = new System.Drawing.Point(0, 0);
            this.labelLiveVideoResolution.Name = "labelLiveVideoResolution";
            this.labelLiveVideoResolution.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelLiveVideoResolution.Size = new System.Drawing.Size(280, 32);
            this.labelLiveVideoResolution.TabIndex = 0;
            this.labelLiveVideoResolution.Text = "ライブ画解像度";
            this.labelLiveVideoResolution.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelHostName
            // 
            this.panelHostName.BackColor = MainApp.SettingColor;
            this.panelHostName.Controls.Add(this.comboBandwidthControl);
            this.panelHostName.Controls.Add(this.labelBandwidthControl);
            this.panelHostName.Location = new System.Drawing.Point(18, 156);
            this.panelHostName.Name = "panelHostName";
            this.panelHostName.Size = new System.Drawing.Size(675, 32);
            this.panelHostName.TabIndex = 4;
            // 
            // comboBandwidthControl
            // 
            this.comboBandwidthControl.DropDownStyle = ComboBoxStyle.DropDownList;// フォームティングを編集可能にするかしないか設定しています。ドロップダウンリストにしています。
            this.comboBandwidthControl.FormattingEnabled = true;
            this.comboBandwidthControl.Location = new System.Drawing.Point(295, 5);
            this.comboBandwidthControl.Name = "comboBandwidthControl";
            this.comboBandwidthControl.Size = new System.Drawing.Size(130, 21);
            this.comboBandwidthControl.TabIndex = 1;
            // 
            // labelBandwidthControl
            // 
            this.labelBandwidthControl.BackColor = MainApp.TitleColor;
            this.labelBandwidthControl.Dock = DockStyle.Left;
            this.labelBandwidthControl.ForeColor = System.Drawing.Color.White;
            this.labelBandwidthControl.Location = new System.Drawing.Point(0, 0);
            this.labelBandwidthControl.Name = "labelBandwidthControl";
            this.labelBandwidthControl.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelBandwidthControl.Size = new System.Drawing.Size(280, 32);
            this.labelBandwidthControl.TabIndex = 0;
            this.labelBandwidthControl.Text = "配信量制御";
            this.labelBandwidthControl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelPassword
            // 
            this.panelPassword.BackColor = MainApp.SettingColor;
            this.panelPassword.Controls.Add(this.comboLiveVideoQualityRecResolution);
            this.panelPassword.Controls.Add(this.labelLiveVideoQualityRecResolution);
            this.panelPassword.Location = new System.Drawing.Point(18, 88);
            this.panelPassword.Name = "panelPassword";
            this.panelPassword.Size = new System.Drawing.Size(675, 32);
            this.panelPassword.TabIndex = 2;
            // 
            // comboLiveVideoQualityRecResolution
            // 
            this.comboLiveVideoQualityRecResolution.DropDownStyle = ComboBoxStyle.DropDownList;// フォームティングを編集可能にするかしないか設定しています。ドロップダウンリストにしています。
            this.comboLiveVideoQualityRecResolution.FormattingEnabled = true;
            this.comboLiveVideoQualityRecResolution.Location = new System.Drawing.Point(295, 6);
            this.comboLiveVideoQualityRecResolution.Name = "comboLiveVideoQualityRecResolution";
            this.comboLiveVideoQualityRecResolution.Size = new System.Drawing.Size(130, 21);
            this.comboLiveVideoQualityRecResolution.TabIndex = 1;
            // 
            // labelLiveVideoQualityRecResolution
            // 
            this.labelLiveVideoQualityRecResolution.BackColor = MainApp.TitleColor;
            this.labelLiveVideoQualityRecResolution.Dock = DockStyle.Left;
            this.labelLiveVideoQualityRecResolution.ForeColor = System.Drawing.Color.White;
            this.labelLiveVideoQualityRecResolution.Location = new System.Drawing.Point(0, 0);
            this.labelLiveVideoQualityRecResolution.Name = "labelLiveVideoQualityRecResolution";
            this.labelLiveVideoQualityRecResolution.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelLiveVideoQualityRecResolution.Size = new System.Drawing.Size(280, 32);
            this.labelLiveVideoQualityRecResolution.TabIndex = 0;
            this.labelLiveVideoQualityRecResolution.Text = "ライブ画画質(録画解像度)";
            this.labelLiveVideoQualityRecResolution.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelUserName
            // 
            this.panelUserName.BackColor = MainApp.SettingColor;
            this.panelUserName.Controls.Add(this.comboLiveVideoRateRecResolution);
            this.panelUserName.Controls.Add(this.labelLiveVideoRateRecResolution);
            this.panelUserName.Location = new System.Drawing.Point(18, 54);
            this.panelUserName.Name = "panelUserName";
            this.panelUserName.Size = new System.Drawing.Size(675, 32);
            this.panelUserName.TabIndex = 1;
            // 
            // comboLiveVideoRateRecResolution
            // 
            this.comboLiveVideoRateRecResolution.DropDownStyle = ComboBoxStyle.DropDownList;// フォームティングを編集可能にするかしないか設定しています。ドロップダウンリストにしています。
            this.comboLiveVideoRateRecResolution.FormattingEnabled = true;
            this.comboLiveVideoRateRecResolution.Location = new System.Drawing.Point(295, 6);
            this.comboLiveVideoRateRecResolution.Name = "comboLiveVideoRateRecResolution";
            this.comboLiveVideoRateRecResolution.Size = new System.Drawing.Size(130, 21);
            this.comboLiveVideoRateRecResolution.TabIndex = 1;
            // 
            // labelLiveVideoRateRecResolution
            // 
            this.labelLiveVideoRateRecResolution.BackColor = MainApp.TitleColor;
            this.labelLiveVideoRateRecResolution.Dock = DockStyle.Left;
            this.labelLiveVideoRateRecResolution.ForeColor = System.Drawing.Color.White;
            this.labelLiveVideoRateRecResolution.Location = new System.Drawing.Point(0, 0);
            this.labelLiveVideoRateRecResolution.Name = "labelLiveVideoRateRecResolution";
            this.labelLiveVideoRateRecResolution.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelLiveVideoRateRecResolution.Size = new System.Drawing.Size(280, 32);
            this.labelLiveVideoRateRecResolution.TabIndex = 0;
            this.labelLiveVideoRateRecResolution.Text = "ライブ配信レート(録画解像度)";
            this.labelLiveVideoRateRecResolution.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelDdnsInterval
            // 
            this.panelDdnsInterval.BackColor = MainApp.SettingColor;
            this.panelDdnsInterval.Controls.Add(this.comboLiveVideoRateQVGA);
            this.panelDdnsInterval.Controls.Add(this.labelLabelLiveVideoRateQVGA);
            this.panelDdnsInterval.Location = new System.Drawing.Point(18, 122);
            this.panelDdnsInterval.Name = "panelDdnsInterval";
            this.panelDdnsInterval.Size = new System.Drawing.Size(675, 32);
            this.panelDdnsInterval.TabIndex = 3;
            // 
            // comboLiveVideoRateQVGA
            // 
            this.comboLiveVideoRateQVGA.DropDownStyle = ComboBoxStyle.DropDownList;// フォームティングを編集可能にするかしないか設定しています。ドロップダウンリストにしています。
            this.comboLiveVideoRateQVGA.FormattingEnabled = true;
            this.comboLiveVideoRateQVGA.Location = new System.Drawing.Point(295, 6);
            this.comboLiveVideoRateQVGA.Name = "comboLiveVideoRateQVGA";
            this.comboLiveVideoRateQVGA.Size = new System.Drawing.Size(130, 21);
            this.comboLiveVideoRateQVGA.TabIndex = 1;
            // 
            // labelLabelLiveVideoRateQVGA
            // 
            this.labelLabelLiveVideoRateQVGA.BackColor = MainApp.TitleColor;
            this.labelLabelLiveVideoRateQVGA.Dock = DockStyle.Left;
            this.labelLabelLiveVideoRateQVGA.ForeColor = System.Drawing.Color.White;
            this.labelLabelLiveVideoRateQVGA.Location = new System.Drawing.Point(0, 0);
            this.labelLabelLiveVideoRateQVGA.Name = "labelLabelLiveVideoRateQVGA";
            this.labelLabelLiveVideoRateQVGA.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelLabelLiveVideoRateQVGA.Size = new System.Drawing.Size(280, 32);
            this.labelLabelLiveVideoRateQVGA.TabIndex = 0;
            this.labelLabelLiveVideoRateQVGA.Text = "ライブ配信レート(QVGA)";
            this.labelLabelLiveVideoRateQVGA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PageRecNetTransmission
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.Controls.Add(this.panelDdnsInterval);
            this.Controls.Add(this.panelPassword);
            this.Controls.Add(this.panelUserName);
            this.Controls.Add(this.panelHostName);
            this.Controls.Add(this.panelDdns);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.Name = "PageRecNetTransmission";
            this.Load += new System.EventHandler(this.PageRecNetTransmission_Load);
            this.panelDdns.ResumeLayout(false);
            this.panelHostName.ResumeLayout(false);
            this.panelPassword.ResumeLayout(false);
            this.panelUserName.ResumeLayout(false);
            this.panelDdnsInterval.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Panel panelDdns;
        private Label labelLiveVideoResolution;
        private Panel panelHostName;
        private Label labelBandwidthControl;
        private Panel panelPassword;
        private Label labelLiveVideoQualityRecResolution;
        private Panel panelUserName;
        private Label labelLiveVideoRateRecResolution;
        private Panel panelDdnsInterval;
        private ComboBoxExt comboLiveVideoRateQVGA;
        private Label labelLabelLiveVideoRateQVGA;
        private ComboBoxExt comboLiveVideoResolution;
        private ComboBoxExt comboBandwidthControl;
        private ComboBoxExt comboLiveVideoQualityRecResolution;
        private ComboBoxExt comboLiveVideoRateRecResolution;
    }
}
