/*
 * Shows and saves the outgoing mail server settings: transmission method, server address and port,
 * sender name and address, server authentication with user id and password, STARTTLS and image
 * attachment. The constructor loads the stored settings into _mailServerSettingInfo and fills the
 * controls, then disables Set unless the logged-on user's AdminFlag is 1. On Set, the handler
 * rejects an AdminFlag of 0 and validates the fields only as far as the chosen method and
 * authentication require. It then copies the screen back into the same model object, sends it to
 * the remote store and raises the Communication notification. Each radio pair maps to a stored
 * integer: 0 for the off or manual button and 1 otherwise.
 */
using System.Windows;
using System.Windows.Controls;
using System;

using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using LogicDataModel = Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using MailServerSettingModel = Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.MailServerSettingModel;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.GuiLib;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
    /// <summary>
    /// CommInnerMail.xaml の相互作用ロジック
    /// </summary>
    public partial class CommInnerMail : UserControl
    {
        
        #region //コンストラクタ:                           

        public CommInnerMail()
        {
            InitializeComponent();
            // InitializeSetting also reads the user record, so the user info is fetched twice
            // while the control is built.
            this.InitializeSetting();

            //ユーザ情報の取得
            LogicDataModel.UserDataModel basicInfo = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref basicInfo);

            // Any AdminFlag other than 1 disables the button, while the click handler rejects only
            // a flag of 0.
            if (basicInfo.AdminFlag != 1)
            {
                this.btnSet.IsEnabled = false;
            }
        }



        #endregion


        #region //メンバ変数:                       

        /// <summary>
        /// Filled by DispExDeviceMailServerInfo and reused as the save payload, so a field the
        /// handler does not overwrite goes back with its loaded value.
        /// </summary>
        private MailServerSettingModel _mailServerSettingInfo = new MailServerSettingModel();

        private System.Windows.Media.Brush _baseBackgroundBrush = ResourceAssistant.GetResources(@"ASMControlBackgroundBrush") as System.Windows.Media.Brush;   // 従来のコントロール背景色

        #endregion


        #region //イベントハンドラ:                  




        /// <summary>
        /// 設定ボタンクリックハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSet_Click(object sender, RoutedEventArgs e)
        {
            //ユーザ情報の取得
            LogicDataModel.UserDataModel basicInfo = null;
            // The user record is read again at click time rather than reusing the constructor's
            // result.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref basicInfo);
            if (basicInfo.AdminFlag == 0)
            {
                System.Windows.MessageBox.Show(Properties.Resources.COMMON_0008, Properties.Resources.COMMON_0006, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);
                return;
            }


            // Convert.ToBoolean turns a null IsChecked into false, so the fields are validated as
            // manual mode unless Auto is actually checked.
            if (!this.CheckExDeviceMailServerInfo(Convert.ToBoolean(this.rbtnMailTransmissionMethodAuto.IsChecked), Convert.ToBoolean(this.rbtnServerAuthenticationOn.IsChecked)))
            {
                System.Windows.MessageBox.Show(Properties.MainAPResource.COM_MSG_TEXT_OUTOFUSE, Properties.Resources.COMMON_0007, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                return;
            }

            //値をデータベースに渡す
            if (this.rbtnMailTransmissionMethodManual.IsChecked == true) { this._mailServerSettingInfo.TransmissionMethod = 0; } else { this._mailServerSettingInfo.TransmissionMethod = 1; }
            this._mailServerSettingInfo.MailServerIpAddress = txtMailServerAddress.Text;
            int mailServerPort;
            // In manual mode the port is not validated, so a non-numeric entry such as "abc" is
            // saved as 0 instead of throwing.
            this._mailServerSettingInfo.MailServerPort = int.TryParse(txtMailServerPort.Text, out mailServerPort) ? mailServerPort : 0;
            this._mailServerSettingInfo.SendMailName = txtSendMailName.Text;
            this._mailServerSettingInfo.SendMailAddress = txtSendMailAddress.Text;
            // Authentication, STARTTLS and attachment follow the same rule: the Off button stores
            // 0 and anything else stores 1.
            if (this.rbtnServerAuthenticationOff.IsChecked == true) { this._mailServerSettingInfo.ServerAuthentication = 0; } else { this._mailServerSettingInfo.ServerAuthentication = 1; }
            this._mailServerSettingInfo.LoginName = txtMailServerUserId.Text;
            this._mailServerSettingInfo.LoginPass = txtMailServerPassword.Text;
            if (this.rbtnStarttlsOff.IsChecked == true) { this._mailServerSettingInfo.Starttls = 0; } else { this._mailServerSettingInfo.Starttls = 1; }
            if (this.rbtnAttachedImageOff.IsChecked == true) { this._mailServerSettingInfo.AttachedImage = 0; } else { this._mailServerSettingInfo.AttachedImage = 1; }

            // メールサーバ設定情報更新
            ASDBRemoteObjectManager.Instance.ASDB.UpdateMailServerSetting(this._mailServerSettingInfo);

            // Unlike the network settings screen, saving here raises only the Communication
            // notification and starts no reboot progress.
            NotifySettingsAssistant.OnNotifySettingsChanged(TabItems.SettingsType.Communication);
        }

        #endregion                

        #region //メソッド (privateメソッド):           



        /// <summary>
        /// 初期設定
        /// </summary>
        public void InitializeSetting()
        {
            // 表示処理
            this.DispExDeviceMailServerInfo();



        }



        /// <summary>
        /// 表示処理
        /// </summary>
        private void DispExDeviceMailServerInfo()
        {
            // メールサーバ設定情報取得・表示
            ASDBRemoteObjectManager.Instance.ASDB.GetMailServerSetting(ref this._mailServerSettingInfo);

            // Any nonzero TransmissionMethod selects Auto; the same nonzero rule applies to the
            // other radio pairs below.
            if (this._mailServerSettingInfo.TransmissionMethod == 0) { this.rbtnMailTransmissionMethodManual.IsChecked = true; } else { this.rbtnMailTransmissionMethodAuto.IsChecked = true; } 
            this.txtMailServerAddress.Text = this._mailServerSettingInfo.MailServerIpAddress;
            // The port is shown as its number, so a stored 0 appears as "0" rather than an empty
            // box.
            this.txtMailServerPort.Text = this._mailServerSettingInfo.MailServerPort.ToString();
            this.txtSendMailName.Text = this._mailServerSettingInfo.SendMailName;
            this.txtSendMailAddress.Text = this._mailServerSettingInfo.SendMailAddress;
            if (this._mailServerSettingInfo.ServerAuthentication == 0) { this.rbtnServerAuthenticationOff.IsChecked = true; } else { this.rbtnServerAuthenticationOn.IsChecked = true; }
            this.txtMailServerUserId.Text = this._mailServerSettingInfo.LoginName;
            LogicDataModel.UserDataModel basicInfo = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref basicInfo);
            // The stored password is placed in the box only for users whose AdminFlag is 1; every
            // other user sees it empty.
            this.txtMailServerPassword.Text = (basicInfo.AdminFlag == 1) ? this._mailServerSettingInfo.LoginPass : string.Empty;
            if (this._mailServerSettingInfo.Starttls == 0) { this.rbtnStarttlsOff.IsChecked = true; } else { this.rbtnStarttlsOn.IsChecked = true; }
            if (this._mailServerSettingInfo.AttachedImage == 0) { this.rbtnAttachedImageOff.IsChecked = true; } else { this.rbtnAttachedImageOn.IsChecked = true; }

            // A FaceAlarmAttachedImage constant of 0 hides the attachment option, but its radio
            // buttons are still set from the loaded value, so a save keeps that value.
            if (ConstantManager.Instance.GetAsInt("FaceAlarmAttachedImage") == 0) {
                this.pnlAttachedImage.Visibility = Visibility.Collapsed;
                this.tbkAttachedImage.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.pnlAttachedImage.Visibility = Visibility.Visible;
                this.tbkAttachedImage.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// 入力チェック処理
        /// </summary>
        private bool CheckExDeviceMailServerInfo(bool autoChecked, bool authenticationChecked)
        {
            bool ret = true;
            // Every check runs without stopping, so all failing fields are highlighted together; a
            // field whose check is skipped or passes gets the normal background back.
            System.Windows.Media.Brush errBrush = ResourceAssistant.GetResources(@"ASMStatusNGControlBackgroundBrush") as System.Windows.Media.Brush;

            //アドレス入力チェック
            CheckAddress cAddress = new CheckAddress(this.txtMailServerAddress.Text, 1, 255);
            string eliminateZeroAdd = null;
            // When eliminateZero returns true its output replaces the address box, and that form
            // is what the click handler saves.
            if (cAddress.eliminateZero(ref eliminateZeroAdd))
            {
                this.txtMailServerAddress.Text = eliminateZeroAdd;
            }
            // With Manual selected, autoChecked is false and every field is accepted, so the
            // method returns true even for an empty address.
            if (autoChecked && !cAddress.CheckInputData())
            {
                ret = false;
                this.txtMailServerAddress.Background = errBrush;
            }
            else
            {
                this.txtMailServerAddress.Background = this._baseBackgroundBrush;
            }

            // The port check is built with the bounds 1 and 5.
            CheckEquipmentHttpPortNo cHttpPortNo = new CheckEquipmentHttpPortNo(this.txtMailServerPort.Text, 1, 5);
            if (autoChecked && !cHttpPortNo.CheckInputData())
            {
                ret = false;
                this.txtMailServerPort.Background = errBrush;
            }
            else
            {
                this.txtMailServerPort.Background = this._baseBackgroundBrush;
            }

            // The sender name and sender address each use the bounds 1 and 255.
            CheckInputStringLength cSendMailName = new CheckInputStringLength(this.txtSendMailName.Text, 1, 255);
            if (autoChecked && !cSendMailName.CheckInputData())
            {
                ret = false;
                this.txtSendMailName.Background = errBrush;
            }
            else
            {
                this.txtSendMailName.Background = this._baseBackgroundBrush;
            }

            CheckInputStringLength cSendMailAddress = new CheckInputStringLength(this.txtSendMailAddress.Text, 1, 255);
            if (autoChecked && !cSendMailAddress.CheckInputData())
            {
                ret = false;
                this.txtSendMailAddress.Background = errBrush;
            }
            else
            {
                this.txtSendMailAddress.Background = this._baseBackgroundBrush;
            }

            CheckInputStringLength cMailServerUserId = new CheckInputStringLength(this.txtMailServerUserId.Text, 1, 64);
            // User id and password are checked only when Auto and authentication On are both
            // selected; for example, Auto with authentication Off accepts an empty user id.
            if (autoChecked && authenticationChecked && !cMailServerUserId.CheckInputData())
            {
                ret = false;
                this.txtMailServerUserId.Background = errBrush;
            }
            else
            {
                this.txtMailServerUserId.Background = this._baseBackgroundBrush;
            }

            // The password uses the bounds 1 and 128, against 1 and 64 for the user id.
            CheckInputStringLength cMailServerPassword = new CheckInputStringLength(this.txtMailServerPassword.Text, 1, 128);
            if (autoChecked && authenticationChecked && !cMailServerPassword.CheckInputData())
            {
                ret = false;
                this.txtMailServerPassword.Background = errBrush;
            }
            else
            {
                this.txtMailServerPassword.Background = this._baseBackgroundBrush;
            }

            // True only if every check that was applied passed.
            return ret;
        }




        #endregion


    }

}
