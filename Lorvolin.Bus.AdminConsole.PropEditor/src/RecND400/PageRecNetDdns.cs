/*
 * Shows the recorder's DDNS settings on a property page, reading them from and writing them back
 * to the shared MainApp.PropRec store. The constructor fills the label and radio captions from
 * string tables, and the Load handler sets input limits, loads each stored value, builds the
 * access-interval list from its option codes and then hides every row except the DDNS On/Off
 * switch. SaveProperties checks all five values against the store's rules, stops at the first
 * rejection, and then writes back only the values that differ, raising PropRec.IsChanged for each
 * one.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    /// <summary>
    /// DDNS設定
    /// </summary>
    public class PageRecNetDdns : CommonPageSetup
    {
        /// <summary>
        /// DDNS設定の表示項目
        /// </summary>
        protected enum WordIds : int
        {
            Dummy = 0,
            /// <summary>
            /// Each member except Dummy is a word ID that the constructor passes to
            /// MainApp.WordCtrl.GetWord to get a label caption.
            /// </summary>
            Ddns = 2272001,         // DDNS
            HostName = 2272002,    // ホスト名
            UserName = 2272003,     // ユーザー名
            Password = 2272004,     // パスワード
            DdnsInterval = 2272005, // アクセス間隔
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PageRecNetDdns()
        {
            // This call must come first because it creates the labels and radios. Setting their
            // Text before it would dereference null fields. The designer's fixed captions are then
            // replaced by the looked-up words.
            InitializeComponent();

            // 静的テキスト
            labelDdns.Text = MainApp.WordCtrl.GetWord((int)WordIds.Ddns);
            labelHostName.Text = MainApp.WordCtrl.GetWord((int)WordIds.HostName);
            labelUserName.Text = MainApp.WordCtrl.GetWord( (int)WordIds.UserName );
            labelPassword.Text = MainApp.WordCtrl.GetWord( (int)WordIds.Password );
            labelDdnsInterval.Text = MainApp.WordCtrl.GetWord((int)WordIds.DdnsInterval);

            // The radio captions come from the option strings of property 298, where 1 is the On
            // text and 0 the Off text.
            radioDdnsOn.Text = MainApp.PropRec.GetString((int)RecProperties.PropRecKind.NetDdns, 1);
            radioDdnsOff.Text = MainApp.PropRec.GetString((int)RecProperties.PropRecKind.NetDdns, 0);
        }

        /// <summary>
        /// Input limits are applied before the stored values are loaded, so the loaded text is
        /// subject to the same limits as typed text.
        /// </summary>
        private void PageRecNetDdns_Load(object sender, EventArgs e)
        {
            //---------------------------------------
            // テキスト入力制限
            //---------------------------------------
            CommonControl.SetTextProperty((int)RecProperties.PropRecKind.NetDdnsUserName, txtUserName);
            // Each text box is limited by the same property kind that Load later reads into it and
            // SaveProperties later checks it against.
            CommonControl.SetTextProperty((int)RecProperties.PropRecKind.NetDdnsPassword, txtPassword);
            CommonControl.SetTextProperty((int)RecProperties.PropRecKind.NetDdnsHostName, txtHostName);

            //---------------------------------------
            // 値の反映
            //---------------------------------------
            string txt = null;
            // ユーザー名
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetDdnsUserName, ref txt);
            txtUserName.Text = txt;
            // パスワード
            string passwordTxt = null;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetDdnsPassword, ref passwordTxt);
            txtPassword.Text = passwordTxt;
            // ホスト名
            string hostNameTxt = null;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetDdnsHostName, ref hostNameTxt);
            txtHostName.Text = hostNameTxt;

            // アクセス間隔の値
            int[] addrFlag = null;
            int idxPropData = 0;
            // One index serves both GetOption and GetString, so every code in the list is shown
            // with that property's own display string.
            idxPropData = 301;
            MainApp.PropRec.GetOption(idxPropData, ref addrFlag);
            // Every option code of property 301 becomes a combo entry paired with its display
            // string; GetOption is expected to fill the array, since a null array would fail here.
            for (int i = 0; i < addrFlag.Length; i++)
            {
                // Entries are added in array order. For example, an option array of three codes
                // gives three combo entries, with addrFlag[0] first.
                this.comboDdnsInterval.Add( addrFlag[i], MainApp.PropRec.GetString(idxPropData, addrFlag[i]));
            }
            int valDdnsInterval = 0;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetDdnsInterrval, ref valDdnsInterval);
            // The stored interval selects the entry by its internal code, so the list must be
            // filled before this call.
            comboDdnsInterval.SetInternalVal(valDdnsInterval);

            // DDNS（Value:298)
            bool iDdns = false;
            // The DDNS flag is read as a bool, and the radio pair is set from it just below.
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetDdns, ref iDdns);
            // On and Off are set as opposites so exactly one radio is checked, overriding the
            // designer default of On.
            radioDdnsOn.Checked = iDdns;
            radioDdnsOff.Checked = !iDdns;

            //  ユーザーパスワード、アクセス間隔、ホスト名 は非表示とする 2004-06-09
            panelUserName.Visible = false;
            panelPassword.Visible = false;
            panelDdnsInterval.Visible = false;
            panelHostName.Visible = false;
        }

        /// <summary>
        /// Every field is checked before any is written, so a failure stores nothing; returns false
        /// with the offending control reported, true after saving.
        /// </summary>
        public override bool SaveProperties()
        {
            // A zero code means CheckValue accepted the value. The checks run in this order: DDNS
            // flag, host name, user name, password, interval. That order decides which control is
            // reported when more than one value fails.
            int	err = 0;

            //----------------------------------
            // 値の範囲チェック
            //----------------------------------
            // DDNS（Value:298)
            err = MainApp.PropRec.CheckValue( (int)RecProperties.PropRecKind.NetDdns, radioDdnsOn.Checked );
            // A nonzero code is the device rule violation, passed on to CommonControl.Error for
            // display against that control.
            if ( err != 0 )
            {
                CommonControl.Error( this, radioDdnsOn, err );
                // Returning here skips every later check, so only the first rejected control is
                // shown to the user.
                return false;
            }

            // ホスト名
            err = MainApp.PropRec.CheckValue( (int)RecProperties.PropRecKind.NetDdnsHostName, txtHostName.Text );
            if ( err != 0 )
            {
                CommonControl.Error(this, txtHostName, err );
                return false;
            }
            // ユーザー名
            err = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.NetDdnsUserName, txtUserName.Text);
            if (err != 0)
            {
                CommonControl.Error(this, txtUserName, err);
                return false;
            }
            // パスワード
            err = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.NetDdnsPassword, txtPassword.Text);
            if (err != 0)
            {
                CommonControl.Error(this, txtPassword, err);
                return false;
            }

            // アクセス間隔（Value:301)
            err = MainApp.PropRec.CheckValue( (int)RecProperties.PropRecKind.NetDdnsInterrval, this.comboDdnsInterval.GetInternalVal() );
            // The interval is validated by the combo's internal code, the same code SetInternalVal
            // received in Load.
            if ( err != 0 )
            {
                CommonControl.Error(this, comboDdnsInterval, err);
                return false;
            }
        
            //--------------------------------------
            // レコーダプロパティへのセット
            //--------------------------------------
            string bkupTxt = null;
            // ユーザー名
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetDdnsUserName, ref bkupTxt);
            // Each stored value is read back and compared, so IsChanged is set only when at least
            // one value actually differs.
            if (txtUserName.Text != bkupTxt)
            {
                // The string comparison is ordinal and case-sensitive, so "Host" against a stored
                // "host" counts as a change. A stored null against an empty box also differs, and
                // in that case "" is written.
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetDdnsUserName, txtUserName.Text);
                MainApp.PropRec.IsChanged = true;
            }
            // パスワード
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetDdnsPassword, ref bkupTxt);
            // bkupTxt is reused across the three fields, and each comparison follows its own
            // GetValue read into it.
            if (txtPassword.Text != bkupTxt)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetDdnsPassword, txtPassword.Text);
                MainApp.PropRec.IsChanged = true;
            }
            // ホスト名
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetDdnsHostName, ref bkupTxt);
            if (txtHostName.Text != bkupTxt)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetDdnsHostName, txtHostName.Text);
                MainApp.PropRec.IsChanged = true;
            }

            // アクセス間隔（Value:301)
            int bk301 = 0;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetDdnsInterrval, ref bk301);
            // Comparison uses the internal code, not the shown text, matching what CheckValue
            // validated.
            if (comboDdnsInterval.GetInternalVal() != bk301 )
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetDdnsInterrval, comboDdnsInterval.GetInternalVal());
                // IsChanged is only ever set to true here, never cleared. A true value left by an
                // earlier field or an earlier page therefore stays.
                MainApp.PropRec.IsChanged = true;
            }
            bool bkDdns = false;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.NetDdns, ref bkDdns);
            // The DDNS flag is stored as the On radio state; Off needs no separate value because
            // the two radios are exclusive.
            if (radioDdnsOn.Checked != bkDdns)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.NetDdns, radioDdnsOn.Checked);
                MainApp.PropRec.IsChanged = true;
            }
            // Returns true even when nothing was written. Whether anything was stored shows only
            // through IsChanged.
            return true;
        }

        #region プロパティを格納するコントロール

        /// <summary>
        /// DDNSパネル
        /// </summary>
        private System.Windows.Forms.Panel panelDdns;
        /// <summary>
        /// DDNSラジオボタン
        /// </summary>
        private System.Windows.Forms.RadioButton radioDdnsOff;
        /// <summary>
        /// Its Checked state is the DDNS flag that Load sets and SaveProperties stores. The
        /// designer checks it by default.
        /// </summary>
        private System.Windows.Forms.RadioButton radioDdnsOn;
        private System.Windows.Forms.Label labelDdns;
        private System.Windows.Forms.Panel panelHostName;
        /// <summary>
        /// The designer sets LimitedMode and enables copy and paste; further limits come from
        /// SetTextProperty in Load.
        /// </summary>
        private TextBoxExt txtHostName;
        private System.Windows.Forms.Label labelHostName;
        private System.Windows.Forms.Panel panelPassword;
        /// <summary>
        /// The designer caps this box at 5 characters and turns off shortcuts, before
        /// SetTextProperty runs in Load.
        /// </summary>
        private TextBoxExt txtPassword;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.Panel panelUserName;
        private TextBoxExt txtUserName;
        private System.Windows.Forms.Label labelUserName;
        private System.Windows.Forms.Panel panelDdnsInterval;
        /// <summary>
        /// It is a DropDownList, so the user can only pick one of the codes added in Load and
        /// cannot type a value.
        /// </summary>
        private ComboBoxExt comboDdnsInterval;
        private System.Windows.Forms.Label labelDdnsInterval;
        #endregion プロパティを格納するコントロール

        //=====================================================================
        // コンポーネントデザイナで生成されたコード
        //=====================================================================
        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Only the designer's components container is disposed here. The child controls are
        /// disposed by the base class through the Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, for example on a finalizer call, managed objects are not
            // touched.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容を
        /// コード エディタで変更しないでください。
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
            this.radioDdnsOff.TabIndex = 1;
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
            this.radioDdnsOn.TabIndex = 0;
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
            this.labelDdns.TabIndex = 13;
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
            this.txtHostName.TabIndex = 0;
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
            this.labelHostName.TabIndex = 12;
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
            this.txtPassword.TabIndex = 0;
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
            this.labelPassword.TabIndex = 12;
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
            this.txtUserName.TabIndex = 0;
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
            this.labelUserName.TabIndex = 12;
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
            this.comboDdnsInterval.TabIndex = 0;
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
            this.labelDdnsInterval.TabIndex = 12;
            this.labelDdnsInterval.Text = "アクセス間隔";
            this.labelDdnsInterval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // PageRecNetDdns
            //
            this.BackColor = MainApp.BaseColor;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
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
    }
}
