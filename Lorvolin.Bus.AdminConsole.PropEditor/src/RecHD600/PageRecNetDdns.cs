/*
 * Edits the recorder's DDNS settings: an on/off pair of radio buttons, user name, password and
 * host name text boxes, and an access-interval combo box. Every value is read from and written to
 * MainApp.PropRec. The constructor sets the captions, and it must call InitializeComponent first
 * because the label and radio fields are null until then. The Load handler fills the controls from
 * the stored values. SaveProperties validates all five values in a fixed order, then writes back
 * only those that differ from what PropRec holds at that moment.
 */
using Lorvolin.Bus.AdminConsole.AcForms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    /// <summary>
    /// Settings page for the recorder's DDNS items. It loads the stored values on Load, and
    /// SaveProperties writes back only the values the user changed.
    /// </summary>
    public class PageRecNetDdns : CommonPageSetup
    {
        #region Designer Controls
        private IContainer components;
        private Panel panelDdns;
        private RadioButton radioDdnsOff;
        private RadioButton radioDdnsOn;
        private Label labelDdns;
        private Panel panelHostName;
        private TextBoxExt txtHostName;
        private Label labelHostName;
        private Panel panelPassword;
        private TextBoxExt txtPassword;
        private Label labelPassword;
        private Panel panelUserName;
        private TextBoxExt txtUserName;
        private Label labelUserName;
        private Panel panelDdnsInterval;
        private ComboBoxExt comboDdnsInterval;
        private Label labelDdnsInterval;
        #endregion
        #region constructor
        // コンストラクタ
        public PageRecNetDdns()
        {
            // デザイン初期化
            InitializeComponent();

            // ワード初期化
            labelDdns.Text = MainApp.WordCtrl.GetWord((int)WordIds.Ddns);
            // Each label's text comes from the word table through its WordIds value cast to int,
            // replacing the designer's placeholder text.
            labelHostName.Text = MainApp.WordCtrl.GetWord((int)WordIds.HostName);
            labelUserName.Text = MainApp.WordCtrl.GetWord((int)WordIds.UserName);
            labelPassword.Text = MainApp.WordCtrl.GetWord((int)WordIds.Password);
            labelDdnsInterval.Text = MainApp.WordCtrl.GetWord((int)WordIds.DdnsInterval);
            // ワード初期化
            radioDdnsOn.Text = MainApp.PropRec.GetString(ItmRecId.DDNS, 1);
            // The radio captions are the DDNS item's display strings for values 1 and 0, replacing
            // the designer's "On" and "Off".
            radioDdnsOff.Text = MainApp.PropRec.GetString(ItmRecId.DDNS, 0);
        }
        #endregion
        #region Event handler
        // ページ初期化完了
        private void PageRecNetDdns_Load(object sender, EventArgs e)
        {
            // 初期化
            CommonControl.SetTextProperty(ItmRecId.DDNS_USER, txtUserName);
            // Each text box is set up from its own item before its value is assigned below, so any
            // settings applied here are in place when the text arrives.
            CommonControl.SetTextProperty(ItmRecId.DDNS_PASSWORD, txtPassword);
            CommonControl.SetTextProperty(ItmRecId.DDNS_URL, txtHostName);

            // 値設定
            string strValue = null;
            // GetValue fills strValue by reference. If it stays null, the assignment gives an
            // empty text box, because a WinForms TextBox shows null as an empty string.
            MainApp.PropRec.GetValue(ItmRecId.DDNS_USER, ref strValue);
            txtUserName.Text = strValue;
            // Reset before each read so every field starts from null and never carries over the
            // previous field's text.
            strValue = null;
            MainApp.PropRec.GetValue(ItmRecId.DDNS_PASSWORD, ref strValue);
            txtPassword.Text = strValue;
            strValue = null;
            MainApp.PropRec.GetValue(ItmRecId.DDNS_URL, ref strValue);
            txtHostName.Text = strValue;

            // 初期化
            int nId;
            int[] aOptions = null;

            // コンボボックス初期化
            nId = ItmRecId.DDNS_INTERVAL;
            // Combo items are built from the option list of the interval item. Each item pairs the
            // stored integer with its display string.
            MainApp.PropRec.GetOption(nId, ref aOptions);
            // The loop reads aOptions.Length, so GetOption must supply an array. An empty array
            // leaves the combo with no items for SetInternalVal to match.
            for (int i = 0; i < aOptions.Length; i++)
            {
                // For example, an option value of 10 is added with GetString(nId, 10) as its
                // visible text, so the list follows the order of the option array.
                comboDdnsInterval.Add(aOptions[i], MainApp.PropRec.GetString(nId, aOptions[i]));
            }

            // If GetValue does not fill nInt, it stays 0 and SetInternalVal looks for an item with
            // value 0.
            int nInt = 0;
            MainApp.PropRec.GetValue(ItmRecId.DDNS_INTERVAL, ref nInt);
            // This must follow the Add loop, so the stored interval can match an item that already
            // exists.
            comboDdnsInterval.SetInternalVal(nInt);

            bool bValue = false;
            MainApp.PropRec.GetValue(ItmRecId.DDNS, ref bValue);
            // Both radios are set explicitly, because the designer leaves On checked by default.
            radioDdnsOn.Checked = bValue;
            radioDdnsOff.Checked = !bValue;
        }
        #endregion

        // プロパティ内容保存
        public override bool SaveProperties()
        {
            // Every value is checked before anything is written. The first rejected value shows
            // its error on its own control and returns false, so a failed save leaves the stored
            // settings unchanged.
            int nStatus = 0;
            // 本体設定値 個別チェック
            // DDNSチェック
            nStatus = MainApp.PropRec.CheckValue(ItmRecId.DDNS, radioDdnsOn.Checked);
            // A nonzero status is an error code. It is passed unchanged to CommonControl.Error
            // together with the control to report against.
            if (nStatus != 0)
            {
                CommonControl.Error(this, radioDdnsOn, nStatus);
                return false;
            }
            // ホスト名チェック
            nStatus = MainApp.PropRec.CheckValue(ItmRecId.DDNS_URL, txtHostName.Text);
            if (nStatus != 0)
            {
                CommonControl.Error(this, txtHostName, nStatus);
                return false;
            }
            // ユーザー名チェック
            nStatus = MainApp.PropRec.CheckValue(ItmRecId.DDNS_USER, txtUserName.Text);
            if (nStatus != 0)
            {
                CommonControl.Error(this, txtUserName, nStatus);
                return false;
            }
            // パスワードチェック
            nStatus = MainApp.PropRec.CheckValue(ItmRecId.DDNS_PASSWORD, txtPassword.Text);
            if (nStatus != 0)
            {
                CommonControl.Error(this, txtPassword, nStatus);
                return false;
            }
            // DDNSインターバルチェック
            nStatus = MainApp.PropRec.CheckValue(ItmRecId.DDNS_INTERVAL, comboDdnsInterval.GetInternalVal());
            if (nStatus != 0)
            {
                CommonControl.Error(this, comboDdnsInterval, nStatus);
                return false;
            }

            // 保存
            string strVal = null;
            MainApp.PropRec.GetValue(ItmRecId.DDNS_USER, ref strVal);
            // C# string != compares contents, so retyping the same text causes no write. A stored
            // null against an empty box still counts as a change and is written.
            if (txtUserName.Text != strVal)
            {
                MainApp.PropRec.SetValue(ItmRecId.DDNS_USER, txtUserName.Text);
            }
            MainApp.PropRec.GetValue(ItmRecId.DDNS_PASSWORD, ref strVal);
            if (txtPassword.Text != strVal)
            {
                MainApp.PropRec.SetValue(ItmRecId.DDNS_PASSWORD, txtPassword.Text);
            }
            MainApp.PropRec.GetValue(ItmRecId.DDNS_URL, ref strVal);
            if (txtHostName.Text != strVal)
            {
                MainApp.PropRec.SetValue(ItmRecId.DDNS_URL, txtHostName.Text);
            }
            int nInt = 0;
            // The combo holds the stored integer, not the display text, so the comparison is made
            // on the option value.
            MainApp.PropRec.GetValue(ItmRecId.DDNS_INTERVAL, ref nInt);
            // GetInternalVal is called again for the write, so the value compared and the value
            // stored are read from the combo at the same moment.
            if (comboDdnsInterval.GetInternalVal() != nInt)
            {
                MainApp.PropRec.SetValue(ItmRecId.DDNS_INTERVAL, comboDdnsInterval.GetInternalVal());
            }
            bool bVal = false;
            MainApp.PropRec.GetValue(ItmRecId.DDNS, ref bVal);
            // On is stored as true. Off is the inverse, because the two radios are exclusive.
            if (radioDdnsOn.Checked != bVal)
            {
                MainApp.PropRec.SetValue(ItmRecId.DDNS, radioDdnsOn.Checked);
            }
            // True is returned only when all checks passed; writes are skipped for values that
            // already match.
            return true;
        }
        #region Component Designer generated code
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(Boolean disposing)
        {
            // disposing is false when Dispose is reached from a finalizer, and in that case the
            // components container is not touched.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class is disposed in every case, after the container, whatever the value of
            // disposing.
            base.Dispose(disposing);
        }
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelDdns = new System.Windows.Forms.Panel();
            this.radioDdnsOff = new System.Windows.Forms.RadioButton();
            this.radioDdnsOn = new System.Windows.Forms.RadioButton();
            this.labelDdns = new System.Windows.Forms.Label();
            this.panelHostName = new System.Windows.Forms.Panel();
            this.txtHostName = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.labelHostName = new System.Windows.Forms.Label();
            this.panelPassword = new System.Windows.Forms.Panel();
            this.txtPassword = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.labelPassword = new System.Windows.Forms.Label();
            this.panelUserName = new System.Windows.Forms.Panel();
            this.txtUserName = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.labelUserName = new System.Windows.Forms.Label();
            this.panelDdnsInterval = new System.Windows.Forms.Panel();
            this.comboDdnsInterval = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelDdnsInterval = new System.Windows.Forms.Label();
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
            this.panelDdns.Controls.Add(this.radioDdnsOff);
            this.panelDdns.Controls.Add(this.radioDdnsOn);
            this.panelDdns.Controls.Add(this.labelDdns);
            this.panelDdns.Location = new System.Drawing.Point(18, 20);
            this.panelDdns.Name = "panelDdns";
            this.panelDdns.Size = new System.Drawing.Size(675, 32);
            this.panelDdns.TabIndex = 0;
            // 
            // radioDdnsOff
            // 
            this.radioDdnsOff.AutoSize = true;
            this.radioDdnsOff.BackColor = MainApp.SettingColor;
            this.radioDdnsOff.Location = new System.Drawing.Point(491, 8);
            this.radioDdnsOff.Name = "radioDdnsOff";
            this.radioDdnsOff.Size = new System.Drawing.Size(42, 17);
            this.radioDdnsOff.TabIndex = 2;
            this.radioDdnsOff.Text = "Off";
            this.radioDdnsOff.UseVisualStyleBackColor = false;
            // 
            // radioDdnsOn
            // 
            this.radioDdnsOn.AutoSize = true;
            this.radioDdnsOn.BackColor = MainApp.SettingColor;
            this.radioDdnsOn.Checked = true;
            this.radioDdnsOn.Location = new System.Drawing.Point(295, 8);
            this.radioDdnsOn.Name = "radioDdnsOn";
            this.radioDdnsOn.Size = new System.Drawing.Size(41, 17);
            this.radioDdnsOn.TabIndex = 1;
            this.radioDdnsOn.TabStop = true;
            this.radioDdnsOn.Text = "On";
            this.radioDdnsOn.UseVisualStyleBackColor = false;
            // 
            // labelDdns
            // 
            this.labelDdns.BackColor = MainApp.TitleColor;
            this.labelDdns.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelDdns.ForeColor = System.Drawing.Color.White;
            this.labelDdns.Location = new System.Drawing.Point(0, 0);
            this.labelDdns.Name = "labelDdns";
            this.labelDdns.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelDdns.Size = new System.Drawing.Size(280, 32);
            this.labelDdns.TabIndex = 0;
            this.labelDdns.Text = "DDNS";
            this.labelDdns.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelHostName
            // 
            this.panelHostName.BackColor = MainApp.SettingColor;
            this.panelHostName.Controls.Add(this.txtHostName);
            this.panelHostName.Controls.Add(this.labelHostName);
            this.panelHostName.Location = new System.Drawing.Point(18, 156);
            this.panelHostName.Name = "panelHostName";
            this.panelHostName.Size = new System.Drawing.Size(675, 32);
            this.panelHostName.TabIndex = 4;
            // 
            // txtHostName
            // 
            this.txtHostName.EnableCopyPaste = true;
            this.txtHostName.LimitedMode = true;
            this.txtHostName.Location = new System.Drawing.Point(295, 6);
            this.txtHostName.Name = "txtHostName";
            this.txtHostName.Size = new System.Drawing.Size(284, 20);
            this.txtHostName.TabIndex = 1;
            this.txtHostName.ValidCharcters = "";
            // 
            // labelHostName
            // 
            this.labelHostName.BackColor = MainApp.TitleColor;
            this.labelHostName.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelHostName.ForeColor = System.Drawing.Color.White;
            this.labelHostName.Location = new System.Drawing.Point(0, 0);
            this.labelHostName.Name = "labelHostName";
            this.labelHostName.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelHostName.Size = new System.Drawing.Size(280, 32);
            this.labelHostName.TabIndex = 0;
            this.labelHostName.Text = "ホスト名";
            this.labelHostName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelPassword
            // 
            this.panelPassword.BackColor = MainApp.SettingColor;
            this.panelPassword.Controls.Add(this.txtPassword);
            this.panelPassword.Controls.Add(this.labelPassword);
            this.panelPassword.Location = new System.Drawing.Point(18, 88);
            this.panelPassword.Name = "panelPassword";
            this.panelPassword.Size = new System.Drawing.Size(675, 32);
            this.panelPassword.TabIndex = 2;
            // 
            // txtPassword
            // 
            this.txtPassword.EnableCopyPaste = true;
            this.txtPassword.LimitedMode = true;
            this.txtPassword.Location = new System.Drawing.Point(295, 6);
            this.txtPassword.MaxLength = 5;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.ShortcutsEnabled = false;
            this.txtPassword.Size = new System.Drawing.Size(284, 20);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.ValidCharcters = "";
            // 
            // labelPassword
            // 
            this.labelPassword.BackColor = MainApp.TitleColor;
            this.labelPassword.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelPassword.ForeColor = System.Drawing.Color.White;
            this.labelPassword.Location = new System.Drawing.Point(0, 0);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelPassword.Size = new System.Drawing.Size(280, 32);
            this.labelPassword.TabIndex = 0;
            this.labelPassword.Text = "パスワード";
            this.labelPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelUserName
            // 
            this.panelUserName.BackColor = MainApp.SettingColor;
            this.panelUserName.Controls.Add(this.txtUserName);
            this.panelUserName.Controls.Add(this.labelUserName);
            this.panelUserName.Location = new System.Drawing.Point(18, 54);
            this.panelUserName.Name = "panelUserName";
            this.panelUserName.Size = new System.Drawing.Size(675, 32);
            this.panelUserName.TabIndex = 1;
            // 
            // txtUserName
            // 
            this.txtUserName.EnableCopyPaste = true;
            this.txtUserName.LimitedMode = true;
            this.txtUserName.Location = new System.Drawing.Point(295, 6);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(284, 20);
            this.txtUserName.TabIndex = 1;
            this.txtUserName.ValidCharcters = "";
            // 
            // labelUserName
            // 
            this.labelUserName.BackColor = MainApp.TitleColor;
            this.labelUserName.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelUserName.ForeColor = System.Drawing.Color.White;
            this.labelUserName.Location = new System.Drawing.Point(0, 0);
            this.labelUserName.Name = "labelUserName";
            this.labelUserName.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelUserName.Size = new System.Drawing.Size(280, 32);
            this.labelUserName.TabIndex = 0;
            this.labelUserName.Text = "ユーザー名";
            this.labelUserName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelDdnsInterval
            // 
            this.panelDdnsInterval.BackColor = MainApp.SettingColor;
            this.panelDdnsInterval.Controls.Add(this.comboDdnsInterval);
            this.panelDdnsInterval.Controls.Add(this.labelDdnsInterval);
            this.panelDdnsInterval.Location = new System.Drawing.Point(18, 122);
            this.panelDdnsInterval.Name = "panelDdnsInterval";
            this.panelDdnsInterval.Size = new System.Drawing.Size(675, 32);
            this.panelDdnsInterval.TabIndex = 3;
            // 
            // comboDdnsInterval
            // 
            this.comboDdnsInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDdnsInterval.FormattingEnabled = true;
            this.comboDdnsInterval.Location = new System.Drawing.Point(295, 6);
            this.comboDdnsInterval.Name = "comboDdnsInterval";
            this.comboDdnsInterval.Size = new System.Drawing.Size(130, 21);
            this.comboDdnsInterval.TabIndex = 1;
            // 
            // labelDdnsInterval
            // 
            this.labelDdnsInterval.BackColor = MainApp.TitleColor;
            this.labelDdnsInterval.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelDdnsInterval.ForeColor = System.Drawing.Color.White;
            this.labelDdnsInterval.Location = new System.Drawing.Point(0, 0);
            this.labelDdnsInterval.Name = "labelDdnsInterval";
            this.labelDdnsInterval.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelDdnsInterval.Size = new System.Drawing.Size(280, 32);
            this.labelDdnsInterval.TabIndex = 0;
            this.labelDdnsInterval.Text = "アクセス間隔";
            this.labelDdnsInterval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PageRecNetDdns
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.Controls.Add(this.panelDdnsInterval);
            this.Controls.Add(this.panelPassword);
            this.Controls.Add(this.panelUserName);
            this.Controls.Add(this.panelHostName);
            this.Controls.Add(this.panelDdns);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.Name = "PageRecNetDdns";
            this.Load += new System.EventHandler(this.PageRecNetDdns_Load);
            this.panelDdns.ResumeLayout(false);
            this.panelDdns.PerformLayout();
            this.panelHostName.ResumeLayout(false);
            this.panelHostName.PerformLayout();
            this.panelPassword.ResumeLayout(false);
            this.panelPassword.PerformLayout();
            this.panelUserName.ResumeLayout(false);
            this.panelUserName.PerformLayout();
            this.panelDdnsInterval.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        // ワードID
        protected enum WordIds : int
        {
            Dummy = 0,
            /// <summary>
            /// These IDs are passed to WordCtrl.GetWord as int to fetch the label texts in the
            /// constructor.
            /// </summary>
            Ddns = 2272001,
            /// <summary>
            /// The label IDs run consecutively from Ddns. A new label needs its own entry here and
            /// a GetWord call in the constructor.
            /// </summary>
            HostName = 2272002,
            UserName = 2272003,
            Password = 2272004,
            DdnsInterval = 2272005,
        }
    }
}
