/*
 * Builds a recorder settings page for DDNS, fills it from MainApp.PropRec, shows the settings
 * panel that matches the chosen mode, and writes edited values back to PropRec. The constructor
 * creates the controls and sets the caption texts. The Load handler fills the host name box and
 * four read-only URL labels, then fills three drop-down lists and selects the stored values.
 * Changing the mode selection runs a handler that moves the matching panel just below the mode row
 * and hides the other panels. SaveProperties checks the host name in mode 4, then compares each
 * control with its stored value, writes only the differences, and also writes the related
 * properties that follow from them.
 */
namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Lorvolin.Bus.AdminConsole.AcForms;
    using Lorvolin.Bus.AdminConsole.AcDocument;

    /// <summary>
    /// Settings page for the recorder's DDNS mode; only the panel matching the selected mode is
    /// shown, and changed values are written back to MainApp.PropRec.
    /// </summary>
    public class PageRecNetDdnsV31x : Lorvolin.Bus.AdminConsole.PropEditor.CommonPageSetup
    {
        #region Fields
        /// <summary>
        /// Mode row: a caption and the drop-down list whose selection decides which of the three
        /// setting panels is shown.
        /// </summary>
        private System.Windows.Forms.Panel panelMode;
        private System.Windows.Forms.Label labelMode;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboMode;
        /// <summary>
        /// No Visible value is set for the three setting panels when they are created, so all of
        /// them start visible until the mode handler runs.
        /// </summary>
        private System.Windows.Forms.Panel panelTr069;
        private System.Windows.Forms.Panel panelTr069RecorderURL;
        private System.Windows.Forms.Label labelTr069RecorderURL;
        /// <summary>
        /// Controls named label* are the coloured captions on the left, and controls named lbl*
        /// show values read in Load; the URL values are only displayed and are never saved.
        /// </summary>
        private System.Windows.Forms.Label lblTr069RecorderURL;
        private System.Windows.Forms.Panel panelTr069ServiceURL;
        private System.Windows.Forms.Label labelTr069ServiceURL;
        private System.Windows.Forms.Label lblTr069ServiceURL;
        /// <summary>
        /// Holds two URL rows and an interval list. It is created at y 180, below the TR-069 panel,
        /// and is moved up only when its mode is chosen.
        /// </summary>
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
        /// <summary>
        /// Holds the host name box and a second interval list. It is created at y 300 and is moved
        /// up to the mode row when mode 4 is chosen.
        /// </summary>
        private System.Windows.Forms.Panel panelUpdate;
        private System.Windows.Forms.Panel panelUpdateInterval;
        private System.Windows.Forms.Label labelUpdateInterval;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboUpdateInterval;
        private System.Windows.Forms.Panel panelUpdateHostName;
        private System.Windows.Forms.Label labelUpdateHostName;
        /// <summary>
        /// The only free-text input on the page. Its text is checked and then saved to two
        /// properties in SaveProperties.
        /// </summary>
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtUpdateHostName;
        #endregion Fields

        #region Properties
        // -------------------------------------
        // Please list all messages which use
        // -------------------------------------
        protected enum WordIds
        {
            Dummy = 0,

            /// <summary>
            /// 2272001:DDNSを使用する。
            /// </summary>
            Ddns = 2272001,
            /// <summary>
            /// 2272002:ホスト名
            /// </summary>
            HostName = 2272002,
            /// <summary>
            /// 2272003:ユーザ名
            /// </summary>
            UserName = 2272003,
            /// <summary>
            /// 2272004:パスワード
            /// </summary>
            Password = 2272004,
            /// <summary>
            /// 2272005:アクセス間隔
            /// </summary>
            DdnsInterval = 2272005,
            /// <summary>
            /// 2272013:クラウド管理サービス（TR-069）
            /// </summary>
            Tr069 = 2272013,
            /// <summary>
            /// 2272014:クラウドビューネット(飛び出し(パスー等なし)）
            /// </summary>
            ViewNet = 2272014,
            /// <summary>
            /// 2272015:クラウドアップデート
            /// </summary>
            Update = 2272015,
            /// <summary>
            /// 2272016:本機のURL
            /// </summary>
            RecorderURL = 2272016,
            /// <summary>
            /// 2272017:サービスへのリンク
            /// </summary>
            ServiceURL = 2272017,
        }
        #endregion Properties

        #region Methods
        /// <summary>
        /// Default constructor
        /// </summary>
        public PageRecNetDdnsV31x()
        {
            // Must run first, because the label texts below are set on controls that this call
            // creates.
            this.InitializeComponent();

            // Get word from resource
            this.labelMode.Text = MainApp.WordCtrl.GetWord((int)WordIds.Ddns);
            // The TR-069 and ViewNet panels share the same two word ids, so both show identical
            // label text.
            this.labelTr069RecorderURL.Text = MainApp.WordCtrl.GetWord((int)WordIds.RecorderURL);
            this.labelTr069ServiceURL.Text = MainApp.WordCtrl.GetWord((int)WordIds.ServiceURL);
            this.labelViewNetRecorderURL.Text = MainApp.WordCtrl.GetWord((int)WordIds.RecorderURL);
            this.labelViewNetServiceURL.Text = MainApp.WordCtrl.GetWord((int)WordIds.ServiceURL);
            // One DdnsInterval word is used for both interval captions, in the ViewNet panel and
            // in the Update panel.
            this.labelViewNetInterval.Text = MainApp.WordCtrl.GetWord((int)WordIds.DdnsInterval);
            this.labelUpdateHostName.Text = MainApp.WordCtrl.GetWord((int)WordIds.HostName);
            this.labelUpdateInterval.Text = MainApp.WordCtrl.GetWord((int)WordIds.DdnsInterval);
        }

        /// <summary>
        /// Creates and lays out the page controls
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
            // 
            // panelTr069
            // 
            this.panelTr069.BackColor = MainApp.SettingColor;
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
            this.panelViewNet.BackColor = MainApp.SettingColor;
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
            this.panelUpdate.BackColor = MainApp.SettingColor;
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
            this.comboMode.Size = new System.Drawing.Size(200, 22);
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
        /// Runs when the page loads. Plain values are loaded first, then each list is filled and
        /// its stored value is selected; a list's selection is always set after that list has been
        /// filled.
        /// </summary>
        private void PageRecNetDdns_Load(object sender, EventArgs e)
        {
            // Applies the text settings of property 431 to the host name box before its text is
            // filled in.
            PropEditor.CommonControl.SetTextProperty((int)RecProperties.PropRecKind.NetDdnsUpdateHostName, this.txtUpdateHostName);

            // The value is reset to null before each read so that a read which leaves it unset
            // cannot carry the previous property's text into the next label.
            string value = null;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetDdnsUpdateHostName, ref value);
            // If the read leaves value null, WinForms shows an empty box.
            this.txtUpdateHostName.Text = value;

            value = null;
            // These URLs go into labels only, so the user can see them but cannot edit them, and
            // SaveProperties never writes them.
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetDdnsTr069RecorderURL, ref value);
            this.lblTr069RecorderURL.Text = value;

            value = null;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetDdnsTr069ServiceURL, ref value);
            this.lblTr069ServiceURL.Text = value;

            value = null;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetDdnsViewNetRecorderURL, ref value);
            this.lblViewNetRecorderURL.Text = value;

            value = null;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetDdnsViewNetServiceURL, ref value);
            this.lblViewNetServiceURL.Text = value;

            // The ids array is reused by all three GetOption calls. Each later call replaces the
            // option list taken from the call before it.
            int[] ids = null;
            int id = 0;
            bool val = false;

            // These two flags decide whether the second and third mode options are offered at all.
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetDdnsTr069Enable, ref val);
            bool val2 = false;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetDdnsViewNetEnable, ref val2);

            // Add item to comboMode
            id = 417;
            // The loop reads ids.Length directly, so GetOption must leave ids non-null for
            // property 417.
            MainApp.PropRec.GetOption(id, ref ids);
            // Filtering is by position in the option list, not by option id. Index 1 is added only
            // when 418 is true and index 2 only when 419 is true; every other index is always
            // added. Reordering the options of 417 changes which entries these flags hide.
            for (int i = 0; i < ids.Length; i++)
            {
                // Example: if the option ids are {0, 2, 3, 4}, the TR-069 flag is false and the
                // ViewNet flag is true, then index 1 (id 2) is skipped and the list holds 0, 3 and
                // 4.
                if (i == 1)
                {
                    if (val)
                    {
                        // Each entry pairs an option id, used as the internal value, with the
                        // display text that GetString returns for that option of property 417.
                        this.comboMode.Add(ids[i], MainApp.PropRec.GetString(id, ids[i]));
                    }
                }
                else if (i == 2)
                {
                    if (val2)
                    {
                        this.comboMode.Add(ids[i], MainApp.PropRec.GetString(id, ids[i]));
                    }
                }
                else
                {
                    this.comboMode.Add(ids[i], MainApp.PropRec.GetString(id, ids[i]));
                }
            }

            // Starts at 0, so if the read does not set a value, the mode list selects the entry
            // stored as 0.
            int intVal = 0;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetDdnsMode, ref intVal);
            // This must come after the loop, because the stored value can only be selected once
            // its item exists in the list.
            this.comboMode.SetInternalVal(intVal);

            // Add item to comboViewNetInterval
            id = 425;
            // Reuses ids; GetOption replaces its contents for property 425.
            MainApp.PropRec.GetOption(id, ref ids);
            // The interval options are not filtered; every id returned by GetOption becomes an
            // entry.
            for (int i = 0; i < ids.Length; i++)
            {
                this.comboViewNetInterval.Add(ids[i], MainApp.PropRec.GetString(id, ids[i]));
            }

            // Reset to 0 so that a read which leaves the value unset cannot select the mode value
            // read earlier.
            intVal = 0;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetDdnsViewNetAccessInterval, ref intVal);
            this.comboViewNetInterval.SetInternalVal(intVal);

            // Add item to comboUpdateInterval
            id = 429;
            // This overwrites ids again, now with the option ids of property 429.
            MainApp.PropRec.GetOption(id, ref ids);
            for (int i = 0; i < ids.Length; i++)
            {
                this.comboUpdateInterval.Add(ids[i], MainApp.PropRec.GetString(id, ids[i]));
            }

            intVal = 0;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetDdnsUpdateAccessInterval, ref intVal);
            // As with the other lists, this selection is made only after every option has been
            // added.
            this.comboUpdateInterval.SetInternalVal(intVal);
        }

        /// <summary>
        /// Shows the panel for the selected mode and hides the other two.
        /// </summary>
        private void DdnsComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The handler is attached only to comboMode in InitializeComponent, so sender is that
            // list. The cast would throw if the handler were attached to a control that is not a
            // ComboBoxExt.
            ComboBoxExt comboBox = (ComboBoxExt)sender;

            // The value is compared with the same mode numbers that SaveProperties stores for
            // NetDdnsMode, not with a position in the list.
            int value = comboBox.GetInternalVal();

            // Each case moves its panel to (18, 54), just below the mode row, so the visible panel
            // always sits in the same spot whatever its designer location. Mode 0 and any unknown
            // value hide all three panels and move nothing.
            switch (value)
            {
                case 2: //TR-069
                    // panelTr069 was already created at (18, 54), so here this line has no visible
                    // effect. The other two cases are the ones that actually move a panel.
                    this.panelTr069.Location = new Point(18, 54);
                    this.panelTr069.Visible = true;
                    this.panelViewNet.Visible = false;
                    this.panelUpdate.Visible = false;
                    break;
                case 3: //ビューネット
                    this.panelViewNet.Location = new Point(18, 54);
                    this.panelTr069.Visible = false;
                    this.panelViewNet.Visible = true;
                    this.panelUpdate.Visible = false;
                    break;
                case 4: //アップデート
                    // Example: panelUpdate moves from (18, 300) up to (18, 54), which closes the
                    // gap left by the two hidden panels.
                    this.panelUpdate.Location = new Point(18, 54);
                    this.panelTr069.Visible = false;
                    this.panelViewNet.Visible = false;
                    this.panelUpdate.Visible = true;
                    break;
                // With mode 0 only the mode row stays visible. Panels moved by an earlier
                // selection keep their new location.
                case 0: //使用しない
                default:
                    this.panelTr069.Visible = false;
                    this.panelViewNet.Visible = false;
                    this.panelUpdate.Visible = false;
                    break;
                }
        }

        /// <summary>
        /// Returns false without writing anything if the host name check fails; otherwise it writes
        /// only the values that differ from the stored ones and returns true.
        /// </summary>
        public override bool SaveProperties()
        {
            // Holds the code returned by CheckValue, where 0 means the text was accepted.
            int ret = 0;

            // Hostname
            int modeVal = comboMode.GetInternalVal();
            // Reused for every integer read below and reset to 0 before each one, so a read that
            // sets nothing compares the control with 0.
            int intCurVal = 0;
            // The host name is checked only in mode 4, the only mode whose panel shows it. In the
            // other modes the text is still saved below without this check.
            if (modeVal == 4)
            {
                // The raw text of the box is checked, so no trimming or other change happens
                // before the check.
                ret = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.NetDdnsUpdateHostName, this.txtUpdateHostName.Text);
                // A nonzero result is an error code, passed to CommonControl.Error for display.
                if (ret != 0)
                {
                    PropEditor.CommonControl.Error(this, this.txtUpdateHostName, ret);
                    // The early return comes before any SetValue call, so a failed check leaves
                    // the properties unchanged.
                    return false;
                }
            }

            // Mode
            intCurVal = 0;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetDdnsMode, ref intCurVal);
            // Comparing with the stored value first means IsChanged is set only on a real change.
            if (comboMode.GetInternalVal() != intCurVal)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetDdnsMode, comboMode.GetInternalVal());
                // IsChanged is only ever set to true here. A later save that changes nothing does
                // not clear a flag raised earlier.
                MainApp.PropRec.IsChanged = true;
                // Property 298 follows the mode: false for mode 0, true for any other mode. It is
                // written only when the mode itself changes.
                if (comboMode.GetInternalVal() == 0)
                {
                    // Example: changing from 4 to 0 writes false, changing from 0 to 3 writes
                    // true, and changing from 2 to 3 writes true again.
                    MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetDdns, false);
                }
                else
                {
                    MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetDdns, true);
                }
            }

            // ViewNet Interval
            intCurVal = 0;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetDdnsViewNetAccessInterval, ref intCurVal);
            // The ViewNet interval is compared and saved in every mode, even when its panel is
            // hidden.
            if (comboViewNetInterval.GetInternalVal() != intCurVal)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetDdnsViewNetAccessInterval, comboViewNetInterval.GetInternalVal());
                MainApp.PropRec.IsChanged = true;
                // Maps the chosen interval value to an index in property 301, for example 10 to 0,
                // 60 to 2 and 1440 to 4. Any other value leaves 301 untouched.
                switch (comboViewNetInterval.GetInternalVal())
                {
                    // Example: 30 writes index 1 and 360 writes index 3. A value such as 120
                    // matches no case, so the interval value is saved but the index property keeps
                    // its old value.
                    case 10:
                        {
                            MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetDdnsInterrval, 0);
                        }
                        break;

                    case 30:
                        {
                            MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetDdnsInterrval, 1);
                        }
                        break;

                    case 60:
                        {
                            MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetDdnsInterrval, 2);
                        }
                        break;

                    case 360:
                        {
                            MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetDdnsInterrval, 3);
                        }
                        break;

                    case 1440:
                        {
                            MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetDdnsInterrval, 4);
                        }
                        break;
                }
            }

            // Update Interval
            intCurVal = 0;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetDdnsUpdateAccessInterval, ref intCurVal);
            // The Update interval is also saved in every mode, whatever the mode selection is.
            if (comboUpdateInterval.GetInternalVal() != intCurVal)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetDdnsUpdateAccessInterval, comboUpdateInterval.GetInternalVal());
                MainApp.PropRec.IsChanged = true;
                // Same mapping into the same property 301. This block runs after the ViewNet
                // block, so when both intervals change in one save, the index from this combo is
                // the one that remains.
                switch (comboUpdateInterval.GetInternalVal())
                {
                    // Example: if the ViewNet interval changes to 10 and this interval changes to
                    // 360 in the same save, the index is written as 0 and then as 3, so 3 is the
                    // value that remains.
                    case 10:
                        {
                            MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetDdnsInterrval, 0);
                        }
                        break;

                    case 30:
                        {
                            MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetDdnsInterrval, 1);
                        }
                        break;

                    case 60:
                        {
                            MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetDdnsInterrval, 2);
                        }
                        break;

                    case 360:
                        {
                            MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetDdnsInterrval, 3);
                        }
                        break;

                    case 1440:
                        {
                            MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetDdnsInterrval, 4);
                        }
                        break;
                }
            }

            // Hostname
            string strCurVal = null;
            // TextBox.Text never returns null, so if the stored value is null, even an empty box
            // counts as a change and writes an empty string to both properties.
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetDdnsUpdateHostName, ref strCurVal);
            // Property 302 is written with the same text as 431, and only when the text differs
            // from the stored value.
            if (this.txtUpdateHostName.Text != strCurVal)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetDdnsUpdateHostName, this.txtUpdateHostName.Text);
                MainApp.PropRec.IsChanged = true;
                // The host name property is updated only here, with the same text and at the same
                // time as the update host name, so the two properties are written together.
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetDdnsHostName, this.txtUpdateHostName.Text);

            }

            // Returns true whenever the check passes, including when nothing differed and nothing
            // was written.
            return true;
        }
        #endregion Methods
    }
}
