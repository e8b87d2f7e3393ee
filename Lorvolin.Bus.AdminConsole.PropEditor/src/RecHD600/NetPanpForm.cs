/*
 * Shows a small dialog for editing one destination mail address. The caller sets Index and Address
 * before showing it. The load handler puts the address into the text box and titles the window by
 * position, and the caller reads Address back after an OK result. The text box takes its input
 * limits from property 309. Save is enabled only while the box holds text, and it copies the text
 * into Address only after the property check for 309 returns zero.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    /// <summary>
    /// 送信先メールアドレス画面クラス
    /// </summary>
    public class NetPanpForm : CommonForm
    {
        /// <summary> 送信先メールアドレスのプロパティ番号 </summary>
        private const int PropNoToAdr = 309;

        // メンバ変数
        /// <summary> 設定情報添字 </summary>
        protected int m_index;
        /// <summary>
        /// 送信先メールアドレス
        /// </summary>
        private string m_Address;

        /// <summary> デザイナ コンポーネント </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Controls built by InitializeComponent; the constructor replaces the label and both
        /// button captions with words looked up by ID.
        /// </summary>
        private Panel panelToAdr;
        private TextBoxExt txtToAdr;
        private Label labelToAdr;
        private Button btnCancel;
        private Button btnSave;

        //---------------------------------------------
        // プロパティ
        //---------------------------------------------

        /// <summary> プロパティインデックス </summary>
        public int Index
        {
            // Zero-based position of the address being edited; the load handler reads it, so it
            // must be set before the form is shown.
            get { return m_index; }
            set { m_index = value; }
        }
        /// <summary>
        /// メールアドレスを入力または取得
        /// </summary>
        public String Address
        {
            // Set before showing to prefill the text box; after an OK result it holds the checked
            // text, and after Cancel it keeps whatever was set.
            get { return m_Address; }
            set { m_Address = value; }
        }

        /// <summary> タイトルプロパティ </summary>
        protected enum WordIds
        {
            /// <summary>ダミー</summary>
            Dummy = 0,

            /// <summary>送信先メールアドレス</summary>
            ToAdr = 2274004,          // 送信先メールアドレス

            /// <summary>設定保存</summary>
            Save = 3000003,

            /// <summary>キャンセル</summary>
            Cancel = 110200041
        }

        //---------------------------------------------
        // メソッド
        //---------------------------------------------

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NetPanpForm()
        {
            // The controls must exist before their designer captions can be overwritten with the
            // looked-up words.
            InitializeComponent();
            // 単語ID（メワード）
            labelToAdr.Text = MainApp.WordCtrl.GetWord((int)WordIds.ToAdr);     // 送信先メールアドレス
            btnSave.Text = MainApp.WordCtrl.GetWord((int)WordIds.Save);         // 設定保存
            btnCancel.Text = MainApp.WordCtrl.GetWord((int)WordIds.Cancel);     // キャンセル
        }

        // イベントハンドラ
        #region イベントハンドラ

        /// <summary>
        /// ロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NetPanpForm_Load(object sender, EventArgs e)
        {
            // The title shows the position one-based, so Index 0 gives "No.1" and Index 2 gives
            // "No.3".
            this.Text = @"" + string.Format("No.{0}", m_index + 1);

            // メールアドレステキストボックス.
            CommonControl.SetTextProperty(PropNoToAdr, txtToAdr);
                        
            // A null address leaves nothing to prefill, so Save starts disabled until the user
            // types something.
            if(m_Address != null)
            {
                //送信先メールアドレステキストボックス
                txtToAdr.Text = m_Address;
            }
            else
            {
                btnSave.Enabled = false;
            }
        }

        /// <summary>
        /// キャンセルボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog without touching Address.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// OKボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // チェック
            int Err_code = 0;

            // メールアドレス
            Err_code = MainApp.PropRec.CheckValue(PropNoToAdr, txtToAdr.Text);
            // A nonzero code shows the error against the text box and returns without a
            // DialogResult, so the dialog stays open and Address keeps its old value.
            if (Err_code != 0)
            {
                CommonControl.Error(this, txtToAdr, Err_code);
                return;
            }
            // Address changes only after the check passes, so the caller sees a new value only
            // with an OK result.
            m_Address = txtToAdr.Text;

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// メールアドレス入力ボックス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtToAdr_TextChanged(object sender, System.EventArgs e)
        {
            // Save follows the text box: it is disabled while the box is empty and enabled as soon
            // as the box has any text.
            if (txtToAdr.Text == null || txtToAdr.Text == "")
            {
                btnSave.Enabled = false;
            }
            else
            {
                btnSave.Enabled = true;
            }
        }
        #endregion

        #region デザイナ

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are freed only on an explicit dispose; the base form then
            // releases its own resources and child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 画面の部品を初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.panelToAdr = new Panel();
            this.txtToAdr = new TextBoxExt();
            this.labelToAdr = new Label();
            this.btnCancel = new Button();
            this.btnSave = new Button();
            this.panelToAdr.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelToAdr
            // 
            this.panelToAdr.BackColor = MainApp.SettingColor;
            this.panelToAdr.Controls.Add(this.txtToAdr);
            this.panelToAdr.Controls.Add(this.labelToAdr);
            this.panelToAdr.Font = new Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelToAdr.Location = new Point(18, 20);
            this.panelToAdr.Name = "panelToAdr";
            this.panelToAdr.Size = new Size(675, 32);
            this.panelToAdr.TabIndex = 2;
            // 
            // txtToAdr
            // 
            this.txtToAdr.EnableCopyPaste = true;
            this.txtToAdr.LimitedMode = true;
            this.txtToAdr.Location = new Point(295, 6);
            this.txtToAdr.Name = "txtToAdr";
            this.txtToAdr.Size = new Size(365, 20);
            this.txtToAdr.TabIndex = 2;
            this.txtToAdr.TextChanged += new EventHandler(this.txtToAdr_TextChanged);
            // 
            // labelToAdr
            // 
            this.labelToAdr.BackColor = MainApp.TitleColor;
            this.labelToAdr.Dock = DockStyle.Left;
            this.labelToAdr.ForeColor = Color.White;
            this.labelToAdr.Location = new Point(0, 0);
            this.labelToAdr.Name = "labelToAdr";
            this.labelToAdr.Padding = new Padding(5, 0, 5, 0);
            this.labelToAdr.Size = new Size(280, 32);
            this.labelToAdr.TabIndex = 3;
            this.labelToAdr.Text = "送信先メールアドレス";
            this.labelToAdr.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = SystemColors.Control;
            this.btnCancel.Location = new Point(606, 58);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(87, 25);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = SystemColors.Control;
            this.btnSave.Location = new Point(511, 58);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(87, 25);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "設定保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // NetPanpForm
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.ClientSize = new Size(712, 92);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.panelToAdr);
            this.Font = new Font("ＭＳ Ｐゴシック", 9.75F);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "NetPanpForm";
            this.Load += new EventHandler(this.NetPanpForm_Load);
            this.panelToAdr.ResumeLayout(false);
            this.panelToAdr.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
