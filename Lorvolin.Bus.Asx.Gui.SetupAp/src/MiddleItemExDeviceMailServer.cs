/*
 * Shows and edits the outgoing mail server settings of an external device. On Load it reads a
 * MailServerSettingModel through MailServerSetting, fills the text boxes and radio buttons, and
 * enables or disables the panels to match. The transmission method pair decides whether the
 * server, sender, authentication, STARTTLS and attached-image panels can be used, and the
 * authentication pair also controls the user ID and password panels. The Set button rejects
 * general users, validates only the active inputs, copies every box and radio pair back into the
 * model object filled on Load and passes it to UpdateMailServerSetting.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Drawing;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 外部デバイスメールサーバ設定画面
    /// </summary>
    public partial class MiddleItemExDeviceMailServer : MiddleItemBase
    {
        /// <summary>
        /// リソースマネージャ
        /// </summary>
        private ResourceManager _resourceManager = new ResourceManager(
                                                 "Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings",
                                                 typeof(MiddleItemUserAdmin).Assembly);
        /// <summary>
        /// メールサーバ設定ロジック
        /// </summary>
        private MailServerSetting _mailServerSetting = new MailServerSetting();
        /// <summary>
        /// メールサーバ設定情報
        /// </summary>
        private MailServerSettingModel _mailServerSettingInfo = new MailServerSettingModel();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MiddleItemExDeviceMailServer()
        {
            // InitializeComponent has to run before anything touches the controls. The tab name is
            // then looked up in the Strings resources, whose ResourceManager the field initializer
            // has already created from the assembly that holds MiddleItemUserAdmin.
            InitializeComponent();

            // Middleタブ名設定
            TabName = _resourceManager.GetString("UI_EX_DEVICE_MAILSERVER_TITLE");
        }

        /// <summary>
        /// リソースを解放します
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on the managed path; with disposing false,
            // only the base class Dispose runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // _mailServerSetting is disposed whenever managed resources are released, whether
                // or not the designer components exist.
                _mailServerSetting.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// ロード時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MiddleItemCommunicationMain_Load(object sender, System.EventArgs e)
        {
            //Tab順位設定
            TabIndexManager.Instance.SetTableLayoutPanelTabIndex(tblMain,
                            TabIndexManager.Direction.PortraitDirection);

            // 外部デバイスメールサーバ情報表示処理
            DispExDeviceMailServerInfo();
        }
        
        /// <summary>
        /// 設定ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSet_Click(object sender, System.EventArgs e)
        {
            //権限判定処理
            if ((SetupData.Instance.AdminFlag == AdminType.General))
            {
                //却下
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
                                _resourceManager.GetString("COM_MSG_CAPTION_SET"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk,
                                MessageBoxDefaultButton.Button1,
                                (MessageBoxOptions)0);
                // A general user stops here, before any validation colour changes or any value is
                // written; every other AdminFlag value goes on.
                return;
            }

            // 未入力チェック処理
            if (CheckExDeviceMailServerInfo(rbtnMailTransmissionMethodAuto.Checked,
                                            rbtnServerAuthenticationOn.Checked) == false)
            {
                // 入力していない項目が存在場合
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_OUTOFUSE"),
                                _resourceManager.GetString("COM_MSG_CAPTION_INPUTERR"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button1,
                                (MessageBoxOptions)0);
                // Any invalid active field stops the save, and the check has already turned each
                // offending box red.
                return;
            }

            //入力内容を取得
            if (rbtnMailTransmissionMethodManual.Checked)
            {
                // Only Manual maps to 0, and anything else is saved as 1, which matches the load
                // rule that shows every nonzero value as Auto.
                _mailServerSettingInfo.TransmissionMethod = 0;   // 0：手動
            }
            else
            {
                _mailServerSettingInfo.TransmissionMethod = 1;   // 1：自動
            }
            // Text is copied even when its panel is disabled in Manual mode, so whatever the box
            // holds, normally the loaded value, is saved without validation.
            _mailServerSettingInfo.MailServerIpAddress = txtMailServerAddress.Text;
            // The validation above only gates this field when Auto is selected. With Manual
            // sending, empty or non-numeric text keeps the port value that was loaded.
            int mailServerPort;
            if (int.TryParse(txtMailServerPort.Text, out mailServerPort))
            {
                _mailServerSettingInfo.MailServerPort = mailServerPort;
            }
            _mailServerSettingInfo.SendMailName = txtSendMailName.Text;
            _mailServerSettingInfo.SendMailAddress = txtSendMailAddress.Text;
            // Authentication is written as 0 only when Off is checked. For example, a stored 2 was
            // shown as On at load and is saved here as 1.
            if (rbtnServerAuthenticationOff.Checked)
            {
                _mailServerSettingInfo.ServerAuthentication = 0;   // 0：認証しない
            }
            else
            {
                _mailServerSettingInfo.ServerAuthentication = 1;   // 1：認証する
            }
            // User ID and password are saved even when authentication is Off, so switching it off
            // keeps whatever credentials are in the boxes.
            _mailServerSettingInfo.LoginName = txtMailServerUserId.Text;
            _mailServerSettingInfo.LoginPass = txtMailServerPassword.Text;
            // STARTTLS and attached image follow the same rule, Off is 0 and otherwise 1. The
            // attached-image pair is saved even when its row is hidden because
            // FaceAlarmAttachedImage is 0.
            if (rbtnStarttlsOff.Checked)
            {
                _mailServerSettingInfo.Starttls = 0;   // 0：使用しない
            }
            else
            {
                _mailServerSettingInfo.Starttls = 1;   // 1：使用する
            }
            if (rbtnAttachedImageOff.Checked)
            {
                _mailServerSettingInfo.AttachedImage = 0;   // 0：しない
            }
            else
            {
                _mailServerSettingInfo.AttachedImage = 1;   // 1：する
            }

            //設定処理を呼び出す
            _mailServerSetting.UpdateMailServerSetting(_mailServerSettingInfo);
        }

        //***************************** 操作メソッド *****************************//

        /// <summary>
        /// 外部デバイスメールサーバ情報を表示する
        /// </summary>
        private void DispExDeviceMailServerInfo()
        {
            //チェック内容一時紐付け解除
            rbtnMailTransmissionMethodAuto.CheckedChanged -= 
                new System.EventHandler(rbtnMailTransmissionMethodAuto_CheckedChanged);
            // All four handlers, including the ones the designer attached, are removed by delegate
            // equality, so setting Checked below cannot fire them while the form is half filled.
            // They are called directly further down and reattached at the end.
            rbtnMailTransmissionMethodManual.CheckedChanged -= 
                new System.EventHandler(rbtnMailTransmissionMethodManual_CheckedChanged);
            rbtnServerAuthenticationOn.CheckedChanged -= 
                new System.EventHandler(rbtnServerAuthenticationOn_CheckedChanged);
            rbtnServerAuthenticationOff.CheckedChanged -= 
                new System.EventHandler(rbtnServerAuthenticationOff_CheckedChanged);

            //外部デバイスメールサーバ情報を取得
            _mailServerSetting.GetMailServerSetting(out _mailServerSettingInfo);

            //外部デバイスメールサーバ情報表示
            if (_mailServerSettingInfo.TransmissionMethod == 0)
            {
                // The out call above replaces the field's model with the stored one, and
                // btnSet_Click later edits that same object. A TransmissionMethod of 0 selects
                // Manual and any other value selects Auto.
                rbtnMailTransmissionMethodManual.Checked = true;
            }
            else
            {
                rbtnMailTransmissionMethodAuto.Checked = true;
            }
            // The port integer is shown in its plain ToString form, for example 25 becomes "25",
            // which is the text btnSet_Click parses back.
            txtMailServerAddress.Text = _mailServerSettingInfo.MailServerIpAddress;
            txtMailServerPort.Text = _mailServerSettingInfo.MailServerPort.ToString();
            txtSendMailName.Text = _mailServerSettingInfo.SendMailName;
            txtSendMailAddress.Text = _mailServerSettingInfo.SendMailAddress;
            if (_mailServerSettingInfo.ServerAuthentication == 0)
            {
                rbtnServerAuthenticationOff.Checked = true;
            }
            else
            {
                rbtnServerAuthenticationOn.Checked = true;
            }
            txtMailServerUserId.Text = _mailServerSettingInfo.LoginName;
            // The stored password goes into the box, where UseSystemPasswordChar masks it.
            txtMailServerPassword.Text = _mailServerSettingInfo.LoginPass;
            if (_mailServerSettingInfo.Starttls == 0)
            {
                rbtnStarttlsOff.Checked = true;
            }
            else
            {
                rbtnStarttlsOn.Checked = true;
            }
            if (_mailServerSettingInfo.AttachedImage == 0)
            {
                rbtnAttachedImageOff.Checked = true;
            }
            else
            {
                rbtnAttachedImageOn.Checked = true;
            }

            //Faceアラーム時の添付画像機能と関連
            if (ConstantManager.Instance.GetAsInt("FaceAlarmAttachedImage") == 0)
            {
                // With FaceAlarmAttachedImage at 0, the attached-image row is collapsed and its
                // panel disabled. The radio handlers touch pnlAttachedImage only when the constant
                // is 1, so the panel stays disabled afterwards.
                int rowPostion = tblMain.GetRow(pnlAttachedImage);
                // The same 40 is taken from the table height, the button's Y position and this
                // control's height, so all three shrink together. In this code the method is
                // called only from the Load handler.
                tblMain.RowStyles[rowPostion].Height = 0;
                // 画像添付の有無を無効
                pnlAttachedImage.Enabled = false;

                // tblMainの高さを画像添付の有無の行の高さ分減らす
                tblMain.Height -= 40;

                // Buttonの表示位置を上に移動させる
                btnSet.Location = new Point(btnSet.Location.X, btnSet.Location.Y - 40);

                // MiddleItemExDeviceMailServerの高さを画像添付の有無の行の高さ分減らす
                this.Height -= 40;
            }

            // Panel states are set by calling the handlers directly, transmission method first.
            // Manual disables every dependent panel, and the authentication handler that follows
            // enables user ID and password only when Auto is checked, so Manual always leaves them
            // disabled. The handlers never read sender or e, so passing this and null is enough.
            if (_mailServerSettingInfo.TransmissionMethod == 0)
            {
                rbtnMailTransmissionMethodManual_CheckedChanged(this, null);
            }
            else
            {
                // Example, Auto with authentication Off: the Auto handler enables the server,
                // port, sender, authentication and STARTTLS panels but does not touch user ID and
                // password, and the Off handler then disables them.
                rbtnMailTransmissionMethodAuto_CheckedChanged(this, null);
            }
            if (_mailServerSettingInfo.ServerAuthentication == 0)
            {
                rbtnServerAuthenticationOff_CheckedChanged(this, null);
            }
            else
            {
                rbtnServerAuthenticationOn_CheckedChanged(this, null);
            }

            //チェック内容紐付け
            rbtnMailTransmissionMethodAuto.CheckedChanged += 
                new System.EventHandler(rbtnMailTransmissionMethodAuto_CheckedChanged);
            // The handlers are reattached only after the panel states are set, so later user
            // clicks drive them again; each one is added once, matching the single removal above.
            rbtnMailTransmissionMethodManual.CheckedChanged +=
                new System.EventHandler(rbtnMailTransmissionMethodManual_CheckedChanged);
            rbtnServerAuthenticationOn.CheckedChanged +=
                new System.EventHandler(rbtnServerAuthenticationOn_CheckedChanged);
            rbtnServerAuthenticationOff.CheckedChanged +=
                new System.EventHandler(rbtnServerAuthenticationOff_CheckedChanged);
        }

        #region チェック処理

        /// <summary>
        /// 外部デバイスメールサーバ情報チェック処理
        /// </summary>
        /// <param name="autoChecked">メールサーバアドレス、ポート番号、払出メール送信名、払出メールアドレスチェック可否 true：可、false：否</param>
        /// <param name="authenticationChecked">ユーザーID：パスワードチェック可否 true：可、false：否</param>
        private bool CheckExDeviceMailServerInfo(bool autoChecked, bool authenticationChecked)
        {
            // Starts true and is only ever cleared, so every field is checked and coloured in one
            // pass instead of stopping at the first failure.
            bool checkResult = true;

            //入力値をTrimする
            CheckAddress checkInputAddress = new CheckAddress(txtMailServerAddress.Text, 1, 255);
            String edittedText = null;
            // eliminateZero runs whatever the transmission method, so the address box can be
            // rewritten even in Manual mode; the checker was built from the text as it was before
            // that rewrite.
            if (checkInputAddress.eliminateZero(ref edittedText))
            {
                //Trim設定
                txtMailServerAddress.Text = edittedText;
            }

            //メールサーバアドレス
            if (autoChecked == true && checkInputAddress.CheckInputData() == false)
            {
                // The address is required only in Auto mode; otherwise any earlier red marking is
                // removed.
                checkResult = false;
                txtMailServerAddress.BackColor = Color.Red;
            }
            else
            {
                // Only a red background is reset to Window, so a background of any other colour is
                // left as it is.
                if ((txtMailServerAddress.BackColor).Equals(Color.Red))
                {
                    txtMailServerAddress.BackColor = System.Drawing.SystemColors.Window;
                }
            }

            //ポート番号
            CheckEquipmentHttpPortNo checkInputPortNo = 
                new CheckEquipmentHttpPortNo(txtMailServerPort.Text, 1, 5);
            // The port text must have 1 to 5 characters for CheckEquipmentHttpPortNo. This check
            // has to pass before btnSet_Click parses the same text as a number.
            if (autoChecked == true && checkInputPortNo.CheckInputData() == false)
            {
                checkResult = false;
                txtMailServerPort.BackColor = Color.Red;
            }
            else
            {
                if ((txtMailServerPort.BackColor).Equals(Color.Red))
                {
                    txtMailServerPort.BackColor = System.Drawing.SystemColors.Window;
                }
            }

            //払出メール送信名
            CheckInputStringLength checkInputSendMailName = 
                new CheckInputStringLength(txtSendMailName.Text, 1, 255);
            // Sender name and sender address follow the same Auto-only rule as the server address.
            if (autoChecked == true && checkInputSendMailName.CheckInputData() == false)
            {
                checkResult = false;
                txtSendMailName.BackColor = Color.Red;
            }
            else
            {
                if ((txtSendMailName.BackColor).Equals(Color.Red))
                {
                    txtSendMailName.BackColor = System.Drawing.SystemColors.Window;
                }
            }

            //払出メールアドレス
            CheckInputStringLength checkInputSendMailAddress = 
                new CheckInputStringLength(txtSendMailAddress.Text, 1, 255);
            if (autoChecked == true && checkInputSendMailAddress.CheckInputData() == false)
            {
                checkResult = false;
                txtSendMailAddress.BackColor = Color.Red;
            }
            else
            {
                if ((txtSendMailAddress.BackColor).Equals(Color.Red))
                {
                    txtSendMailAddress.BackColor = System.Drawing.SystemColors.Window;
                }
            }

            //ユーザーID
            CheckInputStringLength checkInputLoginName = 
                new CheckInputStringLength(txtMailServerUserId.Text, 1, 64);
            // User ID and password are required only when Auto and authentication On are both
            // selected. For example, Auto with authentication Off clears their red marking and
            // leaves checkResult unchanged.
            if (autoChecked == true && authenticationChecked == true && 
                checkInputLoginName.CheckInputData() == false)
            {
                checkResult = false;
                txtMailServerUserId.BackColor = Color.Red;
            }
            else
            {
                if ((txtMailServerUserId.BackColor).Equals(Color.Red))
                {
                    txtMailServerUserId.BackColor = System.Drawing.SystemColors.Window;
                }
            }

            //パスワード
            CheckInputStringLength checkInputLoginPass = 
                new CheckInputStringLength(txtMailServerPassword.Text, 1, 128);
            if (autoChecked == true && authenticationChecked == true 
                && checkInputLoginPass.CheckInputData() == false)
            {
                checkResult = false;
                txtMailServerPassword.BackColor = Color.Red;
            }
            else
            {
                if ((txtMailServerPassword.BackColor).Equals(Color.Red))
                {
                    txtMailServerPassword.BackColor = System.Drawing.SystemColors.Window;
                }
            }

            // With autoChecked false every check is skipped, so the result is true and all red
            // markings are cleared.
            return checkResult;
        }
        #endregion

        #region ラジオボタン操作への対応
        /// <summary>
        /// メールの払出方法変更処理(手動)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnMailTransmissionMethodManual_CheckedChanged(object sender, EventArgs e)
        {
            // Disables every panel that only matters for automatic sending, including user ID and
            // password whatever the authentication choice.
            pnlMailServerAddress.Enabled = false;
            pnlMailServerPort.Enabled = false;
            pnlSendMailName.Enabled = false;
            pnlSendMailAddress.Enabled = false;
            // サーバ認証機能
            pnlServerAuthentication.Enabled = false;
            pnlMailServerUserId.Enabled = false;
            pnlMailServerPassword.Enabled = false;
            // STARTTLS
            pnlStarttls.Enabled = false;
            // Faceアラーム時の添付画像機能
            if (ConstantManager.Instance.GetAsInt("FaceAlarmAttachedImage") == 1)
            {
                // The attached-image panel is changed only when the feature constant is 1; with 0
                // it keeps the disabled state set while loading.
                pnlAttachedImage.Enabled = false;
            }
        }

        /// <summary>
        /// メールの払出方法変更処理(自動)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnMailTransmissionMethodAuto_CheckedChanged(object sender, EventArgs e)
        {
            // Re-enables the panels that Manual disabled, with the same constant check on the
            // attached-image panel.
            pnlMailServerAddress.Enabled = true;
            pnlMailServerPort.Enabled = true;
            pnlSendMailName.Enabled = true;
            pnlSendMailAddress.Enabled = true;
            // サーバ認証機能
            pnlServerAuthentication.Enabled = true;
            // User ID and password are enabled only when authentication is On; with it Off they
            // keep their current state.
            if (rbtnServerAuthenticationOn.Checked)
            {
                pnlMailServerUserId.Enabled = true;
            }
            if (rbtnServerAuthenticationOn.Checked)
            {
                pnlMailServerPassword.Enabled = true;
            }
            // STARTTLS
            pnlStarttls.Enabled = true;
            // Faceアラーム時の添付画像機能
            if (ConstantManager.Instance.GetAsInt("FaceAlarmAttachedImage") == 1)
            {
                pnlAttachedImage.Enabled = true;
            }
        }

        /// <summary>
        /// サーバ認証機能(しない)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnServerAuthenticationOff_CheckedChanged(object sender, EventArgs e)
        {
            // Disabling here does not depend on the transmission method.
            pnlMailServerUserId.Enabled = false;
            pnlMailServerPassword.Enabled = false;
        }

        /// <summary>
        /// サーバ認証機能(する)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnServerAuthenticationOn_CheckedChanged(object sender, EventArgs e)
        {
            // With Manual checked this handler changes nothing, so the credentials stay disabled
            // until Auto is selected.
            if (rbtnMailTransmissionMethodAuto.Checked)
            {
                pnlMailServerUserId.Enabled = true;
                pnlMailServerPassword.Enabled = true;
            }
        }
        #endregion
    }
}
