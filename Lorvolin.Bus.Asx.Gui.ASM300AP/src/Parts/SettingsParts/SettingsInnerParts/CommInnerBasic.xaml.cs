/*
 * Shows and saves the HTTP proxy address, proxy port and FTP mode for the communication settings
 * screen. The constructor loads the stored network settings into _basicInfo and fills the
 * controls, then disables the Set button unless the logged-on user's AdminFlag is 1. On Set, the
 * handler checks the admin flag again, validates the inputs and highlights bad fields, builds a
 * new model from the screen, stores it remotely and notifies listeners. _basicInfo is the baseline
 * the handler compares against to decide whether a child reboot notification is also raised.
 */
using System.Windows;
using System.Windows.Controls;
using System;
using System.Windows.Input;
using System.ServiceModel.Channels;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using LogicDataModel = Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using NetworkSettingModel = Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.NetworkSettingModel;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
    /// <summary>
    /// CommInnerBasic.xaml の相互作用ロジック
    /// </summary>
    public partial class CommInnerBasic : UserControl
    {
        #region //コンストラクタ:                           


        public CommInnerBasic()
        {
            InitializeComponent();
            // Settings are loaded and shown before the permission check, so a non-admin still sees
            // the current values, only with Set disabled.
            this.InitializeSetting();

            //ユーザ情報の取得
            LogicDataModel.UserDataModel basicInfo = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref basicInfo);

            // Any AdminFlag other than 1 disables the button, while the click handler itself
            // rejects only a flag of 0.
            if (basicInfo.AdminFlag != 1)
            {
                this.btnSet.IsEnabled = false;
            }
        }


        #endregion


        #region //メンバ変数:                       

        /// <summary>
        /// Baseline read in InitializeSetting; the shown code writes it nowhere else, so each save
        /// is compared with the values loaded when the control was built.
        /// </summary>
        private NetworkSettingModel _basicInfo = new NetworkSettingModel();
        /// <summary>
        /// Normal background kept so a field can be restored after it passes validation.
        /// </summary>
        private System.Windows.Media.Brush _baseBackgroundBrush = ResourceAssistant.GetResources(@"ASMControlBackgroundBrush") as System.Windows.Media.Brush;   // 従来のコントロール背景色
        #endregion


        #region //イベントハンドラ:                  





        /// <summary>
        /// ボタン押下（設定）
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

            // A failed check stops before anything is written; the offending fields are already
            // highlighted by the check.
            if (!CheckCommunicationBasicInfo())
            {
                System.Windows.MessageBox.Show(Properties.MainAPResource.COM_MSG_TEXT_OUTOFUSE, Properties.Resources.COMMON_0007, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                return;
            }
            bool isNecessaryRebootChild = false;
            // Example: the proxy port going from 8080 to 3128, or FtpMode going from passive
            // (true) to sequence (false), sets the reboot flag; the address is compared as an
            // exact string.
            NetworkSettingModel doSetData = this.SetCommunicationBasicInfo();
            //プロキシ設定またはFTPモードが変更される場合は子機の再起動要求を出す。
            if ( doSetData.HttpProxyAddress != _basicInfo.HttpProxyAddress
             || doSetData.HttpProxyPortNo != _basicInfo.HttpProxyPortNo
             || doSetData.FtpMode != _basicInfo.FtpMode )
            {
                isNecessaryRebootChild = true;
            }
            // Every save that passes validation updates the store, raises the Communication
            // notification and starts the reboot progress, whether or not the child reboot flag is
            // set.
            ASDBRemoteObjectManager.Instance.ASDB.UpdateNetworkInfo(doSetData);
            NotifySettingsAssistant.OnNotifySettingsChanged(TabItems.SettingsType.Communication);
            TimeLineRebootProgress rebootProgress = new TimeLineRebootProgress(this);
            rebootProgress.Start();
            if (isNecessaryRebootChild)
            {
                // The wait cursor covers only the RebootChild notification call and is set back to
                // Arrow once it returns.
                this.Cursor = Cursors.Wait;
                NotifySettingsAssistant.OnNotifySettingsChanged(TabItems.SettingsType.RebootChild);
                this.Cursor = Cursors.Arrow;
            }
        }
        #endregion                

        #region //メソッド (privateメソッド):           

        /// <summary>
        /// 初期設定
        /// </summary>
        private void InitializeSetting()
        {
            //現在登録されている情報を取得し、初期表示を行います。
            ASDBRemoteObjectManager.Instance.ASDB.GetNetworkInfoSetting(ref _basicInfo);
            this.DispCommunicationBasicInfo();
            // Hiding the FTP mode controls leaves the radio buttons holding the loaded value, so
            // on these lineups FtpMode is saved unchanged and never sets the reboot flag by
            // itself.
            if (ConstantManager.Lineup == ConstantManager.LineupType.LiteBridgeOrLite)
            {
                // BLは子機転送とFTPが不可なので、FTPモードは非表示とする
                txtFtpMode.Visibility = Visibility.Collapsed;
                pnlFtpMode.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 基本設定情報を表示処理
        /// </summary>
        private void DispCommunicationBasicInfo()
        {
            this.txtHttpProxyAddress.Text = _basicInfo.HttpProxyAddress;
            // A stored port of 0 or less is shown as an empty box; SetCommunicationBasicInfo maps
            // an empty box back to 0, so 0 survives a round trip and 8080 shows as "8080".
            this.txtHttpProxyPortNo.Text = _basicInfo.HttpProxyPortNo > 0 ? _basicInfo.HttpProxyPortNo.ToString() : "";
            // FtpMode true selects the passive button and false selects the sequence button.
            this.rdoFtpModeSequence.IsChecked = ! _basicInfo.FtpMode;
            this.rdoFtpModePassive.IsChecked = _basicInfo.FtpMode;
        }

        /// <summary>
        /// 入力チェック処理
        /// </summary>
        private bool CheckCommunicationBasicInfo()
        {
            bool ret = true;
            // Both fields are checked even after the first failure, so every invalid field is
            // highlighted at once.
            System.Windows.Media.Brush errBrush = ResourceAssistant.GetResources(@"ASMStatusNGControlBackgroundBrush") as System.Windows.Media.Brush;

            //アドレス入力チェック
            CheckProxyAddress cAddress = new CheckProxyAddress(this.txtHttpProxyAddress.Text, 0, 255);
            string eliminateZeroAdd = null;
            // When eliminateZero returns true its output replaces the text box contents, so
            // SetCommunicationBasicInfo later stores that form.
            if (cAddress.eliminateZero(ref eliminateZeroAdd))
            {
                this.txtHttpProxyAddress.Text = eliminateZeroAdd;
            }
            if (!cAddress.CheckInputData())
            {
                ret = false;
                this.txtHttpProxyAddress.Background = errBrush;
            }
            else
            {
                // Resetting the background clears a highlight left by an earlier failed attempt.
                this.txtHttpProxyAddress.Background = this._baseBackgroundBrush;
            }

            CheckHttpPortNo cHttpPortNo = new CheckHttpPortNo(this.txtHttpProxyPortNo.Text, 0, 5);
            if (!cHttpPortNo.CheckInputData())
            {
                ret = false;
                this.txtHttpProxyPortNo.Background = errBrush;
            }
            else
            {
                this.txtHttpProxyPortNo.Background = this._baseBackgroundBrush;
            }

            return ret;
        }
        /// <summary>
        /// 画面から基本設定情報の取得
        /// </summary>
        private NetworkSettingModel SetCommunicationBasicInfo()
        {
            NetworkSettingModel ret = new NetworkSettingModel();

            // ManagementSeq is carried over from the loaded settings; the other fields come from
            // the screen.
            ret.ManagementSeq = _basicInfo.ManagementSeq;
            ret.HttpProxyAddress = this.txtHttpProxyAddress.Text;
            // Reached only after the port check has passed; an empty box is stored as 0.
            ret.HttpProxyPortNo = this.txtHttpProxyPortNo.Text.Length > 0 ? int.Parse(this.txtHttpProxyPortNo.Text) : 0;
            // The FTP proxy fields are cleared on every save because this screen has no inputs for
            // them.
            ret.FtpProxyAddress = "";
            ret.FtpProxyPortNo = 0;
            // Convert.ToBoolean on the nullable IsChecked gives false for null, so an unset
            // passive button saves sequence mode.
            ret.FtpMode = Convert.ToBoolean(this.rdoFtpModePassive.IsChecked)? true : false;

            return ret;
        }
        #endregion


    }
}
