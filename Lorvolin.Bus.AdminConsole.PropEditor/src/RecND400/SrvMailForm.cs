/*
 * Implements a modal dialog that edits one mail destination entry: an address plus two send flags,
 * one for failure mail and one for alarm mail. The caller sets Index, ToAddress, MailWarning and
 * MailAlm before the form loads. The Load handler copies those values into the controls. Save
 * checks each control with MainApp.PropRec.CheckValue, writes the values back to the fields and
 * closes with OK, so the caller reads the same properties afterwards. The Save button is enabled
 * only while the address box holds text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    public class SrvMailForm : CommonForm
    {
        #region 列挙隊

        /// <summary>
        /// Ids passed to MainApp.WordCtrl.GetWord to fetch the display text for the label, buttons
        /// and check boxes.
        /// </summary>
        protected enum WordIds
        {
            Dummy = 0,
            ToAdr = 2263010,
            Save = 3000003,
            Cancel = 110200041,
            Warning = 2000193,   //障害
            Alarm = 2000194   //アラーム
        }

        #endregion

        #region メンバ変数

        /// <summary>
        /// Zero-based position of the entry in the caller's list; the title shows it plus one, so 0
        /// becomes "No.1".
        /// </summary>
        protected int m_index;
        /// <summary>
        /// Null marks a new entry: Load then leaves the check boxes at their designer defaults and
        /// disables Save.
        /// </summary>
        protected string m_ToAdr;
        protected bool m_mailWarning;
        protected bool m_mailAlmMail;

        private IContainer components;
        private Panel panelToAdr;
        private CheckBox chkboxAlarm;
        private CheckBox chkboxWarning;
        private Label labelToAdr;
        private Button btnSave;
        private Button btnCancel;
        private TextBoxExt txtToAdr;

        #endregion

        #region プロパティ

        /// <summary>
        /// リストインデックス
        /// </summary>
        public int Index
        {
            get { return (m_index); }
            set { m_index = value; }
        }

        /// <summary>
        /// メールアドレス
        /// </summary>
        public string ToAddress
        {
            get { return m_ToAdr; }
            set { m_ToAdr = value; }
        }

        /// <summary>
        /// 障害メール送信フラグ
        /// </summary>
        public bool MailWarning
        {
            get { return m_mailWarning; }
            set { m_mailWarning = value; }
        }

        /// <summary>
        /// アラームメール送信フラグ
        /// </summary>
        public bool MailAlm
        {
            get { return m_mailAlmMail; }
            set {m_mailAlmMail = value;}
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SrvMailForm()
        {
            // Must run first, because it creates the controls that the following lines give text
            // to.
            InitializeComponent();

            // 文言設定
            labelToAdr.Text = MainApp.WordCtrl.GetWord((int)WordIds.ToAdr);
            btnSave.Text = MainApp.WordCtrl.GetWord((int)WordIds.Save);
            btnCancel.Text = MainApp.WordCtrl.GetWord((int)WordIds.Cancel);
            chkboxWarning.Text = MainApp.WordCtrl.GetWord((int)WordIds.Warning);
            chkboxAlarm.Text = MainApp.WordCtrl.GetWord((int)WordIds.Alarm);
        }

        /// <summary>
        /// 画面表示
        /// </summary>
        private void SrvMailForm_Load(object sender, EventArgs e)
        {
            // 選択リスト番号  
            this.Text = string.Format("No.{0}",  m_index + 1);

            // プロパティの値を配置
            CommonControl.SetTextProperty((int)RecProperties.PropRecKind.SrvMailToAddress, txtToAdr);

            // 初期値、既存値設定
            if (m_ToAdr != null)
            {
                // When the assigned text differs from the box's current text, TextChanged fires
                // and sets Save's enabled state from it.
                txtToAdr.Text = m_ToAdr;
                chkboxWarning.Checked = m_mailWarning;
                chkboxAlarm.Checked = m_mailAlmMail;
            }

            // 値がない場合は保存ボタンを押せない
            else
            {
                // Save stays disabled until typing into the address box raises TextChanged.
                btnSave.Enabled = false;
            }
        }

        /// <summary>
        /// [キャンセル]ボタン押下時の処理
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // ダイアログを閉じる
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// [保存]ボタン押下時の処理
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The three checks run in a fixed order. The first nonzero code shows an error tied to
            // that control and returns, so the fields keep their old values and the dialog stays
            // open.
            int retCode = 0;
            
            // 宛先メールアドレス
            retCode = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SrvMailToAddress, txtToAdr.Text);
            if (retCode != 0)
            {
                CommonControl.Error(this, txtToAdr, retCode);
                return;
            }
            // 障害メール送信フラグ
            retCode = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SrvMailErrMail, chkboxWarning.Checked);
            if (retCode != 0)
            {
                CommonControl.Error(this, chkboxWarning, retCode);
                return;
            }
            // アラームメール送信フラグ
            retCode = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SrvMailAlmMail, chkboxAlarm.Checked);
            if (retCode != 0)
            {
                CommonControl.Error(this, chkboxAlarm, retCode);
                return;
            }

            // Fields are updated only after all three checks pass, so a caller that gets OK reads
            // validated values.
            m_ToAdr = txtToAdr.Text;
            m_mailWarning = chkboxWarning.Checked;
            m_mailAlmMail = chkboxAlarm.Checked;

            // ダイアログを閉じる
            DialogResult = DialogResult.OK;
        }

        private void txtToAdr_TextChanged(object sender, EventArgs e)
        {
            // Any non-empty text enables Save; clearing the box disables it again.
            if (txtToAdr.Text == null || txtToAdr.Text == "")
            {
                btnSave.Enabled = false;
            }
            else
            {
                btnSave.Enabled = true;
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The texts set here for the label, buttons and check boxes are
        /// replaced by the constructor's GetWord results.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelToAdr = new Panel();
            this.txtToAdr = new TextBoxExt();
            this.chkboxAlarm = new CheckBox();
            this.chkboxWarning = new CheckBox();
            this.labelToAdr = new Label();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.panelToAdr.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelToAdr
            // 
            this.panelToAdr.BackColor = MainApp.SettingColor;
            this.panelToAdr.Controls.Add(this.txtToAdr);
            this.panelToAdr.Controls.Add(this.chkboxAlarm);
            this.panelToAdr.Controls.Add(this.chkboxWarning);
            this.panelToAdr.Controls.Add(this.labelToAdr);
            this.panelToAdr.Font = new Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelToAdr.Location = new Point(18, 20);
            this.panelToAdr.Name = "panelToAdr";
            this.panelToAdr.Size = new Size(675, 66);
            this.panelToAdr.TabIndex = 1;
            // 
            // txtToAdr
            // 
            this.txtToAdr.EnableCopyPaste = true;
            this.txtToAdr.LimitedMode = true;
            this.txtToAdr.Location = new Point(295, 12);
            this.txtToAdr.Name = "txtToAdr";
            this.txtToAdr.Size = new Size(365, 20);
            this.txtToAdr.TabIndex = 2;
            this.txtToAdr.TextChanged += new EventHandler(this.txtToAdr_TextChanged);
            // 
            // chkboxAlarm
            // 
            this.chkboxAlarm.AutoSize = true;
            this.chkboxAlarm.Location = new Point(492, 40);
            this.chkboxAlarm.Name = "chkboxAlarm";
            this.chkboxAlarm.Size = new Size(73, 17);
            this.chkboxAlarm.TabIndex = 4;
            this.chkboxAlarm.Text = "アラーム";
            this.chkboxAlarm.UseVisualStyleBackColor = true;
            // 
            // chkboxWarning
            // 
            this.chkboxWarning.AutoSize = true;
            this.chkboxWarning.Location = new Point(295, 40);
            this.chkboxWarning.Name = "chkboxWarning";
            this.chkboxWarning.Size = new Size(52, 17);
            this.chkboxWarning.TabIndex = 3;
            this.chkboxWarning.Text = "障害";
            this.chkboxWarning.UseVisualStyleBackColor = true;
            // 
            // labelToAdr
            // 
            this.labelToAdr.BackColor = MainApp.TitleColor;
            this.labelToAdr.Dock = DockStyle.Left;
            this.labelToAdr.ForeColor = Color.White;
            this.labelToAdr.Location = new Point(0, 0);
            this.labelToAdr.Name = "labelToAdr";
            this.labelToAdr.Padding = new Padding(5, 0, 5, 0);
            this.labelToAdr.Size = new Size(280, 66);
            this.labelToAdr.TabIndex = 3;
            this.labelToAdr.Text = "送信先メールアドレス";
            this.labelToAdr.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = SystemColors.Control;
            this.btnSave.Location = new Point(511, 93);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(87, 25);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "設定保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = SystemColors.Control;
            this.btnCancel.Location = new Point(606, 93);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(87, 25);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // SrvMailForm
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.ClientSize = new Size(714, 127);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.panelToAdr);
            this.Font = new Font("ＭＳ Ｐゴシック", 9.75F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "SrvMailForm";
            this.Load += new EventHandler(this.SrvMailForm_Load);
            this.panelToAdr.ResumeLayout(false);
            this.panelToAdr.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
