/*
 * Edits a recorder's NTP settings as a property page: a time adjust on/off switch and an NTP
 * server address. The constructor captions the controls from the word table and from the
 * property's option strings. The Load handler fills the controls from MainApp.PropRec.
 * SaveProperties first validates both values and stops at the first error code. It then writes
 * back only the values that differ from the stored ones, and sets IsChanged when it does.
 */
namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Lorvolin.Bus.AdminConsole.AcDocument;

    /// <summary>サーバー関連プロパティページ[NTP]</summary>
    public class PageRecSrvNtp : CommonPageSetup
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PageRecSrvNtp()
        {
            // 設計 の要求されたメソッド
            InitializeComponent();

            // コントロールにテキスト設定
            labelTimeAdjust.Text = MainApp.WordCtrl.GetWord((int)WordIds.TimeAdjust);
            labelNtpSrvAdr.Text = MainApp.WordCtrl.GetWord((int)WordIds.NtpSrvAdr);
            // Radio captions come from the property's option strings: index 1 labels On and index
            // 0 labels Off, which matches the true and false value read in Load.
            radioTimeAdjustOn.Text = MainApp.PropRec.GetString((int)RecProperties.PropRecKind.SrvNtp, 1);
            radioTimeAdjustOff.Text = MainApp.PropRec.GetString((int)RecProperties.PropRecKind.SrvNtp, 0);
        }
        #endregion

        #region メソッド
        /// <summary>
        /// フォーム Load イベントハンドラー
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void PageRecSrvNtp_Load(object sender, EventArgs e)
        {
            CommonControl.SetTextProperty((int)RecProperties.PropRecKind.SrvNtpServerAddress, txtNtpSrvAdr);

            bool tmpPropValue = false;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvNtp, ref tmpPropValue);
            // Both buttons are set from the stored flag, which replaces the designer default where
            // On starts checked.
            radioTimeAdjustOn.Checked = tmpPropValue;
            radioTimeAdjustOff.Checked = !tmpPropValue;

            string tmpPropText = null;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvNtpServerAddress, ref tmpPropText);
            txtNtpSrvAdr.Text = tmpPropText;
        }

        /// <summary>
        /// プロパティ保存
        /// </summary>
        /// <returns>チェック結果</returns>
        public override bool SaveProperties()
        {
            int errCode = 0;

            // Both values are checked before either is written, so a rejected address also leaves
            // the stored switch value untouched.
            errCode = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SrvNtp, radioTimeAdjustOn.Checked);
            if (errCode != 0)
            {
                // A nonzero code is reported against the control that caused it, and false tells
                // the caller that nothing was saved.
                CommonControl.Error(this, radioTimeAdjustOn, errCode);
                return false;
            }
            errCode = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SrvNtpServerAddress, txtNtpSrvAdr.Text);
            if (errCode != 0)
            {
                CommonControl.Error(this, txtNtpSrvAdr, errCode);
                return false;
            }

            bool tmpPropValue = false;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvNtp, ref tmpPropValue);
            // Each value is written only when it differs from the stored one, so IsChanged marks
            // real edits only. For example, leaving On selected when the stored flag is true
            // writes nothing.
            if (radioTimeAdjustOn.Checked != tmpPropValue)
            {
                // 保存処理
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SrvNtp, radioTimeAdjustOn.Checked);
                MainApp.PropRec.IsChanged = true;
            }

            string tmpPropText = null;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvNtpServerAddress, ref tmpPropText);
            // The string != compares values, so a null stored address against an empty text box
            // counts as a change and the address is written.
            if (txtNtpSrvAdr.Text != tmpPropText)
            {
                // 保存処理
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SrvNtpServerAddress, txtNtpSrvAdr.Text);
                MainApp.PropRec.IsChanged = true;
            }

            // True means both values passed validation, whether or not anything was written.
            return true;
        }

        /// <summary>
        /// リソースの後処理
        /// </summary>
        /// <param name="disposing">破棄するときにはtrue マネージ リソースとアンマネージ リソースの両方を破棄します。それ以外はfalse。アンマネージ リソースだけが破棄されます。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // components is never assigned by InitializeComponent, so this branch only runs if
                // a container is added later.
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 列挙子
        /// <summary>項目</summary>
        protected enum WordIds : int
        {
            Dummy = 0,
            /// <summary>
            /// These ids are passed to WordCtrl.GetWord for the two label captions. Dummy is not
            /// referenced here.
            /// </summary>
            TimeAdjust = 2261001,
            NtpSrvAdr = 2261002,
        }
        #endregion

        #region コンポーネント デザイナで生成されたコード
        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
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
            this.panelTimeAdjust.TabIndex = 0;
            // 
            // radioTimeAdjustOff
            // 
            this.radioTimeAdjustOff.AutoSize = true;
            this.radioTimeAdjustOff.Location = new System.Drawing.Point(475, 8);
            this.radioTimeAdjustOff.Name = "radioTimeAdjustOff";
            this.radioTimeAdjustOff.Size = new System.Drawing.Size(42, 17);
            this.radioTimeAdjustOff.TabIndex = 2;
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
            this.radioTimeAdjustOn.TabIndex = 1;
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
            this.panelNtpSrvAdr.TabIndex = 1;
            // 
            // txtNtpSrvAdr
            // 
            this.txtNtpSrvAdr.EnableCopyPaste = true;
            this.txtNtpSrvAdr.LimitedMode = true;
            this.txtNtpSrvAdr.Location = new System.Drawing.Point(295, 6);
            this.txtNtpSrvAdr.Name = "txtNtpSrvAdr";
            this.txtNtpSrvAdr.Size = new System.Drawing.Size(365, 20);
            this.txtNtpSrvAdr.TabIndex = 1;
            this.txtNtpSrvAdr.ValidCharcters = "";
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

        private IContainer components = null;

        private Panel panelTimeAdjust;

        private RadioButton radioTimeAdjustOff;

        private RadioButton radioTimeAdjustOn;

        private Label labelTimeAdjust;

        private Panel panelNtpSrvAdr;

        private Label labelNtpSrvAdr;

        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtNtpSrvAdr;

    }
}
