/*
 * Dialog that lists the given network interfaces in a combo box and shows the MAC and IPv4 address
 * of the selected one. The caller sets NicNo before showing the form. Load then preselects the
 * card with that NicNo, and NicNo is read back after the dialog closes. Load fills the combo with
 * array indexes as internal values. Each selection change maps the index back to the array, stores
 * that card's NicNo and refreshes both address labels. Label texts come from the word dictionary
 * and replace the designer defaults once InitializeComponent has run.
 */
using System;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcProtocol;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    /// <summary>
    /// ネットワークカード選択ダイアログ
    /// </summary>
    /// 次回起動するまで、固定で使用するネットワークカードを選択するダイアログである。
    public class SelectNetworkCardForm : CmnForm
    {
        // ネットワークカード情報
        private NetworkInterfaceInfo[] m_pNetworkCardInfoCollection;
        // ネットワークカード情報番号
        private int m_nNicNo;

        /// <summary>
        /// Nothing in this class assigns this container, so it stays null and Dispose skips
        /// disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label slblDescription;
        private ComboBoxExt cmbNic;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblMacAddress;
        private System.Windows.Forms.Label lblIPv4Address;
        private System.Windows.Forms.Label lblSelectedNicMacAddress;
        private System.Windows.Forms.Label lblSelectedNicIPv4Address;
        private System.Windows.Forms.Label slblStartDetectExposition;

        // ワードディクショナリ取得
        protected enum eWordID : int
        {
            Dummy = 0,
            // Form タイトル
            lblTitleSelectNIC = 170200004,
            // メッセージ：使用するネットワークカードを選択して下さい
            msgToSelectNIC = 170200005,
            // ボタンラベル:OK
            lblBtnOK = 110200040,
            // メッセージ：MACﾞアドレス
            lblDevMacAddr = 130000124,
            // メッセージ：IPアドレス
            lblDevIPv4Address = 170200006,
            // メッセージ:次回から、選択された項目を記憶して動作します。＜改行＞
            //          設定の変更を行う場合、メニュー「オプション」の＜改行＞
            //           「ネットワーク設定」から設定を変更してください＜改行＞
            LblStartDetectExposition = 170200200,
        }


        /// <summary>
        /// NicNoプロパティ
        /// </summary>
        public int NicNo
        {
            // On input this is the NicNo to preselect. After any selection it is the selected
            // card's NicNo, so a value with no matching card is replaced by the first card's NicNo
            // once Load selects index 0.
            get
            {
                return m_nNicNo;
            }
            set
            {
                m_nNicNo = value;
            }
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SelectNetworkCardForm(NetworkInterfaceInfo[] NetworkCardInfoCollection)
        {
            // The controls must exist before their texts are set below.
            InitializeComponent();

            m_pNetworkCardInfoCollection = NetworkCardInfoCollection;

            // ラベル初期化
            this.Text = GetWord((int)eWordID.lblTitleSelectNIC);
            // These assignments overwrite the design-time texts set in InitializeComponent,
            // including the fixed Japanese description and notice texts.
            btnOK.Text = GetWord((int)eWordID.lblBtnOK);
            slblDescription.Text = GetWord((int)eWordID.msgToSelectNIC);
            lblMacAddress.Text = GetWord((int)eWordID.lblDevMacAddr);
            lblIPv4Address.Text = GetWord((int)eWordID.lblDevIPv4Address);
            slblStartDetectExposition.Text = GetWord((int)eWordID.LblStartDetectExposition);

            //Form,Panel色を明るくする
            this.BackColor = System.Drawing.Color.FromArgb(65, 97, 131);

            // WatchTimerのTickをフックする
            m_WatchTimer.Tick += OnWatchTimerTick;
        }

        /// <summary>
        /// フォームロード直後イベントハンドラ
        /// </summary>
        private void SelectNetworkCardForm_Load(object sender, EventArgs e)
        {
            // エンターキー押下処理対象ボタン認識登録
            this.AcceptButton = btnOK;

            // コンボボックスに選択可能なネットワークカード情報を登録する
            int nNumCard = m_pNetworkCardInfoCollection.Length;
            // Each entry's internal value is its array index, which cmbNic_SelectedIndexChanged
            // uses to index the array.
            for (int i = 0; i < nNumCard; i++)
            {
                cmbNic.Add(i, m_pNetworkCardInfoCollection[i].NicName);
            }

            // 前回の項目を選択する
            int nSelIndex = 0;
            // Looks for the first card whose NicNo equals the requested one. For example, with
            // cards whose NicNo values are 3 and 7 and m_nNicNo at 7, the loop stops at i = 1. If
            // no card matches, nSelIndex stays 0 and the first card is selected.
            for (int i = 0; i < nNumCard; i++)
            {
                if (m_pNetworkCardInfoCollection[i].NicNo == m_nNicNo)
                {
                    nSelIndex = i;
                    break;
                }
            }
            // Moving SelectedIndex from -1 raises SelectedIndexChanged, which fills the MAC and
            // IPv4 labels for the initial card.
            cmbNic.SelectedIndex = nSelIndex;
        }

        /// <summary>
        /// 選択されたネットワーク変更時イベントハンドラ
        /// </summary>
        private void cmbNic_SelectedIndexChanged(object sender, EventArgs e)
        {
            // GetInternalVal returns the value given to Add in Load, which is the array index.
            NetworkInterfaceInfo Nic = m_pNetworkCardInfoCollection[cmbNic.GetInternalVal()];
            // NicNo now holds the card's own NicNo, not the combo position; Load looks up
            // the card with this NicNo to find its position.
            m_nNicNo = Nic.NicNo;

            // The MAC is joined with "-", matching the designer placeholder format; the IPv4 text
            // comes from ConvertIp without a separator argument.
            lblSelectedNicMacAddress.Text = AcCommon.ConvertMAC.ToString(Nic.MacAddr, "-");
            lblSelectedNicIPv4Address.Text = AcCommon.ConvertIp.ToString(Nic.IPv4Address);
        }

        /// <summary>
        /// 破棄処理
        /// </summary>
        /// <param name="disposing">disposing</param>
        protected override void Dispose(bool disposing)
        {
            // The disposing flag limits component disposal to explicit Dispose calls; the base
            // Dispose always runs afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コントロールの初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.slblDescription = new System.Windows.Forms.Label();
            this.cmbNic = new ComboBoxExt();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblMacAddress = new System.Windows.Forms.Label();
            this.lblIPv4Address = new System.Windows.Forms.Label();
            this.lblSelectedNicMacAddress = new System.Windows.Forms.Label();
            this.lblSelectedNicIPv4Address = new System.Windows.Forms.Label();
            this.slblStartDetectExposition = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            // slblDescription
            //
            this.slblDescription.ForeColor = System.Drawing.Color.White;
            this.slblDescription.Location = new System.Drawing.Point(6, 9);
            this.slblDescription.Name = "slblDescription";
            this.slblDescription.Size = new System.Drawing.Size(460, 26);
            this.slblDescription.TabIndex = 0;
            this.slblDescription.Text = "使用するネットワークアダプタを選択して下さい";
            this.slblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // cmbNic
            //
            this.cmbNic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNic.DropDownWidth = 470;
            this.cmbNic.FormattingEnabled = true;
            this.cmbNic.Location = new System.Drawing.Point(12, 43);
            this.cmbNic.Name = "cmbNic";
            this.cmbNic.Size = new System.Drawing.Size(480, 22);
            this.cmbNic.TabIndex = 1;
            this.cmbNic.SelectedIndexChanged += new System.EventHandler(this.cmbNic_SelectedIndexChanged);
            //
            // btnOK
            //
            this.btnOK.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(210, 178);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(81, 24);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            //
            // lblMacAddress
            //
            this.lblMacAddress.BackColor = System.Drawing.Color.FromArgb(32, 68, 98);
            this.lblMacAddress.ForeColor = System.Drawing.Color.White;
            this.lblMacAddress.Location = new System.Drawing.Point(18, 73);
            this.lblMacAddress.Name = "lblMacAddress";
            this.lblMacAddress.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lblMacAddress.Size = new System.Drawing.Size(121, 26);
            this.lblMacAddress.TabIndex = 3;
            this.lblMacAddress.Text = "MAC Address";
            this.lblMacAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblIPv4Address
            //
            this.lblIPv4Address.BackColor = System.Drawing.Color.FromArgb(32, 68, 98);
            this.lblIPv4Address.ForeColor = System.Drawing.Color.White;
            this.lblIPv4Address.Location = new System.Drawing.Point(18, 101);
            this.lblIPv4Address.Name = "lblIPv4Address";
            this.lblIPv4Address.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lblIPv4Address.Size = new System.Drawing.Size(121, 24);
            this.lblIPv4Address.TabIndex = 3;
            this.lblIPv4Address.Text = "IPv4 Address";
            this.lblIPv4Address.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblSelectedNicMacAddress
            //
            this.lblSelectedNicMacAddress.BackColor = System.Drawing.Color.FromArgb(196, 213, 233);
            this.lblSelectedNicMacAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSelectedNicMacAddress.Location = new System.Drawing.Point(140, 73);
            this.lblSelectedNicMacAddress.Name = "lblSelectedNicMacAddress";
            this.lblSelectedNicMacAddress.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lblSelectedNicMacAddress.Size = new System.Drawing.Size(340, 26);
            this.lblSelectedNicMacAddress.TabIndex = 3;
            this.lblSelectedNicMacAddress.Text = "00-01-02-03-04-05";
            this.lblSelectedNicMacAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblSelectedNicIPv4Address
            //
            this.lblSelectedNicIPv4Address.BackColor = System.Drawing.Color.FromArgb(196, 213, 233);
            this.lblSelectedNicIPv4Address.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSelectedNicIPv4Address.Location = new System.Drawing.Point(140, 101);
            this.lblSelectedNicIPv4Address.Name = "lblSelectedNicIPv4Address";
            this.lblSelectedNicIPv4Address.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lblSelectedNicIPv4Address.Size = new System.Drawing.Size(340, 24);
            this.lblSelectedNicIPv4Address.TabIndex = 3;
            this.lblSelectedNicIPv4Address.Text = "192.168.0.1";
            this.lblSelectedNicIPv4Address.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // slblStartDetectExposition
            //
            this.slblStartDetectExposition.ForeColor = System.Drawing.Color.White;
            this.slblStartDetectExposition.Location = new System.Drawing.Point(18, 129);
            this.slblStartDetectExposition.Name = "slblStartDetectExposition";
            this.slblStartDetectExposition.Size = new System.Drawing.Size(480, 46);
            this.slblStartDetectExposition.TabIndex = 9;
            this.slblStartDetectExposition.Text = "次回から、選択された項目を記憶して動作します。\r\n設定の変更を行う場合、メニュー「オプション」の\r\n「ネットワーク設定」から設定を変更してください。";
            //
            // SelectNetworkCardForm
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(500, 213);
            this.Controls.Add(this.slblStartDetectExposition);
            this.Controls.Add(this.lblSelectedNicIPv4Address);
            this.Controls.Add(this.lblIPv4Address);
            this.Controls.Add(this.lblSelectedNicMacAddress);
            this.Controls.Add(this.lblMacAddress);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cmbNic);
            this.Controls.Add(this.slblDescription);
            this.Font = new System.Drawing.Font("Arial", 8F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectNetworkCardForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SelectNetworkCardForm";
            this.Load += new System.EventHandler(this.SelectNetworkCardForm_Load);
            this.ResumeLayout(false);
        }
    }
}
