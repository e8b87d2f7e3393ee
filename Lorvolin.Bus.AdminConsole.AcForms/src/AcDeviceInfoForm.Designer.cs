using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    public class AcDeviceInfoForm : CmnForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblDescription;
        /// <summary>
        /// IPv4アドレス
        /// </summary>
        public int IPv4AddrFrom
        {
            get
            {
                return ConvertIp.ToInt(this.txtIPv4From.Text);
            }

            set
            {
                this.txtIPv4From.Text = ConvertIp.ToString(value);
            }
        }		// end of IPv4AddrFrom

        /// <summary>
        /// IPv4アドレス
        /// </summary>
        public int IPv4AddrTo
        {
            get
            {
                return ConvertIp.ToInt(this.txtIPv4To.Text);
            }

            set
            {
                this.txtIPv4To.Text = ConvertIp.ToString(value);
            }
        }		// end of IPv4AddrTo

        /// <summary>
        /// HTTPのポート番号
        /// </summary>
        public int HttpPortNo
        {
            get;
            set;
        }		// end of HttpPortNo

        /// <summary>
        /// HTTPSを使用するかどうか
        /// </summary>
        public bool HttpState
        {
            get;
            set;
        }		// end of HttpState

        /// <summary>
        /// FTPのポート番号
        /// </summary>
        public int FtpPortNo
        {
            get
            {
                return Convert.ToInt32(this.txtFtpPortNo.Text);
            }

            set
            {
                this.txtFtpPortNo.Text = Convert.ToString(value);
            }
        }		// end of FtpPortNo

        /// <summary>
        /// TELNETのポート番号
        /// </summary>
        public int TelnetPortNo
        {
            get
            {
                return Convert.ToInt32(this.txtTelnetPortNo.Text);
            }

            set
            {
                this.txtTelnetPortNo.Text = Convert.ToString(value);
            }
        }		// end of TelnetPortNo

        /// <summary>
        /// ユーザ名
        /// </summary>
        public string UserName
        {
            get
            {
                return this.txtUserName.Text;
            }

            set
            {
                this.txtUserName.Text = value;
            }
        }		// end of UserName

        /// <summary>
        /// パスワード
        /// </summary>
        public string Password
        {
            get
            {
                return this.txtPassword.Text;
            }

            set
            {
                this.txtPassword.Text = value;
            }
        }		// end of Password

        /// <summary>
        /// フォーカスを設定するコントロールの値
        /// </summary>
        public int FocusCtrl
        {
            get
            {
                return this.m_nFocusCtrl;
            }

            set
            {
                this.m_nFocusCtrl = value;
            }
        }		// end of FocusCtrl

        /// <summary>
        /// フォーカスを設定するコントロールの値
        /// </summary>
        protected int m_nFocusCtrl;	// フォーカスを設定するコントロールの値

        /// <summary>
        /// テキストボックスのリスト
        /// </summary>
        protected List<TextBoxExt> m_textBoxList = new List<TextBoxExt>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AcDeviceInfoForm(AcDeviceInfoForm.ExeKind exeKind, AcDeviceInfoForm.ShowStyle showStyle, bool isHTTPOnly)
        {
            InitializeComponent();

            // ラベルに初期値を設定
            this.lblDescription.Text = CmnForm.GetWord((int)WordId.lblDescription_New);
            this.lblIPv4From.Text = CmnForm.GetWord((int)WordId.lblIPAddrStart);
            this.lblRange.Text = CmnForm.GetWord((int)WordId.lblNumRangeSymbol);
            this.lblIPv4To.Text = CmnForm.GetWord((int)WordId.lblIPAddrEnd);
            this.lblCredentials.Text = CmnForm.GetWord((int)WordId.lblCredentials);
            this.lblUser.Text = CmnForm.GetWord((int)WordId.lblUserName);
            this.lblPassword.Text = CmnForm.GetWord((int)WordId.lblPassword);
            this.labelHttpTitle.Text = CmnForm.GetWord((int)WordId.lblDevHTTPPortNo);
            this.lblHttpPortNo.Text = CmnForm.GetWord((int)WordId.lblHTTP);
            this.lblHttpsPortNo.Text = CmnForm.GetWord((int)WordId.lblHTTPS);
            this.lblFtpPortNo.Text = CmnForm.GetWord((int)WordId.lblFTPPortNo);
            this.lblTelnetPortNo.Text = CmnForm.GetWord((int)WordId.lblTelnetPortNo);
            this.btnSave.Text = CmnForm.GetWord((int)WordId.lblBtnSet);
            this.btnCancel.Text = CmnForm.GetWord((int)WordId.lblBtnCancel);

            if (showStyle == AcDeviceInfoForm.ShowStyle.Edit)
            {
                this.lblDescription.Text = CmnForm.GetWord((int)WordId.lblDescription_Edit);
                this.lblIPv4From.Text = CmnForm.GetWord((int)WordId.lblIPAddr);
            }

            this.txtHttpPortNo.Text = 80.ToString();
            this.txtHttpsPortNo.Text = 443.ToString();
            this.txtFtpPortNo.Text = 21.ToString();
            this.txtTelnetPortNo.Text = 23.ToString();

            this.radioButtonHttp.Checked = true;

            this.HttpPortNo = Convert.ToInt32(this.txtHttpPortNo.Text);

            this.HttpState = false;

            // 入力文字設定
            this.txtIPv4From.SetInputMode(TextBoxExt.InputMode.Limited, ".");
            this.txtIPv4To.SetInputMode(TextBoxExt.InputMode.Limited, ".");
            this.txtHttpPortNo.SetInputMode(TextBoxExt.InputMode.Limited);
            this.txtHttpsPortNo.SetInputMode(TextBoxExt.InputMode.Limited);
            this.txtFtpPortNo.SetInputMode(TextBoxExt.InputMode.Limited);
            this.txtTelnetPortNo.SetInputMode(TextBoxExt.InputMode.Limited);
            this.txtUserName.SetInputMode(TextBoxExt.InputMode.UnInputable, AcCommon.SystemAdmin.SaCommonDefine.ValidSpecialStringsDeviceAccessPassword);
            this.txtPassword.SetInputMode(TextBoxExt.InputMode.UnInputable, AcCommon.SystemAdmin.SaCommonDefine.ValidSpecialStringsDeviceAccessPassword);

            // 32文字を超える入力を禁止
            this.txtUserName.MaxLength = 32;
            this.txtPassword.MaxLength = 32;

            // TextBoxをリストに登録
            this.AddTextBox(this.txtIPv4From);
            this.AddTextBox(this.txtHttpPortNo);
            this.AddTextBox(this.txtHttpsPortNo);
            this.AddTextBox(this.txtFtpPortNo);
            this.AddTextBox(this.txtTelnetPortNo);
            this.AddTextBox(this.txtUserName);
            this.AddTextBox(this.txtPassword);

            this.btnSave.Enabled = false;

            switch (exeKind)
            {
                // ファームバージョンアップ
                case AcDeviceInfoForm.ExeKind.FirmVerUp:
                    this.txtFtpPortNo.Enabled = false;
                    this.txtTelnetPortNo.Enabled = false;
                    break;

                // プロパティアップロード
                case AcDeviceInfoForm.ExeKind.PropUpload:
                    this.txtTelnetPortNo.Enabled = false;
                    break;
            }

            switch (showStyle)
            {
                case AcDeviceInfoForm.ShowStyle.Add:
                    this.Text = CmnForm.GetWord((int)WordId.lblTiTleAdd);
                    break;

                case AcDeviceInfoForm.ShowStyle.Edit:
                    this.lblRange.Visible = false;
                    this.lblIPv4To.Visible = false;
                    this.lblBackIPv4AddrTo.Visible = false;
                    this.txtIPv4To.Visible = false;
                    break;
            }

            if (isHTTPOnly)
            {
                // 接続対象のポート
                this.gbHTTP.Paint += new PaintEventHandler(this.gbHTTP_Paint);

                // ラジオボタン、HTTPSのポート
                this.radioButtonHttp.Hide();
                this.radioButtonHttps.Hide();
                this.lblHttpsPortNo.Hide();
                this.txtHttpsPortNo.Hide();
            }
        }		// end of AcDeviceInfoForm

        /// <summary>
        /// フォームが初期化された時のイベント
        /// </summary>
        private void AcDeviceInfoForm_Load(object sender, EventArgs e)
        {
            if (this.HttpState == false)
            {
                this.radioButtonHttp.Checked = true;
                this.txtHttpPortNo.Text = Convert.ToString(this.HttpPortNo);
            }
            else
            {
                this.radioButtonHttps.Checked = true;
                this.txtHttpsPortNo.Text = Convert.ToString(this.HttpPortNo);
            }
        }		// end of AcDeviceInfoForm_Load()

        /// <summary>
        /// テキスト編集時にOKボタンを切り替え
        /// </summary>
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            bool onCheck = true;

            for (int index = 0; index < this.m_textBoxList.Count; index++)
            {
                if (this.m_textBoxList[index].Enabled && string.IsNullOrEmpty(this.m_textBoxList[index].Text))
                {
                    onCheck = false;
                    break;
                }
            }

            this.btnSave.Enabled = onCheck;
        }		// end of TextBox_TextChanged()

        /// <summary>
        /// Httpチェック切り替え
        /// </summary>
        private void radioHttp_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioButton = sender as RadioButton;
            if (radioButton == null)
            {
                return;
            }

            if (radioButton == this.radioButtonHttp)
            {
                this.txtHttpPortNo.Enabled = true;
                this.txtHttpsPortNo.Enabled = false;
            }
            else
            {
                this.txtHttpPortNo.Enabled = false;
                this.txtHttpsPortNo.Enabled = true;
            }

            this.TextBox_TextChanged(null, new EventArgs());
        }		// end of radioHttp_CheckedChanged()

        /// <summary>
        /// テキストボックスのリストに登録
        /// </summary>
        protected void AddTextBox(TextBoxExt newTextBox)
        {
            // テキストが変更されたときのイベント追加
            newTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);

            // リストに登録
            this.m_textBoxList.Add(newTextBox);
        }		// end of AddTextBox()

        /// <summary>
        /// OKボタンクリックイベント
        /// </summary>
        protected virtual void btnSave_Click(object sender, EventArgs e)
        {
            if (!CheckMinimumLength(txtHttpPortNo, (int)MinimumLength.IpHttpFtp, (int)ErrorMessageWordId.lblInputError))
            {
                return;
            }

            if (!CheckMinimumLength(txtHttpsPortNo, (int)MinimumLength.IpHttpFtp, (int)ErrorMessageWordId.lblInputError))
            {
                return;
            }

            if (!CheckMinimumLength(txtFtpPortNo, (int)MinimumLength.IpHttpFtp, (int)ErrorMessageWordId.lblInputError))
            {
                return;
            }

            if (!CheckMinimumLength(txtTelnetPortNo, (int)MinimumLength.IpHttpFtp, (int)ErrorMessageWordId.lblInputError))
            {
                return;
            }

            // UserNameのチェック
            if (this.txtUserName.Enabled)
            {
                if (false == SharedInstance.ChkParam.CheckDeviceAccessUserName(this.txtUserName.Text))
                {
                    ShowErrMsg((int)ErrorMessageWordId.msgErrInputInvalidValue, (int)ErrorMessageWordId.lblInputError);
                    this.txtUserName.Focus();
                    return;
                }
            }

            // Passwordのチェック
            if (this.txtPassword.Enabled)
            {
                if (false == SharedInstance.ChkParam.CheckDeviceAccessPassword(this.txtPassword.Text))
                {
                    ShowErrMsg((int)ErrorMessageWordId.msgErrInputInvalidValue, (int)ErrorMessageWordId.lblInputError);
                    this.txtPassword.Focus();
                    return;
                }
            }

            // IPアドレスのチェック
            int retVal;
            if (this.txtIPv4From.Visible)
            {
                retVal = CheckParam.IpFormat(this.txtIPv4From.Text);
                if ((int)CheckParam.ChkRet.RetFormatV4 != retVal)
                {
                    ShowErrMsg((int)ErrorMessageWordId.msgErrInputInvalidValue, (int)ErrorMessageWordId.lblInputError);
                    this.txtIPv4From.Focus();
                    return;
                }

                if ((int)CheckParam.ChkRet.RetOk != CheckParam.IpValid(IPv4AddrFrom, 0, 0, (int)CheckParam.ChkIpFlags.Ip))
                {
                    ShowErrMsg((int)ErrorMessageWordId.msgErrInputInvalidValue, (int)ErrorMessageWordId.lblInputError);
                    this.txtIPv4From.Focus();
                    return;
                }
            }

            if (this.txtIPv4To.Visible && !String.IsNullOrEmpty(this.txtIPv4To.Text))
            {
                retVal = CheckParam.IpFormat(this.txtIPv4To.Text);
                if ((int)CheckParam.ChkRet.RetFormatV4 != retVal)
                {
                    ShowErrMsg((int)ErrorMessageWordId.msgErrInputInvalidValue, (int)ErrorMessageWordId.lblInputError);
                    this.txtIPv4To.Focus();
                    return;
                }

                if ((int)CheckParam.ChkRet.RetOk != CheckParam.IpValid(IPv4AddrTo, 0, 0, (int)CheckParam.ChkIpFlags.Ip))
                {
                    ShowErrMsg((int)ErrorMessageWordId.msgErrInputInvalidValue, (int)ErrorMessageWordId.lblInputError);
                    this.txtIPv4To.Focus();
                    return;
                }
            }

            if (this.txtIPv4To.Visible && !String.IsNullOrEmpty(this.txtIPv4To.Text))
            {
                uint longIPv4From = (uint)System.Net.IPAddress.HostToNetworkOrder(ConvertIp.ToInt(this.txtIPv4From.Text));
                uint longIPv4To = (uint)System.Net.IPAddress.HostToNetworkOrder(ConvertIp.ToInt(this.txtIPv4To.Text));
                if (longIPv4From > longIPv4To)
                {
                    ShowErrMsg((int)ErrorMessageWordId.msgErrInputInvalidValue, (int)ErrorMessageWordId.lblInputError);
                    this.txtIPv4From.Focus();
                    return;
                }
            }

            // HTTPのポート番号が予約ポート番号外を設定したかチェック
            if (!CheckPortNo(txtHttpPortNo, AcDeviceInfoForm.ControlId.Http, (int)ErrorMessageWordId.lblInputError))
            {
                return;
            }

            // HTTPSのポート番号が予約ポート番号外を設定したかチェック
            if (!CheckPortNo(txtHttpsPortNo, AcDeviceInfoForm.ControlId.Https, (int)ErrorMessageWordId.lblInputError))
            {
                return;
            }

            // FTPのポート番号が予約ポート番号外を設定したかチェック
            if (!CheckPortNo(txtFtpPortNo, AcDeviceInfoForm.ControlId.Ftp, (int)ErrorMessageWordId.lblInputError))
            {
                return;
            }

            // TELNETのポート番号が予約ポート番号外を設定したかチェック
            if (!CheckPortNo(txtTelnetPortNo, AcDeviceInfoForm.ControlId.Telnet, (int)ErrorMessageWordId.lblInputError))
            {
                return;
            }

            // HTTPがチェックされているかどうか
            if (this.radioButtonHttp.Checked)
            {
                this.HttpState = false;
            }
            else
            {
                this.HttpState = true;
            }

            // ポート情報を保存
            if (this.HttpState == false)
            {
                this.HttpPortNo = Convert.ToInt32(this.txtHttpPortNo.Text);
            }
            else
            {
                this.HttpPortNo = Convert.ToInt32(this.txtHttpsPortNo.Text);
            }

            //////////////////////////////////
            // デバイス情報入力ダイアログOK
            //////////////////////////////////

            DialogResult = DialogResult.OK;

        }		// end of btnSave_Click()

        /// <summary>
        /// 指定された文字数未満のエラーメッセージを出力するトリガー
        /// </summary>
        /// <param name="textbox">テキスト ボックス</param>
        /// <param name="minimumLength">最低保持すべき文字数</param>
        /// <param name="messageID">文字数不正エラー時に出力するメッセージID</param>
        /// <returns>エラー検出時にはfalseを返還する</returns>
        private bool CheckMinimumLength(TextBox textbox, int minimumLength, int messageID)
        {
            if (textbox.Enabled && (minimumLength > textbox.Text.Length))
            {
                ShowErrMsg((int)ErrorMessageWordId.msgErrInputInvalidValue, messageID);
                textbox.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// 指定されたテキストボックスが予約ポート値番区かをチェックする
        /// </summary>
        /// <param name="textbox">テキスト ボックス</param>
        /// <param name="ctrlID">プロトコル種別</param>
        /// <param name="messageID">ポート番号不正エラー時に出力するメッセージID</param>
        /// <returns>エラー検出時にはfalseを返還する</returns>
        private bool CheckPortNo(TextBox textbox, AcDeviceInfoForm.ControlId ctrlID, int messageID)
        {
            if (textbox.Enabled)
            {
                List<int> reservedPorts = new List<int>();

                switch (ctrlID)
                {
                    case AcDeviceInfoForm.ControlId.Http:
                        {
                            reservedPorts.AddRange(AcCommon.SystemAdmin.SaCommonDefine.GetReservedHttpPorts());
                            break;
                        }
                    case AcDeviceInfoForm.ControlId.Https:
                        {
                            reservedPorts.AddRange(AcCommon.SystemAdmin.SaCommonDefine.GetReservedHttpPorts());
                            break;
                        }
                    case AcDeviceInfoForm.ControlId.Ftp:
                        {
                            reservedPorts.AddRange(AcCommon.SystemAdmin.SaCommonDefine.GetReservedFtpPorts());
                            break;
                        }
                    case AcDeviceInfoForm.ControlId.Telnet:
                        {
                            break;
                        }
                }

                int portNo = Convert.ToInt32(textbox.Text);
                //指定ポートが予約ポートに含まれている場合はメッセージを表示する
                if ((int)CheckParam.ChkRet.RetOk != CheckParam.ProtocolPortNum(portNo, reservedPorts.ToArray()))
                {
                    ShowErrMsg((int)ErrorMessageWordId.msgErrInputInvalidValue, messageID);
                    textbox.Focus();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 接続設定の枠を描画する
        /// </summary>
        private void gbHTTP_Paint(object sender, PaintEventArgs e)
        {
            GroupBox target = sender as System.Windows.Forms.GroupBox;
            if (target == null)
            {
                return;
            }

            // 枠線描画
            Rectangle clientRectangle = target.ClientRectangle;
            ControlPaint.DrawBorder3D(e.Graphics, clientRectangle, Border3DStyle.Flat, Border3DSide.Middle);

            // 背景色描画
            SolidBrush brush = new SolidBrush(this.panel6.BackColor);
            e.Graphics.FillRectangle(brush, clientRectangle);
            brush.Dispose();
        }


        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblIPv4To = new System.Windows.Forms.Label();
            this.lblRange = new System.Windows.Forms.Label();
            this.txtIPv4To = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.lblBackIPv4AddrTo = new System.Windows.Forms.Label();
            this.lblIPv4From = new System.Windows.Forms.Label();
            this.txtIPv4From = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.lblBackIPv4AddrFrom = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblUser = new System.Windows.Forms.Label();
            this.txtPassword = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtUserName = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.lblCredentials = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblTelnetPortNo = new System.Windows.Forms.Label();
            this.gbHTTP = new System.Windows.Forms.GroupBox();
            this.lblHttpsPortNo = new System.Windows.Forms.Label();
            this.lblHttpPortNo = new System.Windows.Forms.Label();
            this.radioButtonHttps = new System.Windows.Forms.RadioButton();
            this.txtHttpsPortNo = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.radioButtonHttp = new System.Windows.Forms.RadioButton();
            this.txtHttpPortNo = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.lblFtpPortNo = new System.Windows.Forms.Label();
            this.txtTelnetPortNo = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.txtFtpPortNo = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.labelHttpTitle = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.panel4.SuspendLayout();
            this.panel6.SuspendLayout();
            this.gbHTTP.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDescription
            // 
            this.lblDescription.ForeColor = System.Drawing.Color.White;
            this.lblDescription.Location = new System.Drawing.Point(10, 10);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(345, 32);
            this.lblDescription.TabIndex = 0;
            this.lblDescription.Text = "Please set configurations of the device to be added.";
            // 
            // lblIPv4To
            // 
            this.lblIPv4To.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.lblIPv4To.ForeColor = System.Drawing.Color.White;
            this.lblIPv4To.Location = new System.Drawing.Point(201, 42);
            this.lblIPv4To.Name = "lblIPv4To";
            this.lblIPv4To.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblIPv4To.Size = new System.Drawing.Size(144, 29);
            this.lblIPv4To.TabIndex = 5;
            this.lblIPv4To.Text = "IP address";
            this.lblIPv4To.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRange
            // 
            this.lblRange.AutoSize = true;
            this.lblRange.ForeColor = System.Drawing.Color.White;
            this.lblRange.Location = new System.Drawing.Point(168, 81);
            this.lblRange.Name = "lblRange";
            this.lblRange.Size = new System.Drawing.Size(19, 14);
            this.lblRange.TabIndex = 4;
            this.lblRange.Text = "～";
            this.lblRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtIPv4To
            // 
            this.txtIPv4To.EnableCopyPaste = true;
            this.txtIPv4To.LimitedMode = true;
            this.txtIPv4To.Location = new System.Drawing.Point(206, 78);
            this.txtIPv4To.MaxLength = 15;
            this.txtIPv4To.Name = "txtIPv4To";
            this.txtIPv4To.Size = new System.Drawing.Size(133, 20);
            this.txtIPv4To.TabIndex = 7;
            this.txtIPv4To.ValidCharcters = "";
            // 
            // lblBackIPv4AddrTo
            // 
            this.lblBackIPv4AddrTo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.lblBackIPv4AddrTo.Location = new System.Drawing.Point(201, 71);
            this.lblBackIPv4AddrTo.Name = "lblBackIPv4AddrTo";
            this.lblBackIPv4AddrTo.Size = new System.Drawing.Size(144, 34);
            this.lblBackIPv4AddrTo.TabIndex = 6;
            // 
            // lblIPv4From
            // 
            this.lblIPv4From.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.lblIPv4From.ForeColor = System.Drawing.Color.White;
            this.lblIPv4From.Location = new System.Drawing.Point(10, 42);
            this.lblIPv4From.Name = "lblIPv4From";
            this.lblIPv4From.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblIPv4From.Size = new System.Drawing.Size(144, 29);
            this.lblIPv4From.TabIndex = 1;
            this.lblIPv4From.Text = "IP address";
            this.lblIPv4From.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtIPv4From
            // 
            this.txtIPv4From.EnableCopyPaste = true;
            this.txtIPv4From.LimitedMode = true;
            this.txtIPv4From.Location = new System.Drawing.Point(15, 78);
            this.txtIPv4From.MaxLength = 15;
            this.txtIPv4From.Name = "txtIPv4From";
            this.txtIPv4From.Size = new System.Drawing.Size(133, 20);
            this.txtIPv4From.TabIndex = 3;
            this.txtIPv4From.ValidCharcters = "";
            // 
            // lblBackIPv4AddrFrom
            // 
            this.lblBackIPv4AddrFrom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.lblBackIPv4AddrFrom.Location = new System.Drawing.Point(10, 71);
            this.lblBackIPv4AddrFrom.Name = "lblBackIPv4AddrFrom";
            this.lblBackIPv4AddrFrom.Size = new System.Drawing.Size(144, 34);
            this.lblBackIPv4AddrFrom.TabIndex = 2;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel4.Controls.Add(this.lblPassword);
            this.panel4.Controls.Add(this.lblUser);
            this.panel4.Controls.Add(this.txtPassword);
            this.panel4.Controls.Add(this.txtUserName);
            this.panel4.Location = new System.Drawing.Point(10, 150);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(335, 61);
            this.panel4.TabIndex = 9;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(12, 35);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(57, 14);
            this.lblPassword.TabIndex = 2;
            this.lblPassword.Text = "Password";
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.Location = new System.Drawing.Point(12, 9);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(59, 14);
            this.lblUser.TabIndex = 0;
            this.lblUser.Text = "User name";
            // 
            // txtPassword
            // 
            this.txtPassword.EnableCopyPaste = true;
            this.txtPassword.LimitedMode = true;
            this.txtPassword.Location = new System.Drawing.Point(89, 33);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(231, 20);
            this.txtPassword.TabIndex = 3;
            this.txtPassword.UseSystemPasswordChar = true;
            this.txtPassword.ValidCharcters = "";
            // 
            // txtUserName
            // 
            this.txtUserName.EnableCopyPaste = true;
            this.txtUserName.LimitedMode = true;
            this.txtUserName.Location = new System.Drawing.Point(89, 6);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(231, 20);
            this.txtUserName.TabIndex = 1;
            this.txtUserName.ValidCharcters = "";
            // 
            // lblCredentials
            // 
            this.lblCredentials.AutoEllipsis = true;
            this.lblCredentials.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.lblCredentials.ForeColor = System.Drawing.Color.White;
            this.lblCredentials.Location = new System.Drawing.Point(10, 120);
            this.lblCredentials.Name = "lblCredentials";
            this.lblCredentials.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblCredentials.Size = new System.Drawing.Size(335, 29);
            this.lblCredentials.TabIndex = 8;
            this.lblCredentials.Text = "Credentials to access devices";
            this.lblCredentials.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel6.Controls.Add(this.lblTelnetPortNo);
            this.panel6.Controls.Add(this.gbHTTP);
            this.panel6.Controls.Add(this.lblFtpPortNo);
            this.panel6.Controls.Add(this.txtTelnetPortNo);
            this.panel6.Controls.Add(this.txtFtpPortNo);
            this.panel6.Location = new System.Drawing.Point(10, 255);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(335, 79);
            this.panel6.TabIndex = 11;
            // 
            // lblTelnetPortNo
            // 
            this.lblTelnetPortNo.Location = new System.Drawing.Point(188, 42);
            this.lblTelnetPortNo.Name = "lblTelnetPortNo";
            this.lblTelnetPortNo.Size = new System.Drawing.Size(60, 20);
            this.lblTelnetPortNo.TabIndex = 2;
            this.lblTelnetPortNo.Text = "TELNET:";
            this.lblTelnetPortNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbHTTP
            // 
            this.gbHTTP.Controls.Add(this.lblHttpsPortNo);
            this.gbHTTP.Controls.Add(this.lblHttpPortNo);
            this.gbHTTP.Controls.Add(this.radioButtonHttps);
            this.gbHTTP.Controls.Add(this.txtHttpsPortNo);
            this.gbHTTP.Controls.Add(this.radioButtonHttp);
            this.gbHTTP.Controls.Add(this.txtHttpPortNo);
            this.gbHTTP.Location = new System.Drawing.Point(8, 0);
            this.gbHTTP.Name = "gbHTTP";
            this.gbHTTP.Size = new System.Drawing.Size(173, 70);
            this.gbHTTP.TabIndex = 0;
            this.gbHTTP.TabStop = false;
            // 
            // lblHttpsPortNo
            // 
            this.lblHttpsPortNo.Location = new System.Drawing.Point(33, 42);
            this.lblHttpsPortNo.Name = "lblHttpsPortNo";
            this.lblHttpsPortNo.Size = new System.Drawing.Size(55, 20);
            this.lblHttpsPortNo.TabIndex = 3;
            this.lblHttpsPortNo.Text = "HTTPS:";
            this.lblHttpsPortNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHttpPortNo
            // 
            this.lblHttpPortNo.Location = new System.Drawing.Point(33, 15);
            this.lblHttpPortNo.Name = "lblHttpPortNo";
            this.lblHttpPortNo.Size = new System.Drawing.Size(55, 20);
            this.lblHttpPortNo.TabIndex = 2;
            this.lblHttpPortNo.Text = "HTTP:";
            this.lblHttpPortNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // radioButtonHttps
            // 
            this.radioButtonHttps.AutoSize = true;
            this.radioButtonHttps.Location = new System.Drawing.Point(13, 43);
            this.radioButtonHttps.Name = "radioButtonHttps";
            this.radioButtonHttps.Size = new System.Drawing.Size(14, 13);
            this.radioButtonHttps.TabIndex = 1;
            this.radioButtonHttps.UseVisualStyleBackColor = true;
            this.radioButtonHttps.CheckedChanged += new System.EventHandler(this.radioHttp_CheckedChanged);
            // 
            // txtHttpsPortNo
            // 
            this.txtHttpsPortNo.EnableCopyPaste = true;
            this.txtHttpsPortNo.LimitedMode = true;
            this.txtHttpsPortNo.Location = new System.Drawing.Point(97, 42);
            this.txtHttpsPortNo.MaxLength = 5;
            this.txtHttpsPortNo.Name = "txtHttpsPortNo";
            this.txtHttpsPortNo.Size = new System.Drawing.Size(65, 20);
            this.txtHttpsPortNo.TabIndex = 5;
            this.txtHttpsPortNo.ValidCharcters = "";
            // 
            // radioButtonHttp
            // 
            this.radioButtonHttp.AutoSize = true;
            this.radioButtonHttp.Location = new System.Drawing.Point(13, 16);
            this.radioButtonHttp.Name = "radioButtonHttp";
            this.radioButtonHttp.Size = new System.Drawing.Size(14, 13);
            this.radioButtonHttp.TabIndex = 0;
            this.radioButtonHttp.UseVisualStyleBackColor = true;
            this.radioButtonHttp.CheckedChanged += new System.EventHandler(this.radioHttp_CheckedChanged);
            // 
            // txtHttpPortNo
            // 
            this.txtHttpPortNo.EnableCopyPaste = true;
            this.txtHttpPortNo.LimitedMode = true;
            this.txtHttpPortNo.Location = new System.Drawing.Point(97, 15);
            this.txtHttpPortNo.MaxLength = 5;
            this.txtHttpPortNo.Name = "txtHttpPortNo";
            this.txtHttpPortNo.Size = new System.Drawing.Size(65, 20);
            this.txtHttpPortNo.TabIndex = 4;
            this.txtHttpPortNo.ValidCharcters = "";
            // 
            // lblFtpPortNo
            // 
            this.lblFtpPortNo.Location = new System.Drawing.Point(188, 15);
            this.lblFtpPortNo.Name = "lblFtpPortNo";
            this.lblFtpPortNo.Size = new System.Drawing.Size(60, 20);
            this.lblFtpPortNo.TabIndex = 1;
            this.lblFtpPortNo.Text = "FTP:";
            this.lblFtpPortNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTelnetPortNo
            // 
            this.txtTelnetPortNo.EnableCopyPaste = true;
            this.txtTelnetPortNo.LimitedMode = true;
            this.txtTelnetPortNo.Location = new System.Drawing.Point(257, 42);
            this.txtTelnetPortNo.MaxLength = 5;
            this.txtTelnetPortNo.Name = "txtTelnetPortNo";
            this.txtTelnetPortNo.Size = new System.Drawing.Size(65, 20);
            this.txtTelnetPortNo.TabIndex = 4;
            this.txtTelnetPortNo.ValidCharcters = "";
            // 
            // txtFtpPortNo
            // 
            this.txtFtpPortNo.EnableCopyPaste = true;
            this.txtFtpPortNo.LimitedMode = true;
            this.txtFtpPortNo.Location = new System.Drawing.Point(257, 15);
            this.txtFtpPortNo.MaxLength = 5;
            this.txtFtpPortNo.Name = "txtFtpPortNo";
            this.txtFtpPortNo.Size = new System.Drawing.Size(65, 20);
            this.txtFtpPortNo.TabIndex = 3;
            this.txtFtpPortNo.ValidCharcters = "";
            // 
            // labelHttpTitle
            // 
            this.labelHttpTitle.AutoEllipsis = true;
            this.labelHttpTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
            this.labelHttpTitle.ForeColor = System.Drawing.Color.White;
            this.labelHttpTitle.Location = new System.Drawing.Point(10, 225);
            this.labelHttpTitle.Name = "labelHttpTitle";
            this.labelHttpTitle.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelHttpTitle.Size = new System.Drawing.Size(335, 29);
            this.labelHttpTitle.TabIndex = 10;
            this.labelHttpTitle.Text = "Protocol / Port Number";
            this.labelHttpTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(185, 350);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Location = new System.Drawing.Point(90, 350);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 23);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "Set";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // AcDeviceInfoForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(83)))), ((int)(((byte)(120)))));
            this.ClientSize = new System.Drawing.Size(362, 388);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.labelHttpTitle);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.lblCredentials);
            this.Controls.Add(this.lblIPv4To);
            this.Controls.Add(this.lblRange);
            this.Controls.Add(this.txtIPv4To);
            this.Controls.Add(this.lblBackIPv4AddrTo);
            this.Controls.Add(this.lblIPv4From);
            this.Controls.Add(this.txtIPv4From);
            this.Controls.Add(this.lblBackIPv4AddrFrom);
            this.Controls.Add(this.lblDescription);
            this.Font = new System.Drawing.Font("Arial", 8F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AcDeviceInfoForm";
            this.ShowInTaskbar = false;
            this.Text = "Device information";
            this.Load += new System.EventHandler(this.AcDeviceInfoForm_Load);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.gbHTTP.ResumeLayout(false);
            this.gbHTTP.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected Label lblIPv4To;
        protected Label lblRange;
        protected TextBoxExt txtIPv4To;
        protected Label lblBackIPv4AddrTo;
        protected Label lblIPv4From;
        protected TextBoxExt txtIPv4From;
        protected Label lblBackIPv4AddrFrom;
        private Panel panel4;
        private Label lblPassword;
        private Label lblUser;
        private TextBoxExt txtPassword;
        private TextBoxExt txtUserName;
        private Label lblCredentials;
        private Panel panel6;
        private Label lblTelnetPortNo;
        private GroupBox gbHTTP;
        private Label lblHttpsPortNo;
        private Label lblHttpPortNo;
        private RadioButton radioButtonHttps;
        private TextBoxExt txtHttpsPortNo;
        private RadioButton radioButtonHttp;
        private TextBoxExt txtHttpPortNo;
        private Label lblFtpPortNo;
        private TextBoxExt txtTelnetPortNo;
        private TextBoxExt txtFtpPortNo;
        private Label labelHttpTitle;
        protected Button btnCancel;
        protected Button btnSave;
        protected enum WordId
        {
            Dummy = 0,
            lblTiTleAdd = 130000109,   //新規追加(F8)画面

            lblDevNo = 130000121,      //Device /地域

            lblDescription_New = 77501220,//Please set configurations of the device to be added.
            lblDescription_Edit = 77501227,//Please set configuration of the device.      

            lblIPAddr = 110230003,    // IPアドレス
            lblIPAddrStart = 110230016,  //開始IPアドレス
            lblNumRangeSymbol = 130000123,//名称「-」
            lblIPAddrEnd = 110230017,    // 終了IPアドレス

            lblCredentials = 77501221,	// User Name and Password
            lblUserName = 110213002,		// ユーザ名
            lblPassword = 110213003,    // パスワード

            lblDevHTTPPortNo= 77501222,	//BUS Platform固有ポート番号

           lblHTTP =77501223,
           lblHTTPS =77501224, 
           lblFTPPortNo =77501225,	  // FTPポートNo
            lblTelnetPortNo = 77501226,   // Telnetポート              

            lblBtnSet = 130000110,       //Ｔ登録(F8)ボタン
            lblBtnCancel = 110200041, // Cancelボタン
        }

        protected enum ErrorMessageWordId
        {
            Dummy = 0,
            lblInputError = 140000002,		// 入力エラー
            msgErrInputInvalidValue = 140000003,  // 無効な値が入力されています
        }

        public enum MinimumLength
        {
            Dummy = 0,
            IpHttpFtp,      // IP、HTTP、FTPの最低文字数
        }

        public enum ControlId
        {
            None = 0,
            IP = 1,          // IPアドレス
            UserName = 2,    // ユーザ名
            Password = 3,    // パスワード
            Http = 4, 		// HTTP ポート番号
            Https = 5, 		// HTTPS ポート番号
            Ftp = 6, 		// FTP ポート番号
            Telnet = 7,      // TELNET ポート番号

            Default = None,
        }
        
        // ダイアログの開いた用途
         public enum ExeKind
        {
            FirmVerUp, 		        // ファームバージョンアップ
            LogDownload,			// ログダウンロード
            PropUpload,			    // プロパティアップロード
         }

         // ダイアログの開いた用途
        public enum ShowStyle
        {
            Add, 		   // 新規追加
            Edit,			// 編集
        }
    }
}
