/*
 * Edits four proxy settings held in MainApp.PropRec: an on/off flag, a server address, a port
 * number and an exclusion list. The constructor builds the controls and fills in the label and
 * radio captions. The Load handler copies the stored values into the controls. SaveProperties
 * validates the control contents with CheckValue, then writes back only the values that differ
 * from what is stored. MainApp.PropRec is the shared state in both directions, and any save that
 * writes a value also sets its IsChanged flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    /// <summary>
    /// Proxy settings page. Ids 247 to 250 hold proxy on/off, proxy server address, port number and
    /// exclusion list, all read from and written to MainApp.PropRec.
    /// </summary>
    public class PageRecSrvProxy : CommonPageSetup
    {
        /// <summary>
        /// Container that Dispose releases when it is not null.
        /// </summary>
        private IContainer components;
        private Panel panelProxy;
        private RadioButton radioProxyOff;
        private RadioButton radioProxyOn;
        private Label labelProxy;
        private Panel panelSrvAdr;
        private TextBoxExt txtSrvAdr;
        private Label labelSrvAdr;
        private Panel panelPortNum;
        private TextBoxExt txtPortNum;
        private Label labelPortNum;
        private Panel panelExceptAdr;
        private TextBoxExt txtExceptAdr;
        private Label labelExceptAdr;

        /// <summary>
        /// Word ids passed to MainApp.WordCtrl.GetWord in the constructor, whose results replace
        /// the designer's fixed label texts.
        /// </summary>
        protected enum WordIds
        {
            Dummy = 0,
            Proxy = 2264001,       /// プロキシ
            SrvAdr = 2264002,        /// サーバーアドレス
            PortNum = 2264003,        /// ポート番号
            ExceptAdr = 2264004,        /// プロキシ除外リスト
        }

        /// <summary>
        /// 固定文言をセットする
        /// </summary>
        public PageRecSrvProxy()
            : base()
        {
            // Must run first because it creates the labels and radio buttons that the following
            // lines assign text to; without it those fields would still be null.
            InitializeComponent();

            //// プロキシ
            labelProxy.Text = MainApp.WordCtrl.GetWord((int)WordIds.Proxy);
            //// サーバーアドレス
            labelSrvAdr.Text = MainApp.WordCtrl.GetWord((int)WordIds.SrvAdr);
            //// ポート番号
            labelPortNum.Text = MainApp.WordCtrl.GetWord((int)WordIds.PortNum);
            //// プロキシ除外リスト
            labelExceptAdr.Text = MainApp.WordCtrl.GetWord((int)WordIds.ExceptAdr);

            //// 有効
            radioProxyOn.Text = MainApp.PropRec.GetString((int)RecProperties.PropRecKind.SrvProxy, 1);
            //// 無効
            radioProxyOff.Text = MainApp.PropRec.GetString((int)RecProperties.PropRecKind.SrvProxy, 0);
        }

        /// <summary>
        /// Wired to the Load event inside InitializeComponent, so the stored values are read when
        /// the page is loaded rather than in the constructor.
        /// </summary>
        private void PageRecSrvProxy_Load(object sender, EventArgs e)
        {
            // Applies the text-box settings for each id before the stored values are loaded into
            // the boxes.
            CommonControl.SetTextProperty((int)RecProperties.PropRecKind.SrvProxySrvAddress, txtSrvAdr);
            CommonControl.SetTextProperty((int)RecProperties.PropRecKind.SrvProxyPort, txtPortNum);
            CommonControl.SetTextProperty((int)RecProperties.PropRecKind.SrvProxyExceptAdr, txtExceptAdr);

            bool b = false;
            // b is passed by ref so GetValue can overwrite its false starting value with the
            // stored flag.
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvProxy, ref b);
            // Both radios are set explicitly so that exactly one is checked regardless of the
            // designer default.
            radioProxyOn.Checked = b;
            radioProxyOff.Checked = !b;

            string s = null;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvProxySrvAddress, ref s);
            // Assigning null to Text leaves the box empty, so an unset address shows as blank.
            txtSrvAdr.Text = s;

            int i = 0;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvProxyPort, ref i);
            // The port is stored as an int and shown as its decimal text, for example 8080 becomes
            // "8080".
            txtPortNum.Text = i.ToString();

            string t = null;
            // t is read with the same by-ref pattern as s, and a null result leaves the exclusion
            // box empty.
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvProxyExceptAdr, ref t);
            txtExceptAdr.Text = t;
        }

        /// <summary>
        /// プロパティ保存時処理
        /// 編集内容の整合性チェックを行い、プロパティクラスに格納する。
        /// </summary>
        /// <returns></returns>
        public override bool SaveProperties()
        {
            // CheckValue returns 0 for a valid value, and any other value is an error code that is
            // passed on to CommonControl.Error.
            int err = 0;

            // プロキシオン/オフの有効範囲チェック
            err = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SrvProxy, radioProxyOn.Checked);
            // All four checks run before any SetValue. A failure at any field shows the error on
            // that control and leaves every stored value unchanged.
            if (err != 0)
            {
                CommonControl.Error(this, radioProxyOn, err);
                // Returning false reports the failed save to the caller, and the later checks are
                // skipped, so only the first invalid field in page order is reported.
                return false;
            }

            // プロキシサーバーアドレスの有効範囲チェック
            err = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SrvProxySrvAddress, txtSrvAdr.Text);
            if (err != 0)
            {
                CommonControl.Error(this, txtSrvAdr, err);
                return false;
            }

            // プロキシポート番号の有効範囲チェック
            err = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SrvProxyPort, txtPortNum.Text);
            // The port is checked as raw text here, before it is parsed for the comparison below.
            if (err != 0)
            {
                CommonControl.Error(this, txtPortNum, err);
                return false;
            }

            // プロキシ除外リストの有効範囲チェック
            err = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SrvProxyExceptAdr, txtExceptAdr.Text);
            if (err != 0)
            {
                CommonControl.Error(this, txtExceptAdr, err);
                return false;
            }

            // 変更あり
            bool chkProxy = false;
            // Each field is compared with its stored value, and only differing ones are written
            // and flagged through IsChanged.
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvProxy, ref chkProxy);
            // The checked state of the On radio is compared with the stored bool; for example, a
            // stored true with Off checked writes false.
            if (radioProxyOn.Checked != chkProxy)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SrvProxy, radioProxyOn.Checked);
                MainApp.PropRec.IsChanged = true;
            }

            string chkSrvAdr = null;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvProxySrvAddress, ref chkSrvAdr);
            // This is a string value comparison, so a stored null against an empty box counts as a
            // change and writes an empty string.
            if (txtSrvAdr.Text != chkSrvAdr)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SrvProxySrvAddress, txtSrvAdr.Text);
                MainApp.PropRec.IsChanged = true;
            }

            int chkPortNum = 0;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvProxyPort, ref chkPortNum);
            // The port text is compared as a number, so "08080" against a stored 8080 counts as
            // equal and is not written.
            if (int.Parse(txtPortNum.Text) != chkPortNum)
            {
                // The text is parsed again for the write, which gives the same number that the
                // comparison above used.
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SrvProxyPort, int.Parse(txtPortNum.Text));
                MainApp.PropRec.IsChanged = true;
            }

            // chkSrvAdr is reused here to hold the stored exclusion list from id 250.
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvProxyExceptAdr, ref chkSrvAdr);
            if (txtExceptAdr.Text != chkSrvAdr)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SrvProxyExceptAdr, txtExceptAdr.Text);
                // This page only ever sets IsChanged to true and never clears it, so a flag raised
                // by an earlier save stays raised.
                MainApp.PropRec.IsChanged = true;
            }

            // Returning true means all checks passed, whether or not anything was written.
            return true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs in every case, including when disposing is false or components is null, so the
            // base control always gets its own cleanup.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelProxy = new System.Windows.Forms.Panel();
            this.radioProxyOff = new System.Windows.Forms.RadioButton();
            this.radioProxyOn = new System.Windows.Forms.RadioButton();
            this.labelProxy = new System.Windows.Forms.Label();
            this.panelSrvAdr = new System.Windows.Forms.Panel();
            this.txtSrvAdr = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.labelSrvAdr = new System.Windows.Forms.Label();
            this.panelPortNum = new System.Windows.Forms.Panel();
            this.txtPortNum = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.labelPortNum = new System.Windows.Forms.Label();
            this.panelExceptAdr = new System.Windows.Forms.Panel();
            this.txtExceptAdr = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.labelExceptAdr = new System.Windows.Forms.Label();
            this.panelProxy.SuspendLayout();
            this.panelSrvAdr.SuspendLayout();
            this.panelPortNum.SuspendLayout();
            this.panelExceptAdr.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelProxy
            // 
            this.panelProxy.BackColor = MainApp.SettingColor;
            this.panelProxy.Controls.Add(this.radioProxyOff);
            this.panelProxy.Controls.Add(this.radioProxyOn);
            this.panelProxy.Controls.Add(this.labelProxy);
            this.panelProxy.Location = new System.Drawing.Point(18, 20);
            this.panelProxy.Name = "panelProxy";
            this.panelProxy.Size = new System.Drawing.Size(675, 32);
            this.panelProxy.TabIndex = 1;
            // 
            // radioProxyOff
            // 
            this.radioProxyOff.AutoSize = true;
            this.radioProxyOff.BackColor = MainApp.SettingColor;
            this.radioProxyOff.Location = new System.Drawing.Point(491, 8);
            this.radioProxyOff.Name = "radioProxyOff";
            this.radioProxyOff.Size = new System.Drawing.Size(42, 17);
            this.radioProxyOff.TabIndex = 9;
            this.radioProxyOff.Text = "Off";
            this.radioProxyOff.UseVisualStyleBackColor = false;
            // 
            // radioProxyOn
            // 
            this.radioProxyOn.AutoSize = true;
            this.radioProxyOn.BackColor = MainApp.SettingColor;
            this.radioProxyOn.Checked = true;
            this.radioProxyOn.Location = new System.Drawing.Point(295, 8);
            this.radioProxyOn.Name = "radioProxyOn";
            this.radioProxyOn.Size = new System.Drawing.Size(41, 17);
            this.radioProxyOn.TabIndex = 8;
            this.radioProxyOn.TabStop = true;
            this.radioProxyOn.Text = "On";
            this.radioProxyOn.UseVisualStyleBackColor = false;
            // 
            // labelProxy
            // 
            this.labelProxy.BackColor = MainApp.TitleColor;
            this.labelProxy.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelProxy.ForeColor = System.Drawing.Color.White;
            this.labelProxy.Location = new System.Drawing.Point(0, 0);
            this.labelProxy.Name = "labelProxy";
            this.labelProxy.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelProxy.Size = new System.Drawing.Size(280, 32);
            this.labelProxy.TabIndex = 13;
            this.labelProxy.Text = "プロキシ";
            this.labelProxy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelSrvAdr
            // 
            this.panelSrvAdr.BackColor = MainApp.SettingColor;
            this.panelSrvAdr.Controls.Add(this.txtSrvAdr);
            this.panelSrvAdr.Controls.Add(this.labelSrvAdr);
            this.panelSrvAdr.Location = new System.Drawing.Point(18, 54);
            this.panelSrvAdr.Name = "panelSrvAdr";
            this.panelSrvAdr.Size = new System.Drawing.Size(675, 32);
            this.panelSrvAdr.TabIndex = 2;
            // 
            // txtSrvAdr
            // 
            this.txtSrvAdr.Location = new System.Drawing.Point(295, 6);
            this.txtSrvAdr.Name = "txtSrvAdr";
            this.txtSrvAdr.Size = new System.Drawing.Size(365, 20);
            this.txtSrvAdr.TabIndex = 4;
            // 
            // labelSrvAdr
            // 
            this.labelSrvAdr.BackColor = MainApp.TitleColor;
            this.labelSrvAdr.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelSrvAdr.ForeColor = System.Drawing.Color.White;
            this.labelSrvAdr.Location = new System.Drawing.Point(0, 0);
            this.labelSrvAdr.Name = "labelSrvAdr";
            this.labelSrvAdr.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelSrvAdr.Size = new System.Drawing.Size(280, 32);
            this.labelSrvAdr.TabIndex = 12;
            this.labelSrvAdr.Text = "サーバーアドレス";
            this.labelSrvAdr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelPortNum
            // 
            this.panelPortNum.BackColor = MainApp.SettingColor;
            this.panelPortNum.Controls.Add(this.txtPortNum);
            this.panelPortNum.Controls.Add(this.labelPortNum);
            this.panelPortNum.Location = new System.Drawing.Point(18, 88);
            this.panelPortNum.Name = "panelPortNum";
            this.panelPortNum.Size = new System.Drawing.Size(675, 32);
            this.panelPortNum.TabIndex = 3;
            // 
            // txtPortNum
            // 
            this.txtPortNum.Location = new System.Drawing.Point(295, 6);
            this.txtPortNum.Name = "txtPortNum";
            this.txtPortNum.Size = new System.Drawing.Size(130, 20);
            this.txtPortNum.TabIndex = 4;
            // 
            // labelPortNum
            // 
            this.labelPortNum.BackColor = MainApp.TitleColor;
            this.labelPortNum.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelPortNum.ForeColor = System.Drawing.Color.White;
            this.labelPortNum.Location = new System.Drawing.Point(0, 0);
            this.labelPortNum.Name = "labelPortNum";
            this.labelPortNum.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelPortNum.Size = new System.Drawing.Size(280, 32);
            this.labelPortNum.TabIndex = 12;
            this.labelPortNum.Text = "ポート番号";
            this.labelPortNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelExceptAdr
            // 
            this.panelExceptAdr.BackColor = MainApp.SettingColor;
            this.panelExceptAdr.Controls.Add(this.txtExceptAdr);
            this.panelExceptAdr.Controls.Add(this.labelExceptAdr);
            this.panelExceptAdr.Location = new System.Drawing.Point(18, 122);
            this.panelExceptAdr.Name = "panelExceptAdr";
            this.panelExceptAdr.Size = new System.Drawing.Size(675, 32);
            this.panelExceptAdr.TabIndex = 4;
            // 
            // txtExceptAdr
            // 
            this.txtExceptAdr.Location = new System.Drawing.Point(295, 6);
            this.txtExceptAdr.Name = "txtExceptAdr";
            this.txtExceptAdr.Size = new System.Drawing.Size(365, 20);
            this.txtExceptAdr.TabIndex = 4;
            // 
            // labelExceptAdr
            // 
            this.labelExceptAdr.BackColor = MainApp.TitleColor;
            this.labelExceptAdr.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelExceptAdr.ForeColor = System.Drawing.Color.White;
            this.labelExceptAdr.Location = new System.Drawing.Point(0, 0);
            this.labelExceptAdr.Name = "labelExceptAdr";
            this.labelExceptAdr.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelExceptAdr.Size = new System.Drawing.Size(280, 32);
            this.labelExceptAdr.TabIndex = 12;
            this.labelExceptAdr.Text = "プロキシ除外リスト";
            this.labelExceptAdr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PageRecSrvProxy
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.Controls.Add(this.panelExceptAdr);
            this.Controls.Add(this.panelPortNum);
            this.Controls.Add(this.panelSrvAdr);
            this.Controls.Add(this.panelProxy);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.Name = "PageRecSrvProxy";
            this.Load += new System.EventHandler(this.PageRecSrvProxy_Load);
            this.panelProxy.ResumeLayout(false);
            this.panelProxy.PerformLayout();
            this.panelSrvAdr.ResumeLayout(false);
            this.panelSrvAdr.PerformLayout();
            this.panelPortNum.ResumeLayout(false);
            this.panelPortNum.PerformLayout();
            this.panelExceptAdr.ResumeLayout(false);
            this.panelExceptAdr.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
