/*
 * Edits one destination mail address for a numbered entry in a modal dialog. The caller sets Index
 * and Address before showing it. Load titles the window from Index, applies the address property's
 * text-box rules, and either fills the box or disables Save. Save validates the text through
 * PropRec.CheckValue and only then copies it into Address and closes with OK. Cancel closes
 * without touching Address, and TextChanged keeps Save enabled only while the box holds text.
 */
using System;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcForms;
using System.Windows.Forms.VisualStyles;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    public partial class NetPanpForm : CommonForm
    {
        protected int m_index;  // 項目番号
        private string m_Address;   // メールアドレス

        /// <summary>
        /// Word IDs that the constructor passes to WordCtrl.GetWord to get localized captions.
        /// </summary>
        protected enum WordIds : int
        {
            Dummy         = 0, 
            //// 翻訳対象
            ToAdr         = 2274004, // 送信先メールアドレス
            Save          = 3000003, // 設定保存
            Cancel        = 110200041,   // キャンセル
        }

        // 項目番号
        public int Index
        {
            set { m_index = value; }
            get { return m_index; }
        }
        
        // 送信先メールアドレス
        public string Address
        {
            set { m_Address = value; }
            get { return m_Address; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NetPanpForm()
        {
            InitializeComponent();


            // Overwrites the designer's fixed captions with localized words; this must come after
            // InitializeComponent, because the controls don't exist before it.
            labelToAdr.Text = MainApp.WordCtrl.GetWord((int)WordIds.ToAdr);   // 送信先メールアドレス
            btnSave.Text = MainApp.WordCtrl.GetWord((int)WordIds.Save);       // 設定保存
            btnCancel.Text = MainApp.WordCtrl.GetWord((int)WordIds.Cancel);   // キャンセル

        }

        /// <summary>
        /// フォームロード時
        /// </summary>
        private void NetPanpForm_Load(object sender, EventArgs e)
        {
            // Index is zero-based in the title, so an Index of 0 shows "No.1".
            Text = "No." + (Convert.ToString(m_index + 1));

            // メールアドレスのテキストボックス
                CommonControl.SetTextProperty((int)RecProperties.PropRecKind.NetPanpAddress, this.txtToAdr);
                // A null Address leaves the box empty, so Save is disabled until the user types
                // something.
                if (m_Address != null)
                {
                    txtToAdr.Text = this.m_Address;
                }
                else
                {
                    this.btnSave.Enabled = false;
                }
        }

        //
        // キャンセルボタンクリック時
        //
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 設定保存ボタンクリック時
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {

           int nCheck = 0;

            //------ 送信先メールアドレス ------
            nCheck = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.NetPanpAddress, txtToAdr.Text);
            // A non-zero result is an error code that CommonControl.Error reports against the box;
            // returning keeps the dialog open and Address unchanged.
            if (nCheck != 0)
            {
                CommonControl.Error(this, txtToAdr, nCheck);
                return;
            }

            // Address is only updated after validation passes, so after OK the caller reads
            // checked text.
            m_Address = this.txtToAdr.Text;

            DialogResult = DialogResult.OK;
        }

        // メールアドレスがテキストボックスが空ならば設定保存ボタンは押せない。
        private void txtToAdr_TextChanged(object sender, EventArgs e)
        {
            // Fires on every edit, including the fill in Load, so Save's state always follows
            // whether the box is empty.
            if (txtToAdr.Text == null || txtToAdr.Text == "")
            {
                this.btnSave.Enabled = false;
            }
            else
            {
                this.btnSave.Enabled = true;
            }
        }
    }
}
