namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    partial class CamRegistFormV43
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelPageLink = new System.Windows.Forms.Panel();
            this.linkLabelPage4 = new System.Windows.Forms.LinkLabel();
            this.linkLabelPage3 = new System.Windows.Forms.LinkLabel();
            this.linkLabelPage2 = new System.Windows.Forms.LinkLabel();
            this.linkLabelPage1 = new System.Windows.Forms.LinkLabel();
            this.panelRegCamTbl = new System.Windows.Forms.Panel();
            this.panelPortNoAll = new System.Windows.Forms.Panel();
            this.txtPortNoAll = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.panel5 = new System.Windows.Forms.Panel();
            this.comboQualityAll = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panel6 = new System.Windows.Forms.Panel();
            this.comboResolveAll = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panel7 = new System.Windows.Forms.Panel();
            this.comboRateAll = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panel1 = new System.Windows.Forms.Panel();
            this.comboMakerAll = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panel2 = new System.Windows.Forms.Panel();
            this.comboModelAll = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panel3 = new System.Windows.Forms.Panel();
            this.comboCompAll = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panel4 = new System.Windows.Forms.Panel();
            this.comboTmZoneAll = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelPairingCam = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelQuality = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelResolve = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelRate = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.panelCtls = new System.Windows.Forms.Panel();
            this.panelPairingCam = new System.Windows.Forms.Panel();
            this.comboPairingCam = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelQuality = new System.Windows.Forms.Panel();
            this.comboQuality = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelResolve = new System.Windows.Forms.Panel();
            this.comboResolve = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelRate = new System.Windows.Forms.Panel();
            this.comboRate = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelChNo = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.panelPass = new System.Windows.Forms.Panel();
            this.txtPass = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.panelUser = new System.Windows.Forms.Panel();
            this.txtUser = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.panelMaker = new System.Windows.Forms.Panel();
            this.comboMaker = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelCamTitle = new System.Windows.Forms.Panel();
            this.txtCamTitle = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.panelModel = new System.Windows.Forms.Panel();
            this.comboModel = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelPortNo = new System.Windows.Forms.Panel();
            this.txtPortNo = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.panelComp = new System.Windows.Forms.Panel();
            this.comboComp = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelAddr = new System.Windows.Forms.Panel();
            this.txtAddr = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.panelGroup = new System.Windows.Forms.Panel();
            this.comboGroup = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelTmZone = new System.Windows.Forms.Panel();
            this.comboTmZone = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelTmZone = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelPass = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelUser = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelCamTitle = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelGroup = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelPortNo = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelAddr = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelComp = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelModel = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelMaker = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelCh = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.panel8 = new System.Windows.Forms.Panel();
            this.txtUserAll = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.panel9 = new System.Windows.Forms.Panel();
            this.txtPassAll = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.panelPageLink.SuspendLayout();
            this.panelRegCamTbl.SuspendLayout();
            this.panelPortNoAll.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panelCtls.SuspendLayout();
            this.panelPairingCam.SuspendLayout();
            this.panelQuality.SuspendLayout();
            this.panelResolve.SuspendLayout();
            this.panelRate.SuspendLayout();
            this.panelPass.SuspendLayout();
            this.panelUser.SuspendLayout();
            this.panelMaker.SuspendLayout();
            this.panelCamTitle.SuspendLayout();
            this.panelModel.SuspendLayout();
            this.panelPortNo.SuspendLayout();
            this.panelComp.SuspendLayout();
            this.panelAddr.SuspendLayout();
            this.panelGroup.SuspendLayout();
            this.panelTmZone.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPageLink
            // 
            this.panelPageLink.Controls.Add(this.linkLabelPage4);
            this.panelPageLink.Controls.Add(this.linkLabelPage3);
            this.panelPageLink.Controls.Add(this.linkLabelPage2);
            this.panelPageLink.Controls.Add(this.linkLabelPage1);
            this.panelPageLink.Location = new System.Drawing.Point(392, 620);
            this.panelPageLink.Name = "panelPageLink";
            this.panelPageLink.Size = new System.Drawing.Size(233, 24);
            this.panelPageLink.TabIndex = 1;
            // 
            // linkLabelPage4
            // 
            this.linkLabelPage4.AutoSize = true;
            this.linkLabelPage4.DisabledLinkColor = System.Drawing.Color.Black;
            this.linkLabelPage4.LinkColor = System.Drawing.Color.White;
            this.linkLabelPage4.Location = new System.Drawing.Point(175, 2);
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
            this.linkLabelPage3.LinkColor = System.Drawing.Color.White;
            this.linkLabelPage3.Location = new System.Drawing.Point(116, 2);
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
            this.linkLabelPage2.LinkColor = System.Drawing.Color.White;
            this.linkLabelPage2.Location = new System.Drawing.Point(58, 1);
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
            this.linkLabelPage1.LinkColor = System.Drawing.Color.White;
            this.linkLabelPage1.Location = new System.Drawing.Point(7, 2);
            this.linkLabelPage1.Name = "linkLabelPage1";
            this.linkLabelPage1.Size = new System.Drawing.Size(43, 13);
            this.linkLabelPage1.TabIndex = 0;
            this.linkLabelPage1.TabStop = true;
            this.linkLabelPage1.Text = "1 - 16";
            // 
            // panelRegCamTbl
            // 
            this.panelRegCamTbl.AutoScroll = true;
            this.panelRegCamTbl.Controls.Add(this.panelPortNoAll);
            this.panelRegCamTbl.Controls.Add(this.panel9);
            this.panelRegCamTbl.Controls.Add(this.panel8);
            this.panelRegCamTbl.Controls.Add(this.panel5);
            this.panelRegCamTbl.Controls.Add(this.panel6);
            this.panelRegCamTbl.Controls.Add(this.panel7);
            this.panelRegCamTbl.Controls.Add(this.panel1);
            this.panelRegCamTbl.Controls.Add(this.panel2);
            this.panelRegCamTbl.Controls.Add(this.panel3);
            this.panelRegCamTbl.Controls.Add(this.panel4);
            this.panelRegCamTbl.Controls.Add(this.labelPairingCam);
            this.panelRegCamTbl.Controls.Add(this.labelQuality);
            this.panelRegCamTbl.Controls.Add(this.labelResolve);
            this.panelRegCamTbl.Controls.Add(this.labelRate);
            this.panelRegCamTbl.Controls.Add(this.panelCtls);
            this.panelRegCamTbl.Controls.Add(this.labelTmZone);
            this.panelRegCamTbl.Controls.Add(this.labelPass);
            this.panelRegCamTbl.Controls.Add(this.labelUser);
            this.panelRegCamTbl.Controls.Add(this.labelCamTitle);
            this.panelRegCamTbl.Controls.Add(this.labelGroup);
            this.panelRegCamTbl.Controls.Add(this.labelPortNo);
            this.panelRegCamTbl.Controls.Add(this.labelAddr);
            this.panelRegCamTbl.Controls.Add(this.labelComp);
            this.panelRegCamTbl.Controls.Add(this.labelModel);
            this.panelRegCamTbl.Controls.Add(this.labelMaker);
            this.panelRegCamTbl.Controls.Add(this.labelCh);
            this.panelRegCamTbl.Location = new System.Drawing.Point(2, 20);
            this.panelRegCamTbl.Name = "panelRegCamTbl";
            this.panelRegCamTbl.Size = new System.Drawing.Size(1011, 591);
            this.panelRegCamTbl.TabIndex = 0;
            // 
            // panelPortNoAll
            // 
            this.panelPortNoAll.BackColor = MainApp.SettingColor;
            this.panelPortNoAll.Controls.Add(this.txtPortNoAll);
            this.panelPortNoAll.Location = new System.Drawing.Point(491, 48);
            this.panelPortNoAll.Name = "panelPortNoAll";
            this.panelPortNoAll.Size = new System.Drawing.Size(69, 29);
            this.panelPortNoAll.TabIndex = 20;
            // 
            // txtPortNoAll
            // 
            this.txtPortNoAll.EnableCopyPaste = true;
            this.txtPortNoAll.LimitedMode = true;
            this.txtPortNoAll.Location = new System.Drawing.Point(5, 5);
            this.txtPortNoAll.Name = "txtPortNoAll";
            this.txtPortNoAll.Size = new System.Drawing.Size(60, 20);
            this.txtPortNoAll.TabIndex = 0;
            this.txtPortNoAll.ValidCharcters = "";
            // 
            // panel5
            // 
            this.panel5.BackColor = MainApp.SettingColor;
            this.panel5.Controls.Add(this.comboQualityAll);
            this.panel5.Location = new System.Drawing.Point(1280, 38);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(85, 29);
            this.panel5.TabIndex = 23;
            // 
            // comboQualityAll
            // 
            this.comboQualityAll.DropDownHeight = 510;
            this.comboQualityAll.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboQualityAll.FormattingEnabled = true;
            this.comboQualityAll.IntegralHeight = false;
            this.comboQualityAll.Location = new System.Drawing.Point(4, 4);
            this.comboQualityAll.Name = "comboQualityAll";
            this.comboQualityAll.Size = new System.Drawing.Size(77, 21);
            this.comboQualityAll.TabIndex = 0;
            // 
            // panel6
            // 
            this.panel6.BackColor = MainApp.SettingColor;
            this.panel6.Controls.Add(this.comboResolveAll);
            this.panel6.Location = new System.Drawing.Point(1182, 38);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(97, 29);
            this.panel6.TabIndex = 22;
            // 
            // comboResolveAll
            // 
            this.comboResolveAll.DropDownHeight = 510;
            this.comboResolveAll.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboResolveAll.FormattingEnabled = true;
            this.comboResolveAll.IntegralHeight = false;
            this.comboResolveAll.Location = new System.Drawing.Point(4, 4);
            this.comboResolveAll.Name = "comboResolveAll";
            this.comboResolveAll.Size = new System.Drawing.Size(89, 21);
            this.comboResolveAll.TabIndex = 0;
            // 
            // panel7
            // 
            this.panel7.BackColor = MainApp.SettingColor;
            this.panel7.Controls.Add(this.comboRateAll);
            this.panel7.Location = new System.Drawing.Point(1096, 38);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(85, 29);
            this.panel7.TabIndex = 21;
            // 
            // comboRateAll
            // 
            this.comboRateAll.DropDownHeight = 510;
            this.comboRateAll.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRateAll.FormattingEnabled = true;
            this.comboRateAll.IntegralHeight = false;
            this.comboRateAll.Location = new System.Drawing.Point(4, 4);
            this.comboRateAll.Name = "comboRateAll";
            this.comboRateAll.Size = new System.Drawing.Size(77, 21);
            this.comboRateAll.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = MainApp.SettingColor;
            this.panel1.Controls.Add(this.comboMakerAll);
            this.panel1.Location = new System.Drawing.Point(68, 48);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(94, 29);
            this.panel1.TabIndex = 17;
            // 
            // comboMakerAll
            // 
            this.comboMakerAll.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMakerAll.FormattingEnabled = true;
            this.comboMakerAll.Location = new System.Drawing.Point(4, 4);
            this.comboMakerAll.Name = "comboMakerAll";
            this.comboMakerAll.Size = new System.Drawing.Size(87, 21);
            this.comboMakerAll.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = MainApp.SettingColor;
            this.panel2.Controls.Add(this.comboModelAll);
            this.panel2.Location = new System.Drawing.Point(163, 48);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(119, 29);
            this.panel2.TabIndex = 18;
            // 
            // comboModelAll
            // 
            this.comboModelAll.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboModelAll.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboModelAll.DropDownHeight = 420;
            this.comboModelAll.FormattingEnabled = true;
            this.comboModelAll.IntegralHeight = false;
            this.comboModelAll.Location = new System.Drawing.Point(4, 4);
            this.comboModelAll.MaxDropDownItems = 20;
            this.comboModelAll.Name = "comboModelAll";
            this.comboModelAll.Size = new System.Drawing.Size(111, 21);
            this.comboModelAll.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.BackColor = MainApp.SettingColor;
            this.panel3.Controls.Add(this.comboCompAll);
            this.panel3.Location = new System.Drawing.Point(283, 48);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(94, 29);
            this.panel3.TabIndex = 19;
            // 
            // comboCompAll
            // 
            this.comboCompAll.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCompAll.FormattingEnabled = true;
            this.comboCompAll.Location = new System.Drawing.Point(5, 4);
            this.comboCompAll.Name = "comboCompAll";
            this.comboCompAll.Size = new System.Drawing.Size(85, 21);
            this.comboCompAll.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.BackColor = MainApp.SettingColor;
            this.panel4.Controls.Add(this.comboTmZoneAll);
            this.panel4.Location = new System.Drawing.Point(914, 48);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(95, 29);
            this.panel4.TabIndex = 23;
            // 
            // comboTmZoneAll
            // 
            this.comboTmZoneAll.DropDownHeight = 510;
            this.comboTmZoneAll.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTmZoneAll.FormattingEnabled = true;
            this.comboTmZoneAll.IntegralHeight = false;
            this.comboTmZoneAll.Location = new System.Drawing.Point(4, 4);
            this.comboTmZoneAll.Name = "comboTmZoneAll";
            this.comboTmZoneAll.Size = new System.Drawing.Size(87, 21);
            this.comboTmZoneAll.TabIndex = 0;
            // 
            // labelPairingCam
            // 
            this.labelPairingCam.AutoEllipsis = true;
            this.labelPairingCam.BackColor = MainApp.TitleColor;
            this.labelPairingCam.FixedDraw = false;
            this.labelPairingCam.ForeColor = System.Drawing.Color.White;
            this.labelPairingCam.Location = new System.Drawing.Point(1010, 0);
            this.labelPairingCam.Name = "labelPairingCam";
            this.labelPairingCam.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelPairingCam.Size = new System.Drawing.Size(85, 34);
            this.labelPairingCam.TabIndex = 16;
            this.labelPairingCam.Text = "マイク連携";
            this.labelPairingCam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelQuality
            // 
            this.labelQuality.AutoEllipsis = true;
            this.labelQuality.BackColor = MainApp.TitleColor;
            this.labelQuality.FixedDraw = false;
            this.labelQuality.ForeColor = System.Drawing.Color.White;
            this.labelQuality.Location = new System.Drawing.Point(1280, 0);
            this.labelQuality.Name = "labelQuality";
            this.labelQuality.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelQuality.Size = new System.Drawing.Size(85, 34);
            this.labelQuality.TabIndex = 13;
            this.labelQuality.Text = "画質";
            this.labelQuality.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelResolve
            // 
            this.labelResolve.AutoEllipsis = true;
            this.labelResolve.BackColor = MainApp.TitleColor;
            this.labelResolve.FixedDraw = false;
            this.labelResolve.ForeColor = System.Drawing.Color.White;
            this.labelResolve.Location = new System.Drawing.Point(1182, 0);
            this.labelResolve.Name = "labelResolve";
            this.labelResolve.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelResolve.Size = new System.Drawing.Size(97, 34);
            this.labelResolve.TabIndex = 12;
            this.labelResolve.Text = "解像度";
            this.labelResolve.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelRate
            // 
            this.labelRate.AutoEllipsis = true;
            this.labelRate.BackColor = MainApp.TitleColor;
            this.labelRate.FixedDraw = false;
            this.labelRate.ForeColor = System.Drawing.Color.White;
            this.labelRate.Location = new System.Drawing.Point(1096, 0);
            this.labelRate.Name = "labelRate";
            this.labelRate.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelRate.Size = new System.Drawing.Size(85, 34);
            this.labelRate.TabIndex = 11;
            this.labelRate.Text = "レート";
            this.labelRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelCtls
            // 
            this.panelCtls.Controls.Add(this.panelPairingCam);
            this.panelCtls.Controls.Add(this.panelQuality);
            this.panelCtls.Controls.Add(this.panelResolve);
            this.panelCtls.Controls.Add(this.panelRate);
            this.panelCtls.Controls.Add(this.labelChNo);
            this.panelCtls.Controls.Add(this.panelPass);
            this.panelCtls.Controls.Add(this.panelUser);
            this.panelCtls.Controls.Add(this.panelMaker);
            this.panelCtls.Controls.Add(this.panelCamTitle);
            this.panelCtls.Controls.Add(this.panelModel);
            this.panelCtls.Controls.Add(this.panelPortNo);
            this.panelCtls.Controls.Add(this.panelComp);
            this.panelCtls.Controls.Add(this.panelAddr);
            this.panelCtls.Controls.Add(this.panelGroup);
            this.panelCtls.Controls.Add(this.panelTmZone);
            this.panelCtls.Location = new System.Drawing.Point(1, 81);
            this.panelCtls.Name = "panelCtls";
            this.panelCtls.Size = new System.Drawing.Size(1364, 30);
            this.panelCtls.TabIndex = 0;
            // 
            // panelPairingCam
            // 
            this.panelPairingCam.BackColor = MainApp.SettingColor;
            this.panelPairingCam.Controls.Add(this.comboPairingCam);
            this.panelPairingCam.Location = new System.Drawing.Point(1009, 0);
            this.panelPairingCam.Name = "panelPairingCam";
            this.panelPairingCam.Size = new System.Drawing.Size(85, 29);
            this.panelPairingCam.TabIndex = 17;
            // 
            // comboPairingCam
            // 
            this.comboPairingCam.DropDownHeight = 510;
            this.comboPairingCam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPairingCam.FormattingEnabled = true;
            this.comboPairingCam.IntegralHeight = false;
            this.comboPairingCam.Location = new System.Drawing.Point(4, 4);
            this.comboPairingCam.Name = "comboPairingCam";
            this.comboPairingCam.Size = new System.Drawing.Size(77, 21);
            this.comboPairingCam.TabIndex = 0;
            // 
            // panelQuality
            // 
            this.panelQuality.BackColor = MainApp.SettingColor;
            this.panelQuality.Controls.Add(this.comboQuality);
            this.panelQuality.Location = new System.Drawing.Point(1279, 0);
            this.panelQuality.Name = "panelQuality";
            this.panelQuality.Size = new System.Drawing.Size(85, 29);
            this.panelQuality.TabIndex = 15;
            // 
            // comboQuality
            // 
            this.comboQuality.DropDownHeight = 510;
            this.comboQuality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboQuality.FormattingEnabled = true;
            this.comboQuality.IntegralHeight = false;
            this.comboQuality.Location = new System.Drawing.Point(4, 4);
            this.comboQuality.Name = "comboQuality";
            this.comboQuality.Size = new System.Drawing.Size(77, 21);
            this.comboQuality.TabIndex = 0;
            // 
            // panelResolve
            // 
            this.panelResolve.BackColor = MainApp.SettingColor;
            this.panelResolve.Controls.Add(this.comboResolve);
            this.panelResolve.Location = new System.Drawing.Point(1181, 0);
            this.panelResolve.Name = "panelResolve";
            this.panelResolve.Size = new System.Drawing.Size(97, 29);
            this.panelResolve.TabIndex = 14;
            // 
            // comboResolve
            // 
            this.comboResolve.DropDownHeight = 510;
            this.comboResolve.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboResolve.FormattingEnabled = true;
            this.comboResolve.IntegralHeight = false;
            this.comboResolve.Location = new System.Drawing.Point(4, 4);
            this.comboResolve.Name = "comboResolve";
            this.comboResolve.Size = new System.Drawing.Size(89, 21);
            this.comboResolve.TabIndex = 0;
            // 
            // panelRate
            // 
            this.panelRate.BackColor = MainApp.SettingColor;
            this.panelRate.Controls.Add(this.comboRate);
            this.panelRate.Location = new System.Drawing.Point(1095, 0);
            this.panelRate.Name = "panelRate";
            this.panelRate.Size = new System.Drawing.Size(85, 29);
            this.panelRate.TabIndex = 11;
            // 
            // comboRate
            // 
            this.comboRate.DropDownHeight = 510;
            this.comboRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRate.FormattingEnabled = true;
            this.comboRate.IntegralHeight = false;
            this.comboRate.Location = new System.Drawing.Point(4, 4);
            this.comboRate.Name = "comboRate";
            this.comboRate.Size = new System.Drawing.Size(77, 21);
            this.comboRate.TabIndex = 0;
            // 
            // labelChNo
            // 
            this.labelChNo.BackColor = MainApp.TitleColor;
            this.labelChNo.FixedDraw = false;
            this.labelChNo.ForeColor = System.Drawing.Color.White;
            this.labelChNo.Location = new System.Drawing.Point(3, 0);
            this.labelChNo.Name = "labelChNo";
            this.labelChNo.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelChNo.Size = new System.Drawing.Size(64, 29);
            this.labelChNo.TabIndex = 0;
            this.labelChNo.Text = "1";
            this.labelChNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelPass
            // 
            this.panelPass.BackColor = MainApp.SettingColor;
            this.panelPass.Controls.Add(this.txtPass);
            this.panelPass.Location = new System.Drawing.Point(823, 0);
            this.panelPass.Name = "panelPass";
            this.panelPass.Size = new System.Drawing.Size(89, 29);
            this.panelPass.TabIndex = 9;
            // 
            // txtPass
            // 
            this.txtPass.EnableCopyPaste = true;
            this.txtPass.LimitedMode = true;
            this.txtPass.Location = new System.Drawing.Point(4, 5);
            this.txtPass.Name = "txtPass";
            this.txtPass.Size = new System.Drawing.Size(81, 20);
            this.txtPass.TabIndex = 0;
            this.txtPass.ValidCharcters = "";
            // 
            // panelUser
            // 
            this.panelUser.BackColor = MainApp.SettingColor;
            this.panelUser.Controls.Add(this.txtUser);
            this.panelUser.Location = new System.Drawing.Point(734, 0);
            this.panelUser.Name = "panelUser";
            this.panelUser.Size = new System.Drawing.Size(88, 29);
            this.panelUser.TabIndex = 8;
            // 
            // txtUser
            // 
            this.txtUser.EnableCopyPaste = true;
            this.txtUser.LimitedMode = true;
            this.txtUser.Location = new System.Drawing.Point(4, 5);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(80, 20);
            this.txtUser.TabIndex = 0;
            this.txtUser.ValidCharcters = "";
            // 
            // panelMaker
            // 
            this.panelMaker.BackColor = MainApp.SettingColor;
            this.panelMaker.Controls.Add(this.comboMaker);
            this.panelMaker.Location = new System.Drawing.Point(67, 0);
            this.panelMaker.Name = "panelMaker";
            this.panelMaker.Size = new System.Drawing.Size(94, 29);
            this.panelMaker.TabIndex = 1;
            // 
            // comboMaker
            // 
            this.comboMaker.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMaker.FormattingEnabled = true;
            this.comboMaker.Location = new System.Drawing.Point(4, 4);
            this.comboMaker.Name = "comboMaker";
            this.comboMaker.Size = new System.Drawing.Size(87, 21);
            this.comboMaker.TabIndex = 0;
            // 
            // panelCamTitle
            // 
            this.panelCamTitle.BackColor = MainApp.SettingColor;
            this.panelCamTitle.Controls.Add(this.txtCamTitle);
            this.panelCamTitle.Location = new System.Drawing.Point(618, 0);
            this.panelCamTitle.Name = "panelCamTitle";
            this.panelCamTitle.Size = new System.Drawing.Size(115, 29);
            this.panelCamTitle.TabIndex = 7;
            // 
            // txtCamTitle
            // 
            this.txtCamTitle.EnableCopyPaste = true;
            this.txtCamTitle.LimitedMode = true;
            this.txtCamTitle.Location = new System.Drawing.Point(5, 4);
            this.txtCamTitle.Name = "txtCamTitle";
            this.txtCamTitle.Size = new System.Drawing.Size(106, 20);
            this.txtCamTitle.TabIndex = 0;
            this.txtCamTitle.ValidCharcters = "";
            // 
            // panelModel
            // 
            this.panelModel.BackColor = MainApp.SettingColor;
            this.panelModel.Controls.Add(this.comboModel);
            this.panelModel.Location = new System.Drawing.Point(162, 0);
            this.panelModel.Name = "panelModel";
            this.panelModel.Size = new System.Drawing.Size(119, 29);
            this.panelModel.TabIndex = 2;
            // 
            // comboModel
            // 
            this.comboModel.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboModel.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboModel.DropDownHeight = 420;
            this.comboModel.FormattingEnabled = true;
            this.comboModel.IntegralHeight = false;
            this.comboModel.Location = new System.Drawing.Point(4, 4);
            this.comboModel.MaxDropDownItems = 20;
            this.comboModel.Name = "comboModel";
            this.comboModel.Size = new System.Drawing.Size(111, 21);
            this.comboModel.TabIndex = 0;
            // 
            // panelPortNo
            // 
            this.panelPortNo.BackColor = MainApp.SettingColor;
            this.panelPortNo.Controls.Add(this.txtPortNo);
            this.panelPortNo.Location = new System.Drawing.Point(491, 0);
            this.panelPortNo.Name = "panelPortNo";
            this.panelPortNo.Size = new System.Drawing.Size(69, 29);
            this.panelPortNo.TabIndex = 5;
            // 
            // txtPortNo
            // 
            this.txtPortNo.EnableCopyPaste = true;
            this.txtPortNo.LimitedMode = true;
            this.txtPortNo.Location = new System.Drawing.Point(5, 5);
            this.txtPortNo.Name = "txtPortNo";
            this.txtPortNo.Size = new System.Drawing.Size(60, 20);
            this.txtPortNo.TabIndex = 0;
            this.txtPortNo.ValidCharcters = "";
            // 
            // panelComp
            // 
            this.panelComp.BackColor = MainApp.SettingColor;
            this.panelComp.Controls.Add(this.comboComp);
            this.panelComp.Location = new System.Drawing.Point(282, 0);
            this.panelComp.Name = "panelComp";
            this.panelComp.Size = new System.Drawing.Size(94, 29);
            this.panelComp.TabIndex = 3;
            // 
            // comboComp
            // 
            this.comboComp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboComp.FormattingEnabled = true;
            this.comboComp.Location = new System.Drawing.Point(5, 4);
            this.comboComp.Name = "comboComp";
            this.comboComp.Size = new System.Drawing.Size(85, 21);
            this.comboComp.TabIndex = 0;
            // 
            // panelAddr
            // 
            this.panelAddr.BackColor = MainApp.SettingColor;
            this.panelAddr.Controls.Add(this.txtAddr);
            this.panelAddr.Location = new System.Drawing.Point(377, 0);
            this.panelAddr.Name = "panelAddr";
            this.panelAddr.Size = new System.Drawing.Size(113, 29);
            this.panelAddr.TabIndex = 4;
            // 
            // txtAddr
            // 
            this.txtAddr.EnableCopyPaste = true;
            this.txtAddr.LimitedMode = true;
            this.txtAddr.Location = new System.Drawing.Point(5, 5);
            this.txtAddr.Name = "txtAddr";
            this.txtAddr.Size = new System.Drawing.Size(104, 20);
            this.txtAddr.TabIndex = 0;
            this.txtAddr.ValidCharcters = "";
            // 
            // panelGroup
            // 
            this.panelGroup.BackColor = MainApp.SettingColor;
            this.panelGroup.Controls.Add(this.comboGroup);
            this.panelGroup.Location = new System.Drawing.Point(561, 0);
            this.panelGroup.Name = "panelGroup";
            this.panelGroup.Size = new System.Drawing.Size(56, 29);
            this.panelGroup.TabIndex = 6;
            // 
            // comboGroup
            // 
            this.comboGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboGroup.FormattingEnabled = true;
            this.comboGroup.Location = new System.Drawing.Point(4, 4);
            this.comboGroup.Name = "comboGroup";
            this.comboGroup.Size = new System.Drawing.Size(48, 21);
            this.comboGroup.TabIndex = 0;
            // 
            // panelTmZone
            // 
            this.panelTmZone.BackColor = MainApp.SettingColor;
            this.panelTmZone.Controls.Add(this.comboTmZone);
            this.panelTmZone.Location = new System.Drawing.Point(913, 0);
            this.panelTmZone.Name = "panelTmZone";
            this.panelTmZone.Size = new System.Drawing.Size(95, 29);
            this.panelTmZone.TabIndex = 10;
            // 
            // comboTmZone
            // 
            this.comboTmZone.DropDownHeight = 510;
            this.comboTmZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboTmZone.FormattingEnabled = true;
            this.comboTmZone.IntegralHeight = false;
            this.comboTmZone.Location = new System.Drawing.Point(4, 4);
            this.comboTmZone.Name = "comboTmZone";
            this.comboTmZone.Size = new System.Drawing.Size(87, 21);
            this.comboTmZone.TabIndex = 0;
            // 
            // labelTmZone
            // 
            this.labelTmZone.AutoEllipsis = true;
            this.labelTmZone.BackColor = MainApp.TitleColor;
            this.labelTmZone.FixedDraw = false;
            this.labelTmZone.ForeColor = System.Drawing.Color.White;
            this.labelTmZone.Location = new System.Drawing.Point(914, 0);
            this.labelTmZone.Name = "labelTmZone";
            this.labelTmZone.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelTmZone.Size = new System.Drawing.Size(95, 44);
            this.labelTmZone.TabIndex = 10;
            this.labelTmZone.Text = "タイムゾーン";
            this.labelTmZone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelPass
            // 
            this.labelPass.AutoEllipsis = true;
            this.labelPass.BackColor = MainApp.TitleColor;
            this.labelPass.FixedDraw = false;
            this.labelPass.ForeColor = System.Drawing.Color.White;
            this.labelPass.Location = new System.Drawing.Point(824, 0);
            this.labelPass.Name = "labelPass";
            this.labelPass.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelPass.Size = new System.Drawing.Size(89, 45);
            this.labelPass.TabIndex = 10;
            this.labelPass.Text = "パスワード";
            this.labelPass.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelUser
            // 
            this.labelUser.AutoEllipsis = true;
            this.labelUser.BackColor = MainApp.TitleColor;
            this.labelUser.FixedDraw = false;
            this.labelUser.ForeColor = System.Drawing.Color.White;
            this.labelUser.Location = new System.Drawing.Point(735, 0);
            this.labelUser.Name = "labelUser";
            this.labelUser.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelUser.Size = new System.Drawing.Size(88, 44);
            this.labelUser.TabIndex = 10;
            this.labelUser.Text = "ユーザー名";
            this.labelUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCamTitle
            // 
            this.labelCamTitle.AutoEllipsis = true;
            this.labelCamTitle.BackColor = MainApp.TitleColor;
            this.labelCamTitle.FixedDraw = false;
            this.labelCamTitle.ForeColor = System.Drawing.Color.White;
            this.labelCamTitle.Location = new System.Drawing.Point(619, 0);
            this.labelCamTitle.Name = "labelCamTitle";
            this.labelCamTitle.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelCamTitle.Size = new System.Drawing.Size(115, 44);
            this.labelCamTitle.TabIndex = 10;
            this.labelCamTitle.Text = "カメラタイトル";
            this.labelCamTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelGroup
            // 
            this.labelGroup.AutoEllipsis = true;
            this.labelGroup.BackColor = MainApp.TitleColor;
            this.labelGroup.FixedDraw = false;
            this.labelGroup.ForeColor = System.Drawing.Color.White;
            this.labelGroup.Location = new System.Drawing.Point(562, 0);
            this.labelGroup.Name = "labelGroup";
            this.labelGroup.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelGroup.Size = new System.Drawing.Size(56, 44);
            this.labelGroup.TabIndex = 10;
            this.labelGroup.Text = "グループ";
            this.labelGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelPortNo
            // 
            this.labelPortNo.AutoEllipsis = true;
            this.labelPortNo.BackColor = MainApp.TitleColor;
            this.labelPortNo.FixedDraw = false;
            this.labelPortNo.ForeColor = System.Drawing.Color.White;
            this.labelPortNo.Location = new System.Drawing.Point(492, 0);
            this.labelPortNo.Name = "labelPortNo";
            this.labelPortNo.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.labelPortNo.Size = new System.Drawing.Size(69, 44);
            this.labelPortNo.TabIndex = 10;
            this.labelPortNo.Text = "ポート番号";
            this.labelPortNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAddr
            // 
            this.labelAddr.AutoEllipsis = true;
            this.labelAddr.BackColor = MainApp.TitleColor;
            this.labelAddr.FixedDraw = false;
            this.labelAddr.ForeColor = System.Drawing.Color.White;
            this.labelAddr.Location = new System.Drawing.Point(378, 0);
            this.labelAddr.Name = "labelAddr";
            this.labelAddr.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelAddr.Size = new System.Drawing.Size(113, 44);
            this.labelAddr.TabIndex = 10;
            this.labelAddr.Text = "アドレス";
            this.labelAddr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelComp
            // 
            this.labelComp.AutoEllipsis = true;
            this.labelComp.BackColor = MainApp.TitleColor;
            this.labelComp.FixedDraw = false;
            this.labelComp.ForeColor = System.Drawing.Color.White;
            this.labelComp.Location = new System.Drawing.Point(283, 0);
            this.labelComp.Name = "labelComp";
            this.labelComp.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelComp.Size = new System.Drawing.Size(94, 44);
            this.labelComp.TabIndex = 10;
            this.labelComp.Text = "圧縮方式";
            this.labelComp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelModel
            // 
            this.labelModel.AutoEllipsis = true;
            this.labelModel.BackColor = MainApp.TitleColor;
            this.labelModel.FixedDraw = false;
            this.labelModel.ForeColor = System.Drawing.Color.White;
            this.labelModel.Location = new System.Drawing.Point(163, 0);
            this.labelModel.Name = "labelModel";
            this.labelModel.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelModel.Size = new System.Drawing.Size(119, 44);
            this.labelModel.TabIndex = 10;
            this.labelModel.Text = "カメラ品番";
            this.labelModel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMaker
            // 
            this.labelMaker.AutoEllipsis = true;
            this.labelMaker.BackColor = MainApp.TitleColor;
            this.labelMaker.FixedDraw = false;
            this.labelMaker.ForeColor = System.Drawing.Color.White;
            this.labelMaker.Location = new System.Drawing.Point(68, 0);
            this.labelMaker.Name = "labelMaker";
            this.labelMaker.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelMaker.Size = new System.Drawing.Size(94, 44);
            this.labelMaker.TabIndex = 10;
            this.labelMaker.Text = "メーカー";
            this.labelMaker.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCh
            // 
            this.labelCh.AutoEllipsis = true;
            this.labelCh.BackColor = MainApp.TitleColor;
            this.labelCh.FixedDraw = false;
            this.labelCh.ForeColor = System.Drawing.Color.White;
            this.labelCh.Location = new System.Drawing.Point(3, 0);
            this.labelCh.Name = "labelCh";
            this.labelCh.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelCh.Size = new System.Drawing.Size(64, 44);
            this.labelCh.TabIndex = 10;
            this.labelCh.Text = "カメラ";
            this.labelCh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.Location = new System.Drawing.Point(925, 620);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.Location = new System.Drawing.Point(830, 620);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 25);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "設定保存";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panel8
            // 
            this.panel8.BackColor = MainApp.SettingColor;
            this.panel8.Controls.Add(this.txtUserAll);
            this.panel8.Location = new System.Drawing.Point(735, 48);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(88, 29);
            this.panel8.TabIndex = 21;
            // 
            // txtUserAll
            // 
            this.txtUserAll.EnableCopyPaste = true;
            this.txtUserAll.LimitedMode = true;
            this.txtUserAll.Location = new System.Drawing.Point(4, 5);
            this.txtUserAll.Name = "txtUserAll";
            this.txtUserAll.Size = new System.Drawing.Size(80, 20);
            this.txtUserAll.TabIndex = 0;
            this.txtUserAll.ValidCharcters = "";
            // 
            // panel9
            // 
            this.panel9.BackColor = MainApp.SettingColor;
            this.panel9.Controls.Add(this.txtPassAll);
            this.panel9.Location = new System.Drawing.Point(824, 48);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(89, 29);
            this.panel9.TabIndex = 22;
            // 
            // txtPassAll
            // 
            this.txtPassAll.EnableCopyPaste = true;
            this.txtPassAll.LimitedMode = true;
            this.txtPassAll.Location = new System.Drawing.Point(4, 5);
            this.txtPassAll.Name = "txtPassAll";
            this.txtPassAll.Size = new System.Drawing.Size(81, 20);
            this.txtPassAll.TabIndex = 0;
            this.txtPassAll.ValidCharcters = "";
            // 
            // CamRegistFormV43
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.ClientSize = new System.Drawing.Size(1016, 653);
            this.Controls.Add(this.panelPageLink);
            this.Controls.Add(this.panelRegCamTbl);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "CamRegistFormV43";
            this.Load += new System.EventHandler(this.CamRegistFormV43_Load);
            this.panelPageLink.ResumeLayout(false);
            this.panelPageLink.PerformLayout();
            this.panelRegCamTbl.ResumeLayout(false);
            this.panelPortNoAll.ResumeLayout(false);
            this.panelPortNoAll.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panelCtls.ResumeLayout(false);
            this.panelPairingCam.ResumeLayout(false);
            this.panelQuality.ResumeLayout(false);
            this.panelResolve.ResumeLayout(false);
            this.panelRate.ResumeLayout(false);
            this.panelPass.ResumeLayout(false);
            this.panelPass.PerformLayout();
            this.panelUser.ResumeLayout(false);
            this.panelUser.PerformLayout();
            this.panelMaker.ResumeLayout(false);
            this.panelCamTitle.ResumeLayout(false);
            this.panelCamTitle.PerformLayout();
            this.panelModel.ResumeLayout(false);
            this.panelPortNo.ResumeLayout(false);
            this.panelPortNo.PerformLayout();
            this.panelComp.ResumeLayout(false);
            this.panelAddr.ResumeLayout(false);
            this.panelAddr.PerformLayout();
            this.panelGroup.ResumeLayout(false);
            this.panelTmZone.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel panelRegCamTbl;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelCh;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelPortNo;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelAddr;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelComp;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelModel;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelMaker;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelTmZone;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelUser;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelCamTitle;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelGroup;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelChNo;
        private System.Windows.Forms.Panel panelMaker;
        private System.Windows.Forms.Panel panelUser;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtUser;
        private System.Windows.Forms.Panel panelCamTitle;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtCamTitle;
        private System.Windows.Forms.Panel panelPortNo;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtPortNo;
        private System.Windows.Forms.Panel panelAddr;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtAddr;
        private System.Windows.Forms.Panel panelTmZone;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboTmZone;
        private System.Windows.Forms.Panel panelGroup;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboGroup;
        private System.Windows.Forms.Panel panelComp;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboComp;
        private System.Windows.Forms.Panel panelModel;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboModel;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboMaker;
        private System.Windows.Forms.Panel panelPageLink;
        private System.Windows.Forms.LinkLabel linkLabelPage4;
        private System.Windows.Forms.LinkLabel linkLabelPage3;
        private System.Windows.Forms.LinkLabel linkLabelPage2;
        private System.Windows.Forms.LinkLabel linkLabelPage1;
        private System.Windows.Forms.Panel panelCtls;
        private System.Windows.Forms.Panel panelPass;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtPass;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelPass;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelRate;
        private System.Windows.Forms.Panel panelRate;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboRate;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelResolve;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelQuality;
        private System.Windows.Forms.Panel panelQuality;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboQuality;
        private System.Windows.Forms.Panel panelResolve;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboResolve;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelPairingCam;
        private System.Windows.Forms.Panel panelPairingCam;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboPairingCam;
        private System.Windows.Forms.Panel panel1;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboMakerAll;
        private System.Windows.Forms.Panel panel2;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboModelAll;
        private System.Windows.Forms.Panel panel3;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboCompAll;
        private System.Windows.Forms.Panel panel4;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboTmZoneAll;
        private System.Windows.Forms.Panel panel5;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboQualityAll;
        private System.Windows.Forms.Panel panel6;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboResolveAll;
        private System.Windows.Forms.Panel panel7;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboRateAll;
        private System.Windows.Forms.Panel panel9;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtPassAll;
        private System.Windows.Forms.Panel panel8;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtUserAll;
        private System.Windows.Forms.Panel panelPortNoAll;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtPortNoAll;
    }
}
