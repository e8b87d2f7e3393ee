namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    partial class SchProgramEditForm2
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelComp = new Bus.AdminConsole.AcForms.LabelExt();
            this.labelModel = new Bus.AdminConsole.AcForms.LabelExt();
            this.labelCh = new Bus.AdminConsole.AcForms.LabelExt();
            this.labelLiveRate = new System.Windows.Forms.Label();
            this.labelLiveAudio = new System.Windows.Forms.Label();
            this.labelManRec = new System.Windows.Forms.Label();
            this.labelSchRec = new System.Windows.Forms.Label();
            this.labelPreRecRate = new System.Windows.Forms.Label();
            this.labelPreRecTime = new System.Windows.Forms.Label();
            this.labelPostRecRate = new System.Windows.Forms.Label();
            this.labelPostRecTime = new System.Windows.Forms.Label();
            this.labelRecAudio = new System.Windows.Forms.Label();
            this.labelSdRec = new System.Windows.Forms.Label();
            this.panelModel = new System.Windows.Forms.Panel();
            this.labelModeltext = new Bus.AdminConsole.AcForms.LabelExt();
            this.panelComp = new System.Windows.Forms.Panel();
            this.labelComptext = new Bus.AdminConsole.AcForms.LabelExt();
            this.labelChNo = new Bus.AdminConsole.AcForms.LabelExt();
            this.panelSdRec = new System.Windows.Forms.Panel();
            this.comboSdRec = new Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelRecAudio = new System.Windows.Forms.Panel();
            this.comboRecAudio = new Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelPostRecTime = new System.Windows.Forms.Panel();
            this.comboPostRecTime = new Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelPostRecRate = new System.Windows.Forms.Panel();
            this.comboPostRecRate = new Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelPreRecTime = new System.Windows.Forms.Panel();
            this.comboPreRecTime = new Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelPreRecRate = new System.Windows.Forms.Panel();
            this.comboPreRecRate = new Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelSchRec = new System.Windows.Forms.Panel();
            this.comboSchRec = new Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelManRec = new System.Windows.Forms.Panel();
            this.comboManRec = new Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelLiveAudio = new System.Windows.Forms.Panel();
            this.comboLiveAudio = new Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelLiveRate = new System.Windows.Forms.Panel();
            this.comboLiveRate = new Bus.AdminConsole.AcForms.ComboBoxExt();
            this.linkLabelPage2 = new System.Windows.Forms.LinkLabel();
            this.linkLabelPage1 = new System.Windows.Forms.LinkLabel();
            this.panelRegCamTbl = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.comboSdRecAll = new Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panel2 = new System.Windows.Forms.Panel();
            this.comboPostRecTimeAll = new Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panel3 = new System.Windows.Forms.Panel();
            this.comboLiveAudioAll = new Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panel4 = new System.Windows.Forms.Panel();
            this.comboLiveRateAll = new Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panel5 = new System.Windows.Forms.Panel();
            this.comboManRecAll = new Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panel6 = new System.Windows.Forms.Panel();
            this.comboPreRecTimeAll = new Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panel7 = new System.Windows.Forms.Panel();
            this.comboPostRecRateAll = new Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panel8 = new System.Windows.Forms.Panel();
            this.comboRecAudioAll = new Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panel9 = new System.Windows.Forms.Panel();
            this.comboSchRecAll = new Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panel10 = new System.Windows.Forms.Panel();
            this.comboPreRecRateAll = new Bus.AdminConsole.AcForms.ComboBoxExt();
            this.panelCtls = new System.Windows.Forms.Panel();
            this.linkLabelPage4 = new System.Windows.Forms.LinkLabel();
            this.linkLabelPage3 = new System.Windows.Forms.LinkLabel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.panelModel.SuspendLayout();
            this.panelComp.SuspendLayout();
            this.panelSdRec.SuspendLayout();
            this.panelRecAudio.SuspendLayout();
            this.panelPostRecTime.SuspendLayout();
            this.panelPostRecRate.SuspendLayout();
            this.panelPreRecTime.SuspendLayout();
            this.panelPreRecRate.SuspendLayout();
            this.panelSchRec.SuspendLayout();
            this.panelManRec.SuspendLayout();
            this.panelLiveAudio.SuspendLayout();
            this.panelLiveRate.SuspendLayout();
            this.panelRegCamTbl.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panelCtls.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelComp
            // 
            this.labelComp.AutoEllipsis = true;
            this.labelComp.BackColor = MainApp.TitleColor;
            this.labelComp.FixedDraw = false;
            this.labelComp.ForeColor = System.Drawing.Color.White;
            this.labelComp.Location = new System.Drawing.Point(153, 0);
            this.labelComp.Margin = new System.Windows.Forms.Padding(1);
            this.labelComp.Name = "labelComp";
            this.labelComp.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelComp.Size = new System.Drawing.Size(94, 74);
            this.labelComp.TabIndex = 11;
            this.labelComp.Text = "圧縮方式";
            this.labelComp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelModel
            // 
            this.labelModel.AutoEllipsis = true;
            this.labelModel.BackColor = MainApp.TitleColor;
            this.labelModel.FixedDraw = false;
            this.labelModel.ForeColor = System.Drawing.Color.White;
            this.labelModel.Location = new System.Drawing.Point(51, 0);
            this.labelModel.Margin = new System.Windows.Forms.Padding(1);
            this.labelModel.Name = "labelModel";
            this.labelModel.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelModel.Size = new System.Drawing.Size(100, 74);
            this.labelModel.TabIndex = 12;
            this.labelModel.Text = "カメラ品番";
            this.labelModel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCh
            // 
            this.labelCh.AutoEllipsis = true;
            this.labelCh.BackColor = MainApp.TitleColor;
            this.labelCh.FixedDraw = false;
            this.labelCh.ForeColor = System.Drawing.Color.White;
            this.labelCh.Location = new System.Drawing.Point(4, 0);
            this.labelCh.Margin = new System.Windows.Forms.Padding(1);
            this.labelCh.Name = "labelCh";
            this.labelCh.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelCh.Size = new System.Drawing.Size(45, 74);
            this.labelCh.TabIndex = 13;
            this.labelCh.Text = "カメラ";
            this.labelCh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelLiveRate
            // 
            this.labelLiveRate.BackColor = MainApp.TitleColor;
            this.labelLiveRate.ForeColor = System.Drawing.Color.White;
            this.labelLiveRate.Location = new System.Drawing.Point(249, 0);
            this.labelLiveRate.Margin = new System.Windows.Forms.Padding(1);
            this.labelLiveRate.Name = "labelLiveRate";
            this.labelLiveRate.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelLiveRate.Size = new System.Drawing.Size(94, 74);
            this.labelLiveRate.TabIndex = 14;
            this.labelLiveRate.Text = "ライブ配信";
            this.labelLiveRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelLiveAudio
            // 
            this.labelLiveAudio.BackColor = MainApp.TitleColor;
            this.labelLiveAudio.ForeColor = System.Drawing.Color.White;
            this.labelLiveAudio.Location = new System.Drawing.Point(345, 0);
            this.labelLiveAudio.Margin = new System.Windows.Forms.Padding(1);
            this.labelLiveAudio.Name = "labelLiveAudio";
            this.labelLiveAudio.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelLiveAudio.Size = new System.Drawing.Size(68, 74);
            this.labelLiveAudio.TabIndex = 15;
            this.labelLiveAudio.Text = "音声";
            this.labelLiveAudio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelManRec
            // 
            this.labelManRec.BackColor = MainApp.TitleColor;
            this.labelManRec.ForeColor = System.Drawing.Color.White;
            this.labelManRec.Location = new System.Drawing.Point(415, 0);
            this.labelManRec.Margin = new System.Windows.Forms.Padding(1);
            this.labelManRec.Name = "labelManRec";
            this.labelManRec.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelManRec.Size = new System.Drawing.Size(94, 74);
            this.labelManRec.TabIndex = 16;
            this.labelManRec.Text = "マニュアル録画";
            this.labelManRec.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSchRec
            // 
            this.labelSchRec.BackColor = MainApp.TitleColor;
            this.labelSchRec.ForeColor = System.Drawing.Color.White;
            this.labelSchRec.Location = new System.Drawing.Point(511, 0);
            this.labelSchRec.Margin = new System.Windows.Forms.Padding(1);
            this.labelSchRec.Name = "labelSchRec";
            this.labelSchRec.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelSchRec.Size = new System.Drawing.Size(94, 74);
            this.labelSchRec.TabIndex = 17;
            this.labelSchRec.Text = "スケジュール録画";
            this.labelSchRec.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelPreRecRate
            // 
            this.labelPreRecRate.BackColor = MainApp.TitleColor;
            this.labelPreRecRate.ForeColor = System.Drawing.Color.White;
            this.labelPreRecRate.Location = new System.Drawing.Point(607, 0);
            this.labelPreRecRate.Margin = new System.Windows.Forms.Padding(1);
            this.labelPreRecRate.Name = "labelPreRecRate";
            this.labelPreRecRate.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelPreRecRate.Size = new System.Drawing.Size(94, 74);
            this.labelPreRecRate.TabIndex = 18;
            this.labelPreRecRate.Text = "プレ録画レート";
            this.labelPreRecRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelPreRecTime
            // 
            this.labelPreRecTime.BackColor = MainApp.TitleColor;
            this.labelPreRecTime.ForeColor = System.Drawing.Color.White;
            this.labelPreRecTime.Location = new System.Drawing.Point(703, 0);
            this.labelPreRecTime.Margin = new System.Windows.Forms.Padding(1);
            this.labelPreRecTime.Name = "labelPreRecTime";
            this.labelPreRecTime.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelPreRecTime.Size = new System.Drawing.Size(94, 74);
            this.labelPreRecTime.TabIndex = 19;
            this.labelPreRecTime.Text = "プレ録画時間";
            this.labelPreRecTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelPostRecRate
            // 
            this.labelPostRecRate.BackColor = MainApp.TitleColor;
            this.labelPostRecRate.ForeColor = System.Drawing.Color.White;
            this.labelPostRecRate.Location = new System.Drawing.Point(799, 0);
            this.labelPostRecRate.Margin = new System.Windows.Forms.Padding(1);
            this.labelPostRecRate.Name = "labelPostRecRate";
            this.labelPostRecRate.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelPostRecRate.Size = new System.Drawing.Size(94, 74);
            this.labelPostRecRate.TabIndex = 20;
            this.labelPostRecRate.Text = "ポスト 録画レート";
            this.labelPostRecRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelPostRecTime
            // 
            this.labelPostRecTime.BackColor = MainApp.TitleColor;
            this.labelPostRecTime.ForeColor = System.Drawing.Color.White;
            this.labelPostRecTime.Location = new System.Drawing.Point(895, 0);
            this.labelPostRecTime.Margin = new System.Windows.Forms.Padding(1);
            this.labelPostRecTime.Name = "labelPostRecTime";
            this.labelPostRecTime.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelPostRecTime.Size = new System.Drawing.Size(100, 74);
            this.labelPostRecTime.TabIndex = 21;
            this.labelPostRecTime.Text = "ポスト録画時間";
            this.labelPostRecTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelRecAudio
            // 
            this.labelRecAudio.BackColor = MainApp.TitleColor;
            this.labelRecAudio.ForeColor = System.Drawing.Color.White;
            this.labelRecAudio.Location = new System.Drawing.Point(997, 0);
            this.labelRecAudio.Margin = new System.Windows.Forms.Padding(1);
            this.labelRecAudio.Name = "labelRecAudio";
            this.labelRecAudio.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelRecAudio.Size = new System.Drawing.Size(68, 74);
            this.labelRecAudio.TabIndex = 22;
            this.labelRecAudio.Text = "録音";
            this.labelRecAudio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSdRec
            // 
            this.labelSdRec.BackColor = MainApp.TitleColor;
            this.labelSdRec.ForeColor = System.Drawing.Color.White;
            this.labelSdRec.Location = new System.Drawing.Point(1067, 0);
            this.labelSdRec.Margin = new System.Windows.Forms.Padding(1);
            this.labelSdRec.Name = "labelSdRec";
            this.labelSdRec.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelSdRec.Size = new System.Drawing.Size(88, 74);
            this.labelSdRec.TabIndex = 23;
            this.labelSdRec.Text = "SDメモリーバックアップ";
            this.labelSdRec.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelModel
            // 
            this.panelModel.BackColor = MainApp.SettingColor;
            this.panelModel.Controls.Add(this.labelModeltext);
            this.panelModel.Location = new System.Drawing.Point(50, 0);
            this.panelModel.Margin = new System.Windows.Forms.Padding(1);
            this.panelModel.Name = "panelModel";
            this.panelModel.Size = new System.Drawing.Size(100, 29);
            this.panelModel.TabIndex = 24;
            // 
            // labelModeltext
            // 
            this.labelModeltext.BackColor = MainApp.SettingColor;
            this.labelModeltext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelModeltext.FixedDraw = false;
            this.labelModeltext.ForeColor = System.Drawing.Color.Black;
            this.labelModeltext.Location = new System.Drawing.Point(0, 0);
            this.labelModeltext.Margin = new System.Windows.Forms.Padding(1);
            this.labelModeltext.Name = "labelModeltext";
            this.labelModeltext.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelModeltext.Size = new System.Drawing.Size(100, 29);
            this.labelModeltext.TabIndex = 37;
            this.labelModeltext.Text = "1";
            this.labelModeltext.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelComp
            // 
            this.panelComp.BackColor = MainApp.SettingColor;
            this.panelComp.Controls.Add(this.labelComptext);
            this.panelComp.Location = new System.Drawing.Point(152, 0);
            this.panelComp.Margin = new System.Windows.Forms.Padding(1);
            this.panelComp.Name = "panelComp";
            this.panelComp.Size = new System.Drawing.Size(94, 29);
            this.panelComp.TabIndex = 25;
            // 
            // labelComptext
            // 
            this.labelComptext.BackColor = MainApp.SettingColor;
            this.labelComptext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelComptext.FixedDraw = false;
            this.labelComptext.ForeColor = System.Drawing.Color.Black;
            this.labelComptext.Location = new System.Drawing.Point(0, 0);
            this.labelComptext.Margin = new System.Windows.Forms.Padding(1);
            this.labelComptext.Name = "labelComptext";
            this.labelComptext.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelComptext.Size = new System.Drawing.Size(94, 29);
            this.labelComptext.TabIndex = 37;
            this.labelComptext.Text = "1";
            this.labelComptext.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelChNo
            // 
            this.labelChNo.BackColor = MainApp.TitleColor;
            this.labelChNo.FixedDraw = false;
            this.labelChNo.ForeColor = System.Drawing.Color.White;
            this.labelChNo.Location = new System.Drawing.Point(3, 0);
            this.labelChNo.Margin = new System.Windows.Forms.Padding(1);
            this.labelChNo.Name = "labelChNo";
            this.labelChNo.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelChNo.Size = new System.Drawing.Size(45, 29);
            this.labelChNo.TabIndex = 26;
            this.labelChNo.Text = "1";
            this.labelChNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelSdRec
            // 
            this.panelSdRec.BackColor = MainApp.SettingColor;
            this.panelSdRec.Controls.Add(this.comboSdRec);
            this.panelSdRec.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelSdRec.Location = new System.Drawing.Point(1066, 0);
            this.panelSdRec.Margin = new System.Windows.Forms.Padding(1);
            this.panelSdRec.Name = "panelSdRec";
            this.panelSdRec.Size = new System.Drawing.Size(88, 29);
            this.panelSdRec.TabIndex = 36;
            // 
            // comboSdRec
            // 
            this.comboSdRec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSdRec.FormattingEnabled = true;
            this.comboSdRec.Location = new System.Drawing.Point(5, 4);
            this.comboSdRec.Name = "comboSdRec";
            this.comboSdRec.Size = new System.Drawing.Size(79, 21);
            this.comboSdRec.TabIndex = 12;
            // 
            // panelRecAudio
            // 
            this.panelRecAudio.BackColor = MainApp.SettingColor;
            this.panelRecAudio.Controls.Add(this.comboRecAudio);
            this.panelRecAudio.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelRecAudio.Location = new System.Drawing.Point(996, 0);
            this.panelRecAudio.Margin = new System.Windows.Forms.Padding(1);
            this.panelRecAudio.Name = "panelRecAudio";
            this.panelRecAudio.Size = new System.Drawing.Size(68, 29);
            this.panelRecAudio.TabIndex = 35;
            // 
            // comboRecAudio
            // 
            this.comboRecAudio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRecAudio.FormattingEnabled = true;
            this.comboRecAudio.Location = new System.Drawing.Point(5, 4);
            this.comboRecAudio.Name = "comboRecAudio";
            this.comboRecAudio.Size = new System.Drawing.Size(60, 21);
            this.comboRecAudio.TabIndex = 38;
            // 
            // panelPostRecTime
            // 
            this.panelPostRecTime.BackColor = MainApp.SettingColor;
            this.panelPostRecTime.Controls.Add(this.comboPostRecTime);
            this.panelPostRecTime.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelPostRecTime.Location = new System.Drawing.Point(894, 0);
            this.panelPostRecTime.Margin = new System.Windows.Forms.Padding(1);
            this.panelPostRecTime.Name = "panelPostRecTime";
            this.panelPostRecTime.Size = new System.Drawing.Size(100, 29);
            this.panelPostRecTime.TabIndex = 34;
            // 
            // comboPostRecTime
            // 
            this.comboPostRecTime.DropDownHeight = 210;
            this.comboPostRecTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPostRecTime.FormattingEnabled = true;
            this.comboPostRecTime.IntegralHeight = false;
            this.comboPostRecTime.Location = new System.Drawing.Point(5, 4);
            this.comboPostRecTime.Name = "comboPostRecTime";
            this.comboPostRecTime.Size = new System.Drawing.Size(91, 21);
            this.comboPostRecTime.TabIndex = 12;
            // 
            // panelPostRecRate
            // 
            this.panelPostRecRate.BackColor = MainApp.SettingColor;
            this.panelPostRecRate.Controls.Add(this.comboPostRecRate);
            this.panelPostRecRate.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelPostRecRate.Location = new System.Drawing.Point(798, 0);
            this.panelPostRecRate.Margin = new System.Windows.Forms.Padding(1);
            this.panelPostRecRate.Name = "panelPostRecRate";
            this.panelPostRecRate.Size = new System.Drawing.Size(94, 29);
            this.panelPostRecRate.TabIndex = 33;
            // 
            // comboPostRecRate
            // 
            this.comboPostRecRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPostRecRate.FormattingEnabled = true;
            this.comboPostRecRate.Location = new System.Drawing.Point(5, 4);
            this.comboPostRecRate.Name = "comboPostRecRate";
            this.comboPostRecRate.Size = new System.Drawing.Size(85, 21);
            this.comboPostRecRate.TabIndex = 12;
            // 
            // panelPreRecTime
            // 
            this.panelPreRecTime.BackColor = MainApp.SettingColor;
            this.panelPreRecTime.Controls.Add(this.comboPreRecTime);
            this.panelPreRecTime.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelPreRecTime.Location = new System.Drawing.Point(702, 0);
            this.panelPreRecTime.Margin = new System.Windows.Forms.Padding(1);
            this.panelPreRecTime.Name = "panelPreRecTime";
            this.panelPreRecTime.Size = new System.Drawing.Size(94, 29);
            this.panelPreRecTime.TabIndex = 32;
            // 
            // comboPreRecTime
            // 
            this.comboPreRecTime.DropDownHeight = 165;
            this.comboPreRecTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPreRecTime.FormattingEnabled = true;
            this.comboPreRecTime.IntegralHeight = false;
            this.comboPreRecTime.Location = new System.Drawing.Point(5, 4);
            this.comboPreRecTime.Name = "comboPreRecTime";
            this.comboPreRecTime.Size = new System.Drawing.Size(85, 21);
            this.comboPreRecTime.TabIndex = 12;
            // 
            // panelPreRecRate
            // 
            this.panelPreRecRate.BackColor = MainApp.SettingColor;
            this.panelPreRecRate.Controls.Add(this.comboPreRecRate);
            this.panelPreRecRate.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelPreRecRate.Location = new System.Drawing.Point(606, 0);
            this.panelPreRecRate.Margin = new System.Windows.Forms.Padding(1);
            this.panelPreRecRate.Name = "panelPreRecRate";
            this.panelPreRecRate.Size = new System.Drawing.Size(94, 29);
            this.panelPreRecRate.TabIndex = 31;
            // 
            // comboPreRecRate
            // 
            this.comboPreRecRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPreRecRate.FormattingEnabled = true;
            this.comboPreRecRate.Location = new System.Drawing.Point(5, 4);
            this.comboPreRecRate.Name = "comboPreRecRate";
            this.comboPreRecRate.Size = new System.Drawing.Size(85, 21);
            this.comboPreRecRate.TabIndex = 12;
            // 
            // panelSchRec
            // 
            this.panelSchRec.BackColor = MainApp.SettingColor;
            this.panelSchRec.Controls.Add(this.comboSchRec);
            this.panelSchRec.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelSchRec.Location = new System.Drawing.Point(510, 0);
            this.panelSchRec.Margin = new System.Windows.Forms.Padding(1);
            this.panelSchRec.Name = "panelSchRec";
            this.panelSchRec.Size = new System.Drawing.Size(94, 29);
            this.panelSchRec.TabIndex = 30;
            // 
            // comboSchRec
            // 
            this.comboSchRec.DropDownHeight = 195;
            this.comboSchRec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSchRec.FormattingEnabled = true;
            this.comboSchRec.IntegralHeight = false;
            this.comboSchRec.Location = new System.Drawing.Point(5, 4);
            this.comboSchRec.Name = "comboSchRec";
            this.comboSchRec.Size = new System.Drawing.Size(85, 21);
            this.comboSchRec.TabIndex = 12;
            // 
            // panelManRec
            // 
            this.panelManRec.BackColor = MainApp.SettingColor;
            this.panelManRec.Controls.Add(this.comboManRec);
            this.panelManRec.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelManRec.Location = new System.Drawing.Point(414, 0);
            this.panelManRec.Margin = new System.Windows.Forms.Padding(1);
            this.panelManRec.Name = "panelManRec";
            this.panelManRec.Size = new System.Drawing.Size(94, 29);
            this.panelManRec.TabIndex = 29;
            // 
            // comboManRec
            // 
            this.comboManRec.DropDownHeight = 195;
            this.comboManRec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboManRec.FormattingEnabled = true;
            this.comboManRec.IntegralHeight = false;
            this.comboManRec.Location = new System.Drawing.Point(5, 4);
            this.comboManRec.Name = "comboManRec";
            this.comboManRec.Size = new System.Drawing.Size(85, 21);
            this.comboManRec.TabIndex = 12;
            // 
            // panelLiveAudio
            // 
            this.panelLiveAudio.BackColor = MainApp.SettingColor;
            this.panelLiveAudio.Controls.Add(this.comboLiveAudio);
            this.panelLiveAudio.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelLiveAudio.Location = new System.Drawing.Point(344, 0);
            this.panelLiveAudio.Margin = new System.Windows.Forms.Padding(1);
            this.panelLiveAudio.Name = "panelLiveAudio";
            this.panelLiveAudio.Size = new System.Drawing.Size(68, 29);
            this.panelLiveAudio.TabIndex = 28;
            // 
            // comboLiveAudio
            // 
            this.comboLiveAudio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLiveAudio.FormattingEnabled = true;
            this.comboLiveAudio.Location = new System.Drawing.Point(5, 4);
            this.comboLiveAudio.Name = "comboLiveAudio";
            this.comboLiveAudio.Size = new System.Drawing.Size(60, 21);
            this.comboLiveAudio.TabIndex = 37;
            // 
            // panelLiveRate
            // 
            this.panelLiveRate.BackColor = MainApp.SettingColor;
            this.panelLiveRate.Controls.Add(this.comboLiveRate);
            this.panelLiveRate.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelLiveRate.Location = new System.Drawing.Point(248, 0);
            this.panelLiveRate.Margin = new System.Windows.Forms.Padding(1);
            this.panelLiveRate.Name = "panelLiveRate";
            this.panelLiveRate.Size = new System.Drawing.Size(94, 29);
            this.panelLiveRate.TabIndex = 27;
            // 
            // comboLiveRate
            // 
            this.comboLiveRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLiveRate.FormattingEnabled = true;
            this.comboLiveRate.Location = new System.Drawing.Point(5, 4);
            this.comboLiveRate.Name = "comboLiveRate";
            this.comboLiveRate.Size = new System.Drawing.Size(85, 21);
            this.comboLiveRate.TabIndex = 12;
            // 
            // linkLabelPage2
            // 
            this.linkLabelPage2.AutoSize = true;
            this.linkLabelPage2.DisabledLinkColor = System.Drawing.Color.Black;
            this.linkLabelPage2.LinkColor = System.Drawing.Color.White;
            this.linkLabelPage2.Location = new System.Drawing.Point(545, 659);
            this.linkLabelPage2.Name = "linkLabelPage2";
            this.linkLabelPage2.Size = new System.Drawing.Size(41, 14);
            this.linkLabelPage2.TabIndex = 38;
            this.linkLabelPage2.TabStop = true;
            this.linkLabelPage2.Text = "17 - 32";
            // 
            // linkLabelPage1
            // 
            this.linkLabelPage1.AutoSize = true;
            this.linkLabelPage1.DisabledLinkColor = System.Drawing.Color.Black;
            this.linkLabelPage1.LinkColor = System.Drawing.Color.White;
            this.linkLabelPage1.Location = new System.Drawing.Point(494, 659);
            this.linkLabelPage1.Name = "linkLabelPage1";
            this.linkLabelPage1.Size = new System.Drawing.Size(35, 14);
            this.linkLabelPage1.TabIndex = 37;
            this.linkLabelPage1.TabStop = true;
            this.linkLabelPage1.Text = "1 - 16";
            // 
            // panelRegCamTbl
            // 
            this.panelRegCamTbl.AutoScroll = true;
            this.panelRegCamTbl.Controls.Add(this.panel1);
            this.panelRegCamTbl.Controls.Add(this.panel2);
            this.panelRegCamTbl.Controls.Add(this.panel3);
            this.panelRegCamTbl.Controls.Add(this.panel4);
            this.panelRegCamTbl.Controls.Add(this.panel5);
            this.panelRegCamTbl.Controls.Add(this.panel6);
            this.panelRegCamTbl.Controls.Add(this.panel7);
            this.panelRegCamTbl.Controls.Add(this.panel8);
            this.panelRegCamTbl.Controls.Add(this.panel9);
            this.panelRegCamTbl.Controls.Add(this.panel10);
            this.panelRegCamTbl.Controls.Add(this.panelCtls);
            this.panelRegCamTbl.Controls.Add(this.labelCh);
            this.panelRegCamTbl.Controls.Add(this.labelModel);
            this.panelRegCamTbl.Controls.Add(this.labelComp);
            this.panelRegCamTbl.Controls.Add(this.labelSdRec);
            this.panelRegCamTbl.Controls.Add(this.labelRecAudio);
            this.panelRegCamTbl.Controls.Add(this.labelPostRecTime);
            this.panelRegCamTbl.Controls.Add(this.labelPostRecRate);
            this.panelRegCamTbl.Controls.Add(this.labelPreRecTime);
            this.panelRegCamTbl.Controls.Add(this.labelPreRecRate);
            this.panelRegCamTbl.Controls.Add(this.labelSchRec);
            this.panelRegCamTbl.Controls.Add(this.labelManRec);
            this.panelRegCamTbl.Controls.Add(this.labelLiveAudio);
            this.panelRegCamTbl.Controls.Add(this.labelLiveRate);
            this.panelRegCamTbl.Location = new System.Drawing.Point(7, 12);
            this.panelRegCamTbl.Name = "panelRegCamTbl";
            this.panelRegCamTbl.Size = new System.Drawing.Size(1158, 630);
            this.panelRegCamTbl.TabIndex = 39;
            // 
            // panel1
            // 
            this.panel1.BackColor = MainApp.SettingColor;
            this.panel1.Controls.Add(this.comboSdRecAll);
            this.panel1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panel1.Location = new System.Drawing.Point(1067, 77);
            this.panel1.Margin = new System.Windows.Forms.Padding(1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(88, 29);
            this.panel1.TabIndex = 46;
            // 
            // comboSdRecAll
            // 
            this.comboSdRecAll.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSdRecAll.FormattingEnabled = true;
            this.comboSdRecAll.Location = new System.Drawing.Point(5, 4);
            this.comboSdRecAll.Name = "comboSdRecAll";
            this.comboSdRecAll.Size = new System.Drawing.Size(79, 21);
            this.comboSdRecAll.TabIndex = 12;
            // 
            // panel2
            // 
            this.panel2.BackColor = MainApp.SettingColor;
            this.panel2.Controls.Add(this.comboPostRecTimeAll);
            this.panel2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panel2.Location = new System.Drawing.Point(895, 77);
            this.panel2.Margin = new System.Windows.Forms.Padding(1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(100, 29);
            this.panel2.TabIndex = 44;
            // 
            // comboPostRecTimeAll
            // 
            this.comboPostRecTimeAll.DropDownHeight = 210;
            this.comboPostRecTimeAll.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPostRecTimeAll.FormattingEnabled = true;
            this.comboPostRecTimeAll.IntegralHeight = false;
            this.comboPostRecTimeAll.Location = new System.Drawing.Point(5, 4);
            this.comboPostRecTimeAll.Name = "comboPostRecTimeAll";
            this.comboPostRecTimeAll.Size = new System.Drawing.Size(91, 21);
            this.comboPostRecTimeAll.TabIndex = 12;
            // 
            // panel3
            // 
            this.panel3.BackColor = MainApp.SettingColor;
            this.panel3.Controls.Add(this.comboLiveAudioAll);
            this.panel3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panel3.Location = new System.Drawing.Point(345, 77);
            this.panel3.Margin = new System.Windows.Forms.Padding(1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(68, 29);
            this.panel3.TabIndex = 38;
            // 
            // comboLiveAudioAll
            // 
            this.comboLiveAudioAll.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLiveAudioAll.FormattingEnabled = true;
            this.comboLiveAudioAll.Location = new System.Drawing.Point(5, 4);
            this.comboLiveAudioAll.Name = "comboLiveAudioAll";
            this.comboLiveAudioAll.Size = new System.Drawing.Size(60, 21);
            this.comboLiveAudioAll.TabIndex = 37;
            // 
            // panel4
            // 
            this.panel4.BackColor = MainApp.SettingColor;
            this.panel4.Controls.Add(this.comboLiveRateAll);
            this.panel4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panel4.Location = new System.Drawing.Point(249, 77);
            this.panel4.Margin = new System.Windows.Forms.Padding(1);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(94, 29);
            this.panel4.TabIndex = 37;
            // 
            // comboLiveRateAll
            // 
            this.comboLiveRateAll.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLiveRateAll.FormattingEnabled = true;
            this.comboLiveRateAll.Location = new System.Drawing.Point(5, 4);
            this.comboLiveRateAll.Name = "comboLiveRateAll";
            this.comboLiveRateAll.Size = new System.Drawing.Size(85, 21);
            this.comboLiveRateAll.TabIndex = 12;
            // 
            // panel5
            // 
            this.panel5.BackColor = MainApp.SettingColor;
            this.panel5.Controls.Add(this.comboManRecAll);
            this.panel5.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panel5.Location = new System.Drawing.Point(415, 77);
            this.panel5.Margin = new System.Windows.Forms.Padding(1);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(94, 29);
            this.panel5.TabIndex = 39;
            // 
            // comboManRecAll
            // 
            this.comboManRecAll.DropDownHeight = 195;
            this.comboManRecAll.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboManRecAll.FormattingEnabled = true;
            this.comboManRecAll.IntegralHeight = false;
            this.comboManRecAll.Location = new System.Drawing.Point(5, 4);
            this.comboManRecAll.Name = "comboManRecAll";
            this.comboManRecAll.Size = new System.Drawing.Size(85, 21);
            this.comboManRecAll.TabIndex = 12;
            // 
            // panel6
            // 
            this.panel6.BackColor = MainApp.SettingColor;
            this.panel6.Controls.Add(this.comboPreRecTimeAll);
            this.panel6.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panel6.Location = new System.Drawing.Point(703, 77);
            this.panel6.Margin = new System.Windows.Forms.Padding(1);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(94, 29);
            this.panel6.TabIndex = 42;
            // 
            // comboPreRecTimeAll
            // 
            this.comboPreRecTimeAll.DropDownHeight = 165;
            this.comboPreRecTimeAll.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPreRecTimeAll.FormattingEnabled = true;
            this.comboPreRecTimeAll.IntegralHeight = false;
            this.comboPreRecTimeAll.Location = new System.Drawing.Point(5, 4);
            this.comboPreRecTimeAll.Name = "comboPreRecTimeAll";
            this.comboPreRecTimeAll.Size = new System.Drawing.Size(85, 21);
            this.comboPreRecTimeAll.TabIndex = 12;
            // 
            // panel7
            // 
            this.panel7.BackColor = MainApp.SettingColor;
            this.panel7.Controls.Add(this.comboPostRecRateAll);
            this.panel7.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panel7.Location = new System.Drawing.Point(799, 77);
            this.panel7.Margin = new System.Windows.Forms.Padding(1);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(94, 29);
            this.panel7.TabIndex = 43;
            // 
            // comboPostRecRateAll
            // 
            this.comboPostRecRateAll.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPostRecRateAll.FormattingEnabled = true;
            this.comboPostRecRateAll.Location = new System.Drawing.Point(5, 4);
            this.comboPostRecRateAll.Name = "comboPostRecRateAll";
            this.comboPostRecRateAll.Size = new System.Drawing.Size(85, 21);
            this.comboPostRecRateAll.TabIndex = 12;
            // 
            // panel8
            // 
            this.panel8.BackColor = MainApp.SettingColor;
            this.panel8.Controls.Add(this.comboRecAudioAll);
            this.panel8.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panel8.Location = new System.Drawing.Point(997, 77);
            this.panel8.Margin = new System.Windows.Forms.Padding(1);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(68, 29);
            this.panel8.TabIndex = 45;
            // 
            // comboRecAudioAll
            // 
            this.comboRecAudioAll.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboRecAudioAll.FormattingEnabled = true;
            this.comboRecAudioAll.Location = new System.Drawing.Point(5, 4);
            this.comboRecAudioAll.Name = "comboRecAudioAll";
            this.comboRecAudioAll.Size = new System.Drawing.Size(60, 21);
            this.comboRecAudioAll.TabIndex = 38;
            // 
            // panel9
            // 
            this.panel9.BackColor = MainApp.SettingColor;
            this.panel9.Controls.Add(this.comboSchRecAll);
            this.panel9.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panel9.Location = new System.Drawing.Point(511, 77);
            this.panel9.Margin = new System.Windows.Forms.Padding(1);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(94, 29);
            this.panel9.TabIndex = 40;
            // 
            // comboSchRecAll
            // 
            this.comboSchRecAll.DropDownHeight = 195;
            this.comboSchRecAll.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSchRecAll.FormattingEnabled = true;
            this.comboSchRecAll.IntegralHeight = false;
            this.comboSchRecAll.Location = new System.Drawing.Point(5, 4);
            this.comboSchRecAll.Name = "comboSchRecAll";
            this.comboSchRecAll.Size = new System.Drawing.Size(85, 21);
            this.comboSchRecAll.TabIndex = 12;
            // 
            // panel10
            // 
            this.panel10.BackColor = MainApp.SettingColor;
            this.panel10.Controls.Add(this.comboPreRecRateAll);
            this.panel10.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panel10.Location = new System.Drawing.Point(607, 77);
            this.panel10.Margin = new System.Windows.Forms.Padding(1);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(94, 29);
            this.panel10.TabIndex = 41;
            // 
            // comboPreRecRateAll
            // 
            this.comboPreRecRateAll.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPreRecRateAll.FormattingEnabled = true;
            this.comboPreRecRateAll.Location = new System.Drawing.Point(5, 4);
            this.comboPreRecRateAll.Name = "comboPreRecRateAll";
            this.comboPreRecRateAll.Size = new System.Drawing.Size(85, 21);
            this.comboPreRecRateAll.TabIndex = 12;
            // 
            // panelCtls
            // 
            this.panelCtls.Controls.Add(this.panelSdRec);
            this.panelCtls.Controls.Add(this.panelModel);
            this.panelCtls.Controls.Add(this.panelPostRecTime);
            this.panelCtls.Controls.Add(this.panelLiveAudio);
            this.panelCtls.Controls.Add(this.panelComp);
            this.panelCtls.Controls.Add(this.panelLiveRate);
            this.panelCtls.Controls.Add(this.panelManRec);
            this.panelCtls.Controls.Add(this.panelPreRecTime);
            this.panelCtls.Controls.Add(this.panelPostRecRate);
            this.panelCtls.Controls.Add(this.labelChNo);
            this.panelCtls.Controls.Add(this.panelRecAudio);
            this.panelCtls.Controls.Add(this.panelSchRec);
            this.panelCtls.Controls.Add(this.panelPreRecRate);
            this.panelCtls.Location = new System.Drawing.Point(1, 117);
            this.panelCtls.Name = "panelCtls";
            this.panelCtls.Size = new System.Drawing.Size(1153, 32);
            this.panelCtls.TabIndex = 0;
            // 
            // linkLabelPage4
            // 
            this.linkLabelPage4.AutoSize = true;
            this.linkLabelPage4.DisabledLinkColor = System.Drawing.Color.Black;
            this.linkLabelPage4.LinkColor = System.Drawing.Color.White;
            this.linkLabelPage4.Location = new System.Drawing.Point(652, 659);
            this.linkLabelPage4.Name = "linkLabelPage4";
            this.linkLabelPage4.Size = new System.Drawing.Size(41, 14);
            this.linkLabelPage4.TabIndex = 41;
            this.linkLabelPage4.TabStop = true;
            this.linkLabelPage4.Text = "49 - 64";
            // 
            // linkLabelPage3
            // 
            this.linkLabelPage3.AutoSize = true;
            this.linkLabelPage3.DisabledLinkColor = System.Drawing.Color.Black;
            this.linkLabelPage3.LinkColor = System.Drawing.Color.White;
            this.linkLabelPage3.Location = new System.Drawing.Point(601, 659);
            this.linkLabelPage3.Name = "linkLabelPage3";
            this.linkLabelPage3.Size = new System.Drawing.Size(41, 14);
            this.linkLabelPage3.TabIndex = 40;
            this.linkLabelPage3.TabStop = true;
            this.linkLabelPage3.Text = "33 - 48";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.Location = new System.Drawing.Point(1077, 648);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 25);
            this.btnCancel.TabIndex = 43;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.Location = new System.Drawing.Point(982, 648);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 25);
            this.btnSave.TabIndex = 42;
            this.btnSave.Text = "設定保存";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // SchProgramEditForm2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = MainApp.BaseColor;
            this.ClientSize = new System.Drawing.Size(1172, 682);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.linkLabelPage4);
            this.Controls.Add(this.linkLabelPage3);
            this.Controls.Add(this.panelRegCamTbl);
            this.Controls.Add(this.linkLabelPage2);
            this.Controls.Add(this.linkLabelPage1);
            this.Font = new System.Drawing.Font("Arial", 8F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SchProgramEditForm2";
            this.Text = "SchProgramEditForm2";
            this.Load += new System.EventHandler(this.SchProgramEditForm2_Load);
            this.panelModel.ResumeLayout(false);
            this.panelComp.ResumeLayout(false);
            this.panelSdRec.ResumeLayout(false);
            this.panelRecAudio.ResumeLayout(false);
            this.panelPostRecTime.ResumeLayout(false);
            this.panelPostRecRate.ResumeLayout(false);
            this.panelPreRecTime.ResumeLayout(false);
            this.panelPreRecRate.ResumeLayout(false);
            this.panelSchRec.ResumeLayout(false);
            this.panelManRec.ResumeLayout(false);
            this.panelLiveAudio.ResumeLayout(false);
            this.panelLiveRate.ResumeLayout(false);
            this.panelRegCamTbl.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panelCtls.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        Bus.AdminConsole.AcForms.LabelExt labelComp;
        Bus.AdminConsole.AcForms.LabelExt labelModel;
        Bus.AdminConsole.AcForms.LabelExt labelCh;
        private System.Windows.Forms.Label labelLiveRate;
        private System.Windows.Forms.Label labelLiveAudio;
        private System.Windows.Forms.Label labelManRec;
        private System.Windows.Forms.Label labelSchRec;
        private System.Windows.Forms.Label labelPreRecRate;
        private System.Windows.Forms.Label labelPreRecTime;
        private System.Windows.Forms.Label labelPostRecRate;
        private System.Windows.Forms.Label labelPostRecTime;
        private System.Windows.Forms.Label labelRecAudio;
        private System.Windows.Forms.Label labelSdRec;
        private System.Windows.Forms.Panel panelModel;
        private System.Windows.Forms.Panel panelComp;
        Bus.AdminConsole.AcForms.LabelExt labelChNo;
        private System.Windows.Forms.Panel panelSdRec;
        private Bus.AdminConsole.AcForms.ComboBoxExt comboSdRec;
        private System.Windows.Forms.Panel panelRecAudio;
        private System.Windows.Forms.Panel panelPostRecTime;
        private Bus.AdminConsole.AcForms.ComboBoxExt comboPostRecTime;
        private System.Windows.Forms.Panel panelPostRecRate;
        private Bus.AdminConsole.AcForms.ComboBoxExt comboPostRecRate;
        private System.Windows.Forms.Panel panelPreRecTime;
        private Bus.AdminConsole.AcForms.ComboBoxExt comboPreRecTime;
        private System.Windows.Forms.Panel panelPreRecRate;
        private Bus.AdminConsole.AcForms.ComboBoxExt comboPreRecRate;
        private System.Windows.Forms.Panel panelSchRec;
        private Bus.AdminConsole.AcForms.ComboBoxExt comboSchRec;
        private System.Windows.Forms.Panel panelManRec;
        private Bus.AdminConsole.AcForms.ComboBoxExt comboManRec;
        private System.Windows.Forms.Panel panelLiveAudio;
        private System.Windows.Forms.Panel panelLiveRate;
        private Bus.AdminConsole.AcForms.ComboBoxExt comboLiveRate;
        Bus.AdminConsole.AcForms.LabelExt labelModeltext;
        Bus.AdminConsole.AcForms.LabelExt labelComptext;
        private Bus.AdminConsole.AcForms.ComboBoxExt comboLiveAudio;
        private Bus.AdminConsole.AcForms.ComboBoxExt comboRecAudio;
        private System.Windows.Forms.LinkLabel linkLabelPage2;
        private System.Windows.Forms.LinkLabel linkLabelPage1;
        private System.Windows.Forms.Panel panelRegCamTbl;
        private System.Windows.Forms.Panel panelCtls;
        private System.Windows.Forms.LinkLabel linkLabelPage4;
        private System.Windows.Forms.LinkLabel linkLabelPage3;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel panel1;
        private Bus.AdminConsole.AcForms.ComboBoxExt comboSdRecAll;
        private System.Windows.Forms.Panel panel2;
        private Bus.AdminConsole.AcForms.ComboBoxExt comboPostRecTimeAll;
        private System.Windows.Forms.Panel panel3;
        private Bus.AdminConsole.AcForms.ComboBoxExt comboLiveAudioAll;
        private System.Windows.Forms.Panel panel4;
        private Bus.AdminConsole.AcForms.ComboBoxExt comboLiveRateAll;
        private System.Windows.Forms.Panel panel5;
        private Bus.AdminConsole.AcForms.ComboBoxExt comboManRecAll;
        private System.Windows.Forms.Panel panel6;
        private Bus.AdminConsole.AcForms.ComboBoxExt comboPreRecTimeAll;
        private System.Windows.Forms.Panel panel7;
        private Bus.AdminConsole.AcForms.ComboBoxExt comboPostRecRateAll;
        private System.Windows.Forms.Panel panel8;
        private Bus.AdminConsole.AcForms.ComboBoxExt comboRecAudioAll;
        private System.Windows.Forms.Panel panel9;
        private Bus.AdminConsole.AcForms.ComboBoxExt comboSchRecAll;
        private System.Windows.Forms.Panel panel10;
        private Bus.AdminConsole.AcForms.ComboBoxExt comboPreRecRateAll;
    }
}
