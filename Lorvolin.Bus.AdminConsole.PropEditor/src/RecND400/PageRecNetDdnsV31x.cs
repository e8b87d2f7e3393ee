/*
 * Builds and runs a DDNS settings page: a mode drop-down, two read-only URL groups, and an update
 * group with a host name box and two interval drop-downs. The constructor builds the controls,
 * then swaps the designer's fixed caption texts for words fetched by id from MainApp.WordCtrl. On
 * load, stored values are read from MainApp.PropRec into the controls, and each drop-down is
 * filled from an option list before its current value is selected. SaveProperties goes the other
 * way. It validates the host name in one mode, then writes back only the settings that differ from
 * what PropRec holds, together with a few derived properties, and sets PropRec.IsChanged whenever
 * it writes.
 */
using System;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcSettingCtrl;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.PropEditorNV;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    /// <summary>
    /// PageRecNetDdnsV31x.cs
    /// </summary>
    public class PageRecNetDdnsV31x : CommonPageSetup
    {
        /// <summary>
        /// These are layout controls created in InitializeComponent. The label* controls are
        /// captions whose text the constructor replaces. The lbl* controls show URLs filled on
        /// load. The combo* and txt* controls hold the editable values that SaveProperties reads
        /// back.
        /// </summary>
        private System.Windows.Forms.Panel panelMode;
        private System.Windows.Forms.Label labelMode;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboMode;
        /// <summary>
        /// panelTr069, panelViewNet and panelUpdate group the rows below the mode row. Each holds
        /// rows stacked at 34-pixel steps, at y 0, 34 and 68.
        /// </summary>
        private System.Windows.Forms.Panel panelTr069;
        private System.Windows.Forms.Panel panelTr069RecorderURL;
        private System.Windows.Forms.Label labelTr069RecorderURL;
        private System.Windows.Forms.Label lblTr069RecorderURL;
        private System.Windows.Forms.Panel panelTr069ServiceURL;
        private System.Windows.Forms.Label labelTr069ServiceURL;
        private System.Windows.Forms.Label lblTr069ServiceURL;
        private System.Windows.Forms.Panel panelViewNet;
        private System.Windows.Forms.Panel panelViewNetInterval;
        private System.Windows.Forms.Label labelViewNetInterval;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboViewNetInterval;
        private System.Windows.Forms.Panel panelViewNetServiceURL;
        private System.Windows.Forms.Label labelViewNetServiceURL;
        private System.Windows.Forms.Label lblViewNetServiceURL;
        private System.Windows.Forms.Panel panelViewNetRecorderURL;
        private System.Windows.Forms.Label labelViewNetRecorderURL;
        private System.Windows.Forms.Label lblViewNetRecorderURL;
        private System.Windows.Forms.Panel panelUpdate;
        private System.Windows.Forms.Panel panelUpdateInterval;
        private System.Windows.Forms.Label labelUpdateInterval;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboUpdateInterval;
        private System.Windows.Forms.Panel panelUpdateHostName;
        private System.Windows.Forms.Label labelUpdateHostName;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtUpdateHostName;

        //ページ固有
        protected enum WordIds
        {
            /// <summary>
            /// Each value is a word id, cast to int and passed to MainApp.WordCtrl.GetWord to fetch
            /// a caption.
            /// </summary>
            Dummy        = 0,       //ダミー

            Ddns         = 2272001, //DDNS
            HostName     = 2272002, //ホスト名
            UserName     = 2272003, //ユーザ名
            Password     = 2272004, //パスワード
            DdnsInterval = 2272005, //アクセス間隔
            Tr069        = 2272013, //TR069
            ViewNet      = 2272014, //ビューネット
            Update       = 2272015, //更新
            RecorderURL  = 2272016, //本機のURL
            ServiceURL   = 2272017, //サービスへのリンク

        };

        /// <summary>
        /// constructor
        /// </summary>
        public PageRecNetDdnsV31x()
        {
            // InitializeComponent must run first, because the label fields are null until it
            // creates them, and the lines below set their Text.
            InitializeComponent();

            // The designer texts are replaced here with words looked up by id. The same
            // RecorderURL and ServiceURL words label both the TR069 panel and the viewnet panel.
            labelMode.Text = MainApp.WordCtrl.GetWord((int)WordIds.Ddns);
            this.labelTr069RecorderURL.Text = MainApp.WordCtrl.GetWord((int)WordIds.RecorderURL); //本機のURL
            this.labelTr069ServiceURL.Text  = MainApp.WordCtrl.GetWord((int)WordIds.ServiceURL);  //サービスへのリンク
            this.labelViewNetRecorderURL.Text = MainApp.WordCtrl.GetWord((int)WordIds.RecorderURL); //本機のURL
            this.labelViewNetServiceURL.Text  = MainApp.WordCtrl.GetWord((int)WordIds.ServiceURL);  //サービスへのリンク
            // The DdnsInterval word captions both interval rows: the viewnet one here and the
            // update one below.
            this.labelViewNetInterval.Text = MainApp.WordCtrl.GetWord((int)WordIds.DdnsInterval); //アクセス間隔
            labelUpdateHostName.Text = MainApp.WordCtrl.GetWord((int)WordIds.HostName);  //ホスト名
            this.labelUpdateInterval.Text  = MainApp.WordCtrl.GetWord((int)WordIds.DdnsInterval); //アクセス間隔

        }

        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            this.panelTr069 = new System.Windows.Forms.Panel();
            this.panelTr069ServiceURL = new System.Windows.Forms.Panel();
            this.lblTr069ServiceURL = new System.Windows.Forms.Label();
            this.labelTr069ServiceURL = new System.Windows.Forms.Label();
            this.panelTr069RecorderURL = new System.Windows.Forms.Panel();
            this.lblTr069RecorderURL = new System.Windows.Forms.Label();
            this.labelTr069RecorderURL = new System.Windows.Forms.Label();
            this.panelViewNet = new System.Windows.Forms.Panel();
            this.panelViewNetInterval = new System.Windows.Forms.Panel();
            this.comboViewNetInterval = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelViewNetInterval = new System.Windows.Forms.Label();
            this.panelViewNetServiceURL = new System.Windows.Forms.Panel();
            this.lblViewNetServiceURL = new System.Windows.Forms.Label();
            this.labelViewNetServiceURL = new System.Windows.Forms.Label();
            this.panelViewNetRecorderURL = new System.Windows.Forms.Panel();
            this.lblViewNetRecorderURL = new System.Windows.Forms.Label();
            this.labelViewNetRecorderURL = new System.Windows.Forms.Label();
            this.panelUpdate = new System.Windows.Forms.Panel();
            this.panelUpdateInterval = new System.Windows.Forms.Panel();
            this.comboUpdateInterval = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelUpdateInterval = new System.Windows.Forms.Label();
            this.panelUpdateHostName = new System.Windows.Forms.Panel();
            this.txtUpdateHostName = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.labelUpdateHostName = new System.Windows.Forms.Label();
            this.panelMode = new System.Windows.Forms.Panel();
            this.comboMode = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelMode = new System.Windows.Forms.Label();
            this.panelTr069.SuspendLayout();
            this.panelTr069ServiceURL.SuspendLayout();
            this.panelTr069RecorderURL.SuspendLayout();
            this.panelViewNet.SuspendLayout();
            this.panelViewNetInterval.SuspendLayout();
            this.panelViewNetServiceURL.SuspendLayout();
            this.panelViewNetRecorderURL.SuspendLayout();
            this.panelUpdate.SuspendLayout();
            this.panelUpdateInterval.SuspendLayout();
            this.panelUpdateHostName.SuspendLayout();
            this.panelMode.SuspendLayout();
            this.SuspendLayout();
            this.panelTr069.BackColor = MainApp.BaseColor;
            this.panelTr069.Controls.Add(this.panelTr069ServiceURL);
            this.panelTr069.Controls.Add(this.panelTr069RecorderURL);
            this.panelTr069.Location = new System.Drawing.Point(18, 54);
            this.panelTr069.Name = "panelTr069";
            this.panelTr069.Size = new System.Drawing.Size(675, 67);
            this.panelTr069.TabIndex = 3;
            // 
            // panelTr069ServiceURL
            // 
            this.panelTr069ServiceURL.BackColor = MainApp.SettingColor;
            this.panelTr069ServiceURL.Controls.Add(this.lblTr069ServiceURL);
            this.panelTr069ServiceURL.Controls.Add(this.labelTr069ServiceURL);
            this.panelTr069ServiceURL.Location = new System.Drawing.Point(0, 34);
            this.panelTr069ServiceURL.Name = "panelTr069ServiceURL";
            this.panelTr069ServiceURL.Size = new System.Drawing.Size(675, 32);
            this.panelTr069ServiceURL.TabIndex = 0;
            // 
            // lblTr069ServiceURL
            // 
            this.lblTr069ServiceURL.AutoEllipsis = true;
            this.lblTr069ServiceURL.Location = new System.Drawing.Point(286, 7);
            this.lblTr069ServiceURL.Name = "lblTr069ServiceURL";
            this.lblTr069ServiceURL.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblTr069ServiceURL.Size = new System.Drawing.Size(354, 18);
            this.lblTr069ServiceURL.TabIndex = 0;
            this.lblTr069ServiceURL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelTr069ServiceURL
            // 
            this.labelTr069ServiceURL.BackColor = MainApp.TitleColor;
            this.labelTr069ServiceURL.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelTr069ServiceURL.ForeColor = System.Drawing.Color.White;
            this.labelTr069ServiceURL.Location = new System.Drawing.Point(0, 0);
            this.labelTr069ServiceURL.Name = "labelTr069ServiceURL";
            this.labelTr069ServiceURL.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelTr069ServiceURL.Size = new System.Drawing.Size(280, 32);
            this.labelTr069ServiceURL.TabIndex = 1;
            this.labelTr069ServiceURL.Text = "サービスへのリンク";
            this.labelTr069ServiceURL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelTr069RecorderURL
            // 
            this.panelTr069RecorderURL.BackColor = MainApp.SettingColor;
            this.panelTr069RecorderURL.Controls.Add(this.lblTr069RecorderURL);
            this.panelTr069RecorderURL.Controls.Add(this.labelTr069RecorderURL);
            this.panelTr069RecorderURL.Location = new System.Drawing.Point(0, 0);
            this.panelTr069RecorderURL.Name = "panelTr069RecorderURL";
            this.panelTr069RecorderURL.Size = new System.Drawing.Size(675, 32);
            this.panelTr069RecorderURL.TabIndex = 1;
            // 
            // lblTr069RecorderURL
            // 
            this.lblTr069RecorderURL.AutoEllipsis = true;
            this.lblTr069RecorderURL.Location = new System.Drawing.Point(286, 7);
            this.lblTr069RecorderURL.Name = "lblTr069RecorderURL";
            this.lblTr069RecorderURL.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblTr069RecorderURL.Size = new System.Drawing.Size(354, 18);
            this.lblTr069RecorderURL.TabIndex = 0;
            this.lblTr069RecorderURL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelTr069RecorderURL
            // 
            this.labelTr069RecorderURL.BackColor = MainApp.TitleColor;
            this.labelTr069RecorderURL.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelTr069RecorderURL.ForeColor = System.Drawing.Color.White;
            this.labelTr069RecorderURL.Location = new System.Drawing.Point(0, 0);
            this.labelTr069RecorderURL.Name = "labelTr069RecorderURL";
            this.labelTr069RecorderURL.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelTr069RecorderURL.Size = new System.Drawing.Size(280, 32);
            this.labelTr069RecorderURL.TabIndex = 1;
            this.labelTr069RecorderURL.Text = "本機のURL";
            this.labelTr069RecorderURL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelViewNet
            // 
            this.panelViewNet.BackColor = MainApp.BaseColor;
            this.panelViewNet.Controls.Add(this.panelViewNetInterval);
            this.panelViewNet.Controls.Add(this.panelViewNetServiceURL);
            this.panelViewNet.Controls.Add(this.panelViewNetRecorderURL);
            this.panelViewNet.Location = new System.Drawing.Point(18, 180);
            this.panelViewNet.Name = "panelViewNet";
            this.panelViewNet.Size = new System.Drawing.Size(675, 100);
            this.panelViewNet.TabIndex = 2;
            // 
            // panelViewNetInterval
            // 
            this.panelViewNetInterval.BackColor = MainApp.SettingColor;
            this.panelViewNetInterval.Controls.Add(this.comboViewNetInterval);
            this.panelViewNetInterval.Controls.Add(this.labelViewNetInterval);
            this.panelViewNetInterval.Location = new System.Drawing.Point(0, 68);
            this.panelViewNetInterval.Name = "panelViewNetInterval";
            this.panelViewNetInterval.Size = new System.Drawing.Size(675, 32);
            this.panelViewNetInterval.TabIndex = 0;
            // 
            // comboViewNetInterval
            // 
            this.comboViewNetInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboViewNetInterval.FormattingEnabled = true;
            this.comboViewNetInterval.Location = new System.Drawing.Point(295, 6);
            this.comboViewNetInterval.Name = "comboViewNetInterval";
            this.comboViewNetInterval.Size = new System.Drawing.Size(130, 22);
            this.comboViewNetInterval.TabIndex = 1;
            // 
            // labelViewNetInterval
            // 
            this.labelViewNetInterval.BackColor = MainApp.TitleColor;
            this.labelViewNetInterval.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelViewNetInterval.ForeColor = System.Drawing.Color.White;
            this.labelViewNetInterval.Location = new System.Drawing.Point(0, 0);
            this.labelViewNetInterval.Name = "labelViewNetInterval";
            this.labelViewNetInterval.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelViewNetInterval.Size = new System.Drawing.Size(280, 32);
            this.labelViewNetInterval.TabIndex = 2;
            this.labelViewNetInterval.Text = "アクセス間隔";
            this.labelViewNetInterval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelViewNetServiceURL
            // 
            this.panelViewNetServiceURL.BackColor = MainApp.SettingColor;
            this.panelViewNetServiceURL.Controls.Add(this.lblViewNetServiceURL);
            this.panelViewNetServiceURL.Controls.Add(this.labelViewNetServiceURL);
            this.panelViewNetServiceURL.Location = new System.Drawing.Point(0, 34);
            this.panelViewNetServiceURL.Name = "panelViewNetServiceURL";
            this.panelViewNetServiceURL.Size = new System.Drawing.Size(675, 32);
            this.panelViewNetServiceURL.TabIndex = 1;
            // 
            // lblViewNetServiceURL
            // 
            this.lblViewNetServiceURL.AutoEllipsis = true;
            this.lblViewNetServiceURL.Location = new System.Drawing.Point(286, 7);
            this.lblViewNetServiceURL.Name = "lblViewNetServiceURL";
            this.lblViewNetServiceURL.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblViewNetServiceURL.Size = new System.Drawing.Size(354, 18);
            this.lblViewNetServiceURL.TabIndex = 0;
            this.lblViewNetServiceURL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelViewNetServiceURL
            // 
            this.labelViewNetServiceURL.BackColor = MainApp.TitleColor;
            this.labelViewNetServiceURL.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelViewNetServiceURL.ForeColor = System.Drawing.Color.White;
            this.labelViewNetServiceURL.Location = new System.Drawing.Point(0, 0);
            this.labelViewNetServiceURL.Name = "labelViewNetServiceURL";
            this.labelViewNetServiceURL.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelViewNetServiceURL.Size = new System.Drawing.Size(280, 32);
            this.labelViewNetServiceURL.TabIndex = 1;
            this.labelViewNetServiceURL.Text = "サービスへのリンク";
            this.labelViewNetServiceURL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelViewNetRecorderURL
            // 
            this.panelViewNetRecorderURL.BackColor = MainApp.SettingColor;
            this.panelViewNetRecorderURL.Controls.Add(this.lblViewNetRecorderURL);
            this.panelViewNetRecorderURL.Controls.Add(this.labelViewNetRecorderURL);
            this.panelViewNetRecorderURL.Location = new System.Drawing.Point(0, 0);
            this.panelViewNetRecorderURL.Name = "panelViewNetRecorderURL";
            this.panelViewNetRecorderURL.Size = new System.Drawing.Size(675, 32);
            this.panelViewNetRecorderURL.TabIndex = 2;
            // 
            // lblViewNetRecorderURL
            // 
            this.lblViewNetRecorderURL.AutoEllipsis = true;
            this.lblViewNetRecorderURL.Location = new System.Drawing.Point(286, 7);
            this.lblViewNetRecorderURL.Name = "lblViewNetRecorderURL";
            this.lblViewNetRecorderURL.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblViewNetRecorderURL.Size = new System.Drawing.Size(354, 18);
            this.lblViewNetRecorderURL.TabIndex = 0;
            this.lblViewNetRecorderURL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelViewNetRecorderURL
            // 
            this.labelViewNetRecorderURL.BackColor = MainApp.TitleColor;
            this.labelViewNetRecorderURL.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelViewNetRecorderURL.ForeColor = System.Drawing.Color.White;
            this.labelViewNetRecorderURL.Location = new System.Drawing.Point(0, 0);
            this.labelViewNetRecorderURL.Name = "labelViewNetRecorderURL";
            this.labelViewNetRecorderURL.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelViewNetRecorderURL.Size = new System.Drawing.Size(280, 32);
            this.labelViewNetRecorderURL.TabIndex = 1;
            this.labelViewNetRecorderURL.Text = "本機のURL";
            this.labelViewNetRecorderURL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelUpdate
            // 
            this.panelUpdate.BackColor = MainApp.BaseColor;
            this.panelUpdate.Controls.Add(this.panelUpdateInterval);
            this.panelUpdate.Controls.Add(this.panelUpdateHostName);
            this.panelUpdate.Location = new System.Drawing.Point(18, 300);
            this.panelUpdate.Name = "panelUpdate";
            this.panelUpdate.Size = new System.Drawing.Size(675, 66);
            this.panelUpdate.TabIndex = 1;
            // 
            // panelUpdateInterval
            // 
            this.panelUpdateInterval.BackColor = MainApp.SettingColor;
            this.panelUpdateInterval.Controls.Add(this.comboUpdateInterval);
            this.panelUpdateInterval.Controls.Add(this.labelUpdateInterval);
            this.panelUpdateInterval.Location = new System.Drawing.Point(0, 34);
            this.panelUpdateInterval.Name = "panelUpdateInterval";
            this.panelUpdateInterval.Size = new System.Drawing.Size(675, 32);
            this.panelUpdateInterval.TabIndex = 0;
            // 
            // comboUpdateInterval
            // 
            this.comboUpdateInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboUpdateInterval.FormattingEnabled = true;
            this.comboUpdateInterval.Location = new System.Drawing.Point(295, 6);
            this.comboUpdateInterval.Name = "comboUpdateInterval";
            this.comboUpdateInterval.Size = new System.Drawing.Size(130, 22);
            this.comboUpdateInterval.TabIndex = 2;
            // 
            // labelUpdateInterval
            // 
            this.labelUpdateInterval.BackColor = MainApp.TitleColor;
            this.labelUpdateInterval.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelUpdateInterval.ForeColor = System.Drawing.Color.White;
            this.labelUpdateInterval.Location = new System.Drawing.Point(0, 0);
            this.labelUpdateInterval.Name = "labelUpdateInterval";
            this.labelUpdateInterval.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelUpdateInterval.Size = new System.Drawing.Size(280, 32);
            this.labelUpdateInterval.TabIndex = 3;
            this.labelUpdateInterval.Text = "アクセス間隔";
            this.labelUpdateInterval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelUpdateHostName
            // 
            this.panelUpdateHostName.BackColor = MainApp.SettingColor;
            this.panelUpdateHostName.Controls.Add(this.txtUpdateHostName);
            this.panelUpdateHostName.Controls.Add(this.labelUpdateHostName);
            this.panelUpdateHostName.Location = new System.Drawing.Point(0, 0);
            this.panelUpdateHostName.Name = "panelUpdateHostName";
            this.panelUpdateHostName.Size = new System.Drawing.Size(675, 32);
            this.panelUpdateHostName.TabIndex = 1;
            // 
            // txtUpdateHostName
            // 
            this.txtUpdateHostName.EnableCopyPaste = true;
            this.txtUpdateHostName.LimitedMode = true;
            this.txtUpdateHostName.Location = new System.Drawing.Point(295, 6);
            this.txtUpdateHostName.Name = "txtUpdateHostName";
            this.txtUpdateHostName.Size = new System.Drawing.Size(284, 20);
            this.txtUpdateHostName.TabIndex = 1;
            this.txtUpdateHostName.ValidCharcters = "";
            // 
            // labelUpdateHostName
            // 
            this.labelUpdateHostName.BackColor = MainApp.TitleColor;
            this.labelUpdateHostName.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelUpdateHostName.ForeColor = System.Drawing.Color.White;
            this.labelUpdateHostName.Location = new System.Drawing.Point(0, 0);
            this.labelUpdateHostName.Name = "labelUpdateHostName";
            this.labelUpdateHostName.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelUpdateHostName.Size = new System.Drawing.Size(280, 32);
            this.labelUpdateHostName.TabIndex = 2;
            this.labelUpdateHostName.Text = "ホスト名";
            this.labelUpdateHostName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelMode
            // 
            this.panelMode.BackColor = MainApp.SettingColor;
            this.panelMode.Controls.Add(this.comboMode);
            this.panelMode.Controls.Add(this.labelMode);
            this.panelMode.Location = new System.Drawing.Point(18, 20);
            this.panelMode.Name = "panelMode";
            this.panelMode.Size = new System.Drawing.Size(675, 32);
            this.panelMode.TabIndex = 0;
            // 
            // comboMode
            // 
            this.comboMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboMode.FormattingEnabled = true;
            this.comboMode.Location = new System.Drawing.Point(295, 6);
            this.comboMode.Name = "comboMode";
            this.comboMode.Size = new System.Drawing.Size(284, 22);
            this.comboMode.TabIndex = 0;
            this.comboMode.SelectedIndexChanged += new System.EventHandler(this.DdnsComboBox_SelectedIndexChanged);
            // 
            // labelMode
            // 
            this.labelMode.BackColor = MainApp.TitleColor;
            this.labelMode.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelMode.ForeColor = System.Drawing.Color.White;
            this.labelMode.Location = new System.Drawing.Point(0, 0);
            this.labelMode.Name = "labelMode";
            this.labelMode.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelMode.Size = new System.Drawing.Size(280, 32);
            this.labelMode.TabIndex = 1;
            this.labelMode.Text = "DDNS";
            this.labelMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PageRecNetDdnsV31x
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.Controls.Add(this.panelMode);
            this.Controls.Add(this.panelUpdate);
            this.Controls.Add(this.panelViewNet);
            this.Controls.Add(this.panelTr069);
            this.Font = new System.Drawing.Font("Arial", 8F);
            this.Name = "PageRecNetDdnsV31x";
            this.Load += new System.EventHandler(this.PageRecNetDdns_Load);
            this.panelTr069.ResumeLayout(false);
            this.panelTr069ServiceURL.ResumeLayout(false);
            this.panelTr069RecorderURL.ResumeLayout(false);
            this.panelViewNet.ResumeLayout(false);
            this.panelViewNetInterval.ResumeLayout(false);
            this.panelViewNetServiceURL.ResumeLayout(false);
            this.panelViewNetRecorderURL.ResumeLayout(false);
            this.panelUpdate.ResumeLayout(false);
            this.panelUpdateInterval.ResumeLayout(false);
            this.panelUpdateHostName.ResumeLayout(false);
            this.panelUpdateHostName.PerformLayout();
            this.panelMode.ResumeLayout(false);
            this.ResumeLayout(false);
        }


        /// <summary>
        /// PageRecNetDdns_Load
        /// </summary>
        private void PageRecNetDdns_Load(object sender, EventArgs e)
        {
            // Sets the input limits from property 431 before the stored host name is loaded into
            // the box, so the box holds to the same rules that CheckValue applies when saving.
            CommonControl.SetTextProperty((int)RecProperties.PropRecKind.NetDdnsUpdateHostName, this.txtUpdateHostName);

            // Each string property is read into sTmp and copied into a control. sTmp is reset to
            // null before every read, so a read that leaves it unset shows nothing rather than the
            // previous value.
            string sTmp = null;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetDdnsUpdateHostName, ref sTmp);  //カスタムサーバへアクセスするためのホスト名
            this.txtUpdateHostName.Text = sTmp;

            //本機のURL
            sTmp = null;
            // The four URL rows are display-only labels. They are filled here, but SaveProperties
            // never writes them back.
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetDdnsTr069RecorderURL, ref sTmp);
            this.lblTr069RecorderURL.Text = sTmp;
            //サービスへのリンク
            sTmp = null;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetDdnsTr069ServiceURL, ref sTmp);
            this.lblTr069ServiceURL.Text = sTmp;
            //本機のURL
            sTmp = null;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetDdnsViewNetRecorderURL, ref sTmp);
            this.lblViewNetRecorderURL.Text = sTmp;
            //サービスへのリンク
            sTmp = null;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetDdnsViewNetServiceURL, ref sTmp);
            this.lblViewNetServiceURL.Text = sTmp;

            //DDNS サービス有効
            int[] iItems = null;
            int iAddress = 0;

            // These flags decide whether options at positions 1 and 2 of the 417 list are offered.
            // Both default to false if GetValue leaves them unset.
            bool IsDdnsEnableTw = false;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetDdnsTr069Enable, ref IsDdnsEnableTw);
            bool IsDdnsEnableUs = false;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetDdnsViewNetEnable, ref IsDdnsEnableUs);
            
            // Address 417 is passed as a raw number, both to fetch the option list and, through
            // GetString, to fetch each option's display text.
            iAddress = 417;
            MainApp.PropRec.GetOption(iAddress, ref iItems);

            // Options are filtered by list position, not by value. Position 1 is shown only when
            // flag 418 is set and position 2 only when flag 419 is set. Every other position is
            // always added. Reordering the option list for 417 would change which entries these
            // flags control.
            for (int i = 0; i < iItems.Length; i++)
            {
                // For example, with four options at positions 0 to 3 and only IsDdnsEnableTw true,
                // positions 0, 1 and 3 are added and position 2 is dropped.
                if (i == 1)
                {
                    if (IsDdnsEnableTw)
                    {
                        // Each entry pairs the option's internal value with its display text.
                        // SetInternalVal and GetInternalVal work on the internal value, not the
                        // list index.
                        comboMode.Add(iItems[i], MainApp.PropRec.GetString(iAddress, iItems[i]));
                    }
                }
                else if (i == 2)
                {
                    if (IsDdnsEnableUs)
                    {
                        comboMode.Add(iItems[i], MainApp.PropRec.GetString(iAddress, iItems[i]));
                    }

                }
                else
                {
                    comboMode.Add(iItems[i], MainApp.PropRec.GetString(iAddress, iItems[i]));
                }
            }
            // iTmp starts at 0, so if GetValue leaves it unchanged, the combo is asked to select
            // value 0.
            int iTmp = 0;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetDdnsMode, ref iTmp);
            // The current value is selected only after the list is filled. If the stored value
            // belongs to a position that was filtered out, it has no matching entry in the list.
            comboMode.SetInternalVal(iTmp);


            //アクセス間隔（ビューネット）
            iAddress = 425;
            // iItems is reused. GetOption replaces it with the option list for 425.
            MainApp.PropRec.GetOption(iAddress, ref iItems);

            // Unlike the mode list, both interval lists take every option, with no filtering.
            for (int i = 0; i < iItems.Length; i++)
            {
                comboViewNetInterval.Add(iItems[i], MainApp.PropRec.GetString(iAddress, iItems[i]));
            }

            // iTmp is reset to 0 before this read, so the mode value cannot carry over into the
            // interval selection.
            iTmp = 0;
            // The selected value is read from address 425, the same one that supplied the list.
            MainApp.PropRec.GetValue(iAddress, ref iTmp);
            comboViewNetInterval.SetInternalVal(iTmp);

            //アクセス間隔
            iAddress = 429;
            // This uses the same fill-then-select steps as above, but for address 429 and the
            // update interval combo.
            MainApp.PropRec.GetOption(iAddress, ref iItems);

            for (int i = 0; i < iItems.Length; i++)
            {
                comboUpdateInterval.Add(iItems[i], MainApp.PropRec.GetString(iAddress, iItems[i]));
            }

            iTmp = 0;
            MainApp.PropRec.GetValue(iAddress, ref iTmp);
            comboUpdateInterval.SetInternalVal(iTmp);

            // All three service panels are always hidden at load. The mode handler does nothing,
            // so they stay hidden whichever mode is picked.
            panelTr069.Visible = false;
            panelViewNet.Visible = false;
            panelUpdate.Visible = false;
        }

        /// <summary>
        /// DDNSコンボボックス「DDNSサービス」変更。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DdnsComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// SaveProperties
        /// </summary>
        /// <returns></returns>
        public override bool SaveProperties()
        {
            // iReturn holds the code from CheckValue. Zero means the host name passed, and any
            // other value is handed to CommonControl.Error.
            int iReturn = 0;

            // The mode is taken from the combo's internal value, not its index, so the test below
            // compares against the stored mode value 4.
            int iMode = comboMode.GetInternalVal();
            // The host name is checked only in mode 4. In any other mode an invalid name passes
            // the check, but it is still stored below if it changed.
            if (iMode == 4)
            {
                //入力チェック
                iReturn = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.NetDdnsUpdateHostName, this.txtUpdateHostName.Text);
                if (iReturn != 0)
                {
                    // CommonControl.Error is given the page, the host name box and the code, and
                    // then the save stops.
                    CommonControl.Error(this, this.txtUpdateHostName, iReturn);
                    // Returning false before any SetValue means a failed check leaves every
                    // property as it was, including the mode and the intervals.
                    return (false);
                }
            }

        // Each setting is compared with its stored value and written only if it differs. IsChanged
        // is raised only then.
        int iVal = 0;
        MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetDdnsMode, ref iVal);
        // Worked case: stored mode 0 and combo mode 2. The mode is written as 2, IsChanged is set,
        // and NetDdns is set to true.
        if (comboMode.GetInternalVal() != iVal)
        {
            MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetDdnsMode, comboMode.GetInternalVal());
            MainApp.PropRec.IsChanged = true;
            // Flag 298 follows the mode: false for mode 0, true for any other mode. It is written
            // only when the mode changes, so it is not resynced if it already disagrees with 417.
            if(comboMode.GetInternalVal() == 0)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetDdns, false);
            }
            else
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetDdns, true);
            }
        }


        // iVal is overwritten by GetValue here. It no longer holds the mode.
        MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetDdnsViewNetAccessInterval, ref iVal);
        // Worked case: stored viewnet interval 30 and combo 60. The value 60 is written, and
        // NetDdnsInterrval becomes 2 through the switch below.
        if (comboViewNetInterval.GetInternalVal() != iVal)
        {
            MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetDdnsViewNetAccessInterval, comboViewNetInterval.GetInternalVal());
            MainApp.PropRec.IsChanged = true;

            // Maps minutes to the index stored in 301, for example 10→0, 60→2, 1440→4. A value
            // outside these five cases leaves 301 unchanged.
            switch (comboViewNetInterval.GetInternalVal())
            {
                case 10:
                    MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetDdnsInterrval, 0);
                    break;
                case 30:
                    MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetDdnsInterrval, 1);
                    break;
                case 60:
                    MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetDdnsInterrval, 2);
                    break;
                case 360:
                    MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetDdnsInterrval, 3);
                    break;
                case 1440:
                    MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetDdnsInterrval, 4);
                    break;
            }
        }

        MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetDdnsUpdateAccessInterval, ref iVal);
        // Worked case: the viewnet interval changed to 10 and the update interval changed to 1440.
        // The viewnet block first sets NetDdnsInterrval to 0, then this block sets it to 4.
        if (comboUpdateInterval.GetInternalVal() != iVal)
        {
            MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetDdnsUpdateAccessInterval, comboUpdateInterval.GetInternalVal());
            MainApp.PropRec.IsChanged = true;

            // This mapping writes the same property 301 as the viewnet interval above. If both
            // intervals changed, this block runs last, so 301 ends up following the update
            // interval.
            switch (comboUpdateInterval.GetInternalVal())
            {
                case 10:
                    MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetDdnsInterrval, 0);
                    break;
                case 30:
                    MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetDdnsInterrval, 1);
                    break;
                case 60:
                    MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetDdnsInterrval, 2);
                    break;
                case 360:
                    MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetDdnsInterrval, 3);
                    break;
                case 1440:
                    MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetDdnsInterrval, 4);
                    break;
            }
        }

        // Each save reads the stored name afresh, rather than reusing what was loaded, so the
        // comparison is against PropRec's current value.
        string sVal = null;
        MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetDdnsUpdateHostName, ref sVal);

        // This is an ordinal C# string comparison, so a change in letter case alone counts as a
        // change and is written.
        if(this.txtUpdateHostName.Text != sVal)
        {
            MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetDdnsUpdateHostName, this.txtUpdateHostName.Text);
            MainApp.PropRec.IsChanged = true;

            // Property 302 mirrors the host name and is written only when 431 changes. A 302 that
            // already differs from 431 is left as it is.
            MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetDdnsHostName, this.txtUpdateHostName.Text);
        }

            // True only means that validation passed, not that anything changed. IsChanged records
            // whether any value was written.
            return (true);
        }
    }
}
