/*
 * Edits the automatic time-sync on/off switch and the sync server address of the recorder
 * properties held in MainApp.PropRec. The constructor fills captions: label texts come from
 * MainApp.WordCtrl, and the On/Off radio texts come from PropRec display strings for values 1 and
 * 0. On Load the stored flag and address are copied into the controls. SaveProperties validates
 * both values with CheckValue, then writes back each value that differs from the stored one and
 * raises IsChanged for it.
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
    /// Settings page for automatic time sync and its server address. Values are read from and
    /// written back to MainApp.PropRec under ids 214 (on/off) and 215 (address).
    /// </summary>
    public class PageRecSrvNtp : CommonPageSetup
    {
        private IContainer components;
        private Panel panelTimeAdjust;
        private RadioButton radioTimeAdjustOff;
        private RadioButton radioTimeAdjustOn;
        private Label labelTimeAdjust;
        private Panel panelNtpSrvAdr;
        private Label labelNtpSrvAdr;
        private TextBoxExt txtNtpSrvAdr;

        /// <summary>
        /// Each value is a key passed to MainApp.WordCtrl.GetWord to fetch a caption in the current
        /// language.
        /// </summary>
        protected enum WordIds
        {
            Dummy = 0,
            TimeAdjust = 2261001,       /// NTP自動時刻合わせ
            NtpSrvAdr = 2261002,        /// NTPサーバーアドレス
        }

        /// <summary>
        /// 固定文言をセットする
        /// </summary>
        public PageRecSrvNtp()
            : base()
        {
            // The control fields are created here, so this call has to come before the caption
            // assignments below. Those assignments replace the Japanese designer texts.
            InitializeComponent();

            //// NTP自動時刻合わせ
            labelTimeAdjust.Text = MainApp.WordCtrl.GetWord((int)WordIds.TimeAdjust);

            //// NTPサーバーアドレス
            labelNtpSrvAdr.Text = MainApp.WordCtrl.GetWord((int)WordIds.NtpSrvAdr);

            //// 有効
            radioTimeAdjustOn.Text = MainApp.PropRec.GetString((int)RecProperties.PropRecKind.SrvNtp, 1);

            //// 無効
            radioTimeAdjustOff.Text = MainApp.PropRec.GetString((int)RecProperties.PropRecKind.SrvNtp, 0);
        }

        private void PageRecSrvNtp_Load(object sender, EventArgs e)
        {
            // Applies the text-box settings tied to id 215 before the stored address is put into
            // the box.
            CommonControl.SetTextProperty((int)RecProperties.PropRecKind.SrvNtpServerAddress, txtNtpSrvAdr);

            // The flag starts as false, so Off is checked if GetValue leaves it unchanged.
            bool b = false;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvNtp, ref b);
            // Both radios are set explicitly so that exactly one is checked, whatever the designer
            // default was.
            radioTimeAdjustOn.Checked = b;
            radioTimeAdjustOff.Checked = !b;

            // The string starts as null, and GetValue fills it by reference before it goes into
            // the box.
            string s = null;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvNtpServerAddress, ref s);
            txtNtpSrvAdr.Text = s;
        }

        /// <summary>
        /// プロパティ保存時処理
        /// 編集内容の整合性チェックを行い、プロパティクラスに格納する。
        /// </summary>
        /// <returns></returns>
        public override bool SaveProperties()
        {
            // CheckValue returns zero when the value is accepted. Any other number is an error
            // code that is handed on to CommonControl.Error.
            int err = 0;

            // NTP自動時刻合わせオン/オフの有効範囲チェック
            err = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SrvNtp, radioTimeAdjustOn.Checked);
            // A nonzero code from CheckValue is reported against the offending control and ends
            // the save. Both checks run before any SetValue, so a failed check leaves the stored
            // values unchanged.
            if (err != 0)
            {
                CommonControl.Error(this, radioTimeAdjustOn, err);
                return false;
            }

            // NTPサーバーアドレスの有効範囲チェック
            err = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SrvNtpServerAddress, txtNtpSrvAdr.Text);
            if (err != 0)
            {
                CommonControl.Error(this, txtNtpSrvAdr, err);
                return false;
            }

            // 変更あり
            bool chkTimeOn = false;
            // A value is written, and IsChanged is set, only when it differs from the stored one.
            // Saving without edits therefore leaves the change flag as it was.
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvNtp, ref chkTimeOn);
            // For example, if the stored flag is true and On is still checked, the values are
            // equal, so nothing is written.
            if (radioTimeAdjustOn.Checked != chkTimeOn)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SrvNtp, radioTimeAdjustOn.Checked);
                MainApp.PropRec.IsChanged = true;
            }

            string chkSrvAdr = null;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvNtpServerAddress, ref chkSrvAdr);
            // The comparison is ordinal string inequality. For example, if the stored value is
            // null and the box is empty, "" != null is true, so the empty string is written and
            // IsChanged is set.
            if (txtNtpSrvAdr.Text != chkSrvAdr)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SrvNtpServerAddress, txtNtpSrvAdr.Text);
                MainApp.PropRec.IsChanged = true;
            }

            // Returning true means both checks passed, even when nothing needed writing.
            return true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose call (disposing
            // true) and only when it exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call has to run on both paths so that the UserControl releases its own
            // window handle and child controls.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelTimeAdjust = new System.Windows.Forms.Panel();
            this.radioTimeAdjustOff = new System.Windows.Forms.RadioButton();
            this.radioTimeAdjustOn = new System.Windows.Forms.RadioButton();
            this.labelTimeAdjust = new System.Windows.Forms.Label();
            this.panelNtpSrvAdr = new System.Windows.Forms.Panel();
            this.txtNtpSrvAdr = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.labelNtpSrvAdr = new System.Windows.Forms.Label();
            this.panelTimeAdjust.SuspendLayout();
            this.panelNtpSrvAdr.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTimeAdjust
            // 
            this.panelTimeAdjust.BackColor = MainApp.SettingColor;
            this.panelTimeAdjust.Controls.Add(this.radioTimeAdjustOff);
            this.panelTimeAdjust.Controls.Add(this.radioTimeAdjustOn);
            this.panelTimeAdjust.Controls.Add(this.labelTimeAdjust);
            this.panelTimeAdjust.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelTimeAdjust.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panelTimeAdjust.Location = new System.Drawing.Point(18, 20);
            this.panelTimeAdjust.Name = "panelTimeAdjust";
            this.panelTimeAdjust.Size = new System.Drawing.Size(675, 32);
            this.panelTimeAdjust.TabIndex = 1;
            // 
            // radioTimeAdjustOff
            // 
            this.radioTimeAdjustOff.AutoSize = true;
            this.radioTimeAdjustOff.Location = new System.Drawing.Point(475, 8);
            this.radioTimeAdjustOff.Name = "radioTimeAdjustOff";
            this.radioTimeAdjustOff.Size = new System.Drawing.Size(42, 17);
            this.radioTimeAdjustOff.TabIndex = 7;
            this.radioTimeAdjustOff.Text = "Off";
            this.radioTimeAdjustOff.UseVisualStyleBackColor = true;
            // 
            // radioTimeAdjustOn
            // 
            this.radioTimeAdjustOn.AutoSize = true;
            this.radioTimeAdjustOn.Checked = true;
            this.radioTimeAdjustOn.Location = new System.Drawing.Point(295, 8);
            this.radioTimeAdjustOn.Name = "radioTimeAdjustOn";
            this.radioTimeAdjustOn.Size = new System.Drawing.Size(41, 17);
            this.radioTimeAdjustOn.TabIndex = 6;
            this.radioTimeAdjustOn.TabStop = true;
            this.radioTimeAdjustOn.Text = "On";
            this.radioTimeAdjustOn.UseVisualStyleBackColor = true;
            // 
            // labelTimeAdjust
            // 
            this.labelTimeAdjust.BackColor = MainApp.TitleColor;
            this.labelTimeAdjust.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelTimeAdjust.ForeColor = System.Drawing.Color.White;
            this.labelTimeAdjust.Location = new System.Drawing.Point(0, 0);
            this.labelTimeAdjust.Name = "labelTimeAdjust";
            this.labelTimeAdjust.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelTimeAdjust.Size = new System.Drawing.Size(280, 32);
            this.labelTimeAdjust.TabIndex = 0;
            this.labelTimeAdjust.Text = "NTP自動時刻合わせ";
            this.labelTimeAdjust.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelNtpSrvAdr
            // 
            this.panelNtpSrvAdr.BackColor = MainApp.SettingColor;
            this.panelNtpSrvAdr.Controls.Add(this.txtNtpSrvAdr);
            this.panelNtpSrvAdr.Controls.Add(this.labelNtpSrvAdr);
            this.panelNtpSrvAdr.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelNtpSrvAdr.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panelNtpSrvAdr.Location = new System.Drawing.Point(18, 54);
            this.panelNtpSrvAdr.Name = "panelNtpSrvAdr";
            this.panelNtpSrvAdr.Size = new System.Drawing.Size(675, 32);
            this.panelNtpSrvAdr.TabIndex = 2;
            // 
            // txtNtpSrvAdr
            // 
            this.txtNtpSrvAdr.EnableCopyPaste = true;
            this.txtNtpSrvAdr.Location = new System.Drawing.Point(295, 6);
            this.txtNtpSrvAdr.LimitedMode = true;
            this.txtNtpSrvAdr.Name = "txtNtpSrvAdr";
            this.txtNtpSrvAdr.Size = new System.Drawing.Size(365, 20);
            this.txtNtpSrvAdr.TabIndex = 5;
            // 
            // labelNtpSrvAdr
            // 
            this.labelNtpSrvAdr.BackColor = MainApp.TitleColor;
            this.labelNtpSrvAdr.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelNtpSrvAdr.ForeColor = System.Drawing.Color.White;
            this.labelNtpSrvAdr.Location = new System.Drawing.Point(0, 0);
            this.labelNtpSrvAdr.Name = "labelNtpSrvAdr";
            this.labelNtpSrvAdr.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelNtpSrvAdr.Size = new System.Drawing.Size(280, 32);
            this.labelNtpSrvAdr.TabIndex = 0;
            this.labelNtpSrvAdr.Text = "NTPサーバーアドレス";
            this.labelNtpSrvAdr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PageRecSrvNtp
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.Controls.Add(this.panelNtpSrvAdr);
            this.Controls.Add(this.panelTimeAdjust);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "PageRecSrvNtp";
            this.Load += new System.EventHandler(this.PageRecSrvNtp_Load);
            this.panelTimeAdjust.ResumeLayout(false);
            this.panelTimeAdjust.PerformLayout();
            this.panelNtpSrvAdr.ResumeLayout(false);
            this.panelNtpSrvAdr.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
