/*
 * Loads, shows and saves the setting for receiving alarms: whether reception is switched on, and
 * the port number to receive on. The constructor reads the stored settings from the remote
 * database into _originalInfo, shows them on the toggle and text box, and disables the Set button
 * unless the logged-on user's admin flag is 1. Clicking Set checks the admin flag again and then
 * validates the port text. It builds a new model that keeps the loaded ManagementSeq, writes it,
 * and raises the Communication settings-changed notice. Last, it asks the service remote object to
 * reinitialize the alarm receiver.
 */
namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
    /// <summary>
    /// communication alarm reception setting sub tab user ctrl
    ///  </summary>
    public partial class CommInnerLorvolinAlarm : System.Windows.Controls.UserControl
    {
        #region private member
         
        //programatically private member
        
        /// <summary>Original information model.</summary>
        private Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.OriginalAlarmSettingModel _originalInfo =
            new Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.OriginalAlarmSettingModel();

        /// <summary>Base background brush.</summary>
        private System.Windows.Media.Brush _baseBackgroundBrush =
            Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants.ResourceAssistant.GetResources(
                "ASMControlBackgroundBrush") as System.Windows.Media.Brush;
        #endregion

        #region constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public CommInnerLorvolinAlarm()
        {
            // InitializeComponent must run first, because InitializeSetting writes to ReceiveTgl
            // and txtReceivePortNo, which it creates.
            InitializeComponent();

            //initialize setting information
            this.InitializeSetting();

            //Get User Info
            Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.UserDataModel dataModel = null;
            Lorvolin.Bus.Asx.Logic.ASDBRemoteObject.ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(Lorvolin.Bus.Asx.FW.Account.PermissionController.Instance.LogOnUserInfo.UserSeq, ref dataModel);
            // Only an admin flag of exactly 1 leaves the button enabled; any other value disables
            // it.
            if (dataModel.AdminFlag != 1)
            {
                // Button is invalid during admin flag is off
                btnSet.IsEnabled = false;
            }
        }
        #endregion

        #region Event handler

        /// <summary>
        /// Setting button click event.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">RoutedEventArgs</param>
        private void btnSet_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Administrator Account check
            Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.UserDataModel dataModel = null;
            Lorvolin.Bus.Asx.Logic.ASDBRemoteObject.ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(Lorvolin.Bus.Asx.FW.Account.PermissionController.Instance.LogOnUserInfo.UserSeq, ref dataModel);
            // The click handler checks the flag again against the database instead of trusting the
            // button state. Here only a value of 0 blocks the save.
            if (dataModel.AdminFlag == 0)
            {
                System.Windows.MessageBox.Show(Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources.COMMON_0008,
                                        Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources.COMMON_0006,
                                        System.Windows.MessageBoxButton.OK,
                                        System.Windows.MessageBoxImage.Asterisk);
                // Returning here leaves the stored settings and the receiver untouched.
                return;
            }
            // Input Information Check
            if (false == CheckCommunicationAlarmInfo())
            {
                System.Windows.MessageBox.Show(Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.MainAPResource.COM_MSG_TEXT_OUTOFUSE,
                                        Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources.COMMON_0007,
                                        System.Windows.MessageBoxButton.OK,
                                        System.Windows.MessageBoxImage.Exclamation);
                // The port box keeps the NG background set by CheckCommunicationAlarmInfo, which
                // shows the user the field to correct.
                return;
            }

            // Setting value
            Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.OriginalAlarmSettingModel updateInfo = SetCommunicationAlarmInfo();

            // Setting update
            Lorvolin.Bus.Asx.Logic.ASDBRemoteObject.ASDBRemoteObjectManager.Instance.ASDB.UpdateOriginalAlarmNotificationInfo(updateInfo);
            // Other settings views are told of the change as soon as the write returns, before the
            // receiver restart is tried.
            Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants.NotifySettingsAssistant.OnNotifySettingsChanged(Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.SettingsType.Communication);

            // service restart
            try
            {
                // If no ServiceRemoteObject client is registered, the receiver is not
                // reinitialized and no message is shown. The saved settings still stand.
                if (Lorvolin.Bus.Asx.FW.RemoteObjects.RemoteObjectManager.Instance.CheckRemoteObjectClient("ServiceRemoteObject"))
                {
                    ((Lorvolin.Bus.Asx.Logic.AsServices.ServiceRemoteObject)Lorvolin.Bus.Asx.FW.RemoteObjects.RemoteObjectManager.Instance.GetRemoteObjectClient("ServiceRemoteObject")).InitializeLorvolinAlarmReceiver();
                }
            }
            catch (System.Exception)
            {
                // Error message display
                System.Windows.MessageBox.Show(Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.SettingMessageResource.COM_MSG_TEXT_SERVICE_ERR,
                                        Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.SettingMessageResource.COM_MSG_CAPTION_SERVICE_ERR,
                                        System.Windows.MessageBoxButton.OK,
                                        System.Windows.MessageBoxImage.Exclamation);
            }
        }
        #endregion

        #region private method

        /// <summary>
        /// Initialize Setting.
        /// </summary>
        private void InitializeSetting()
        {
            // _originalInfo is passed by ref, so the model created in the field initializer may be
            // replaced by the one the database call returns.
            Lorvolin.Bus.Asx.Logic.ASDBRemoteObject.ASDBRemoteObjectManager.Instance.ASDB.GetOriginalAlarmNotificationInfo(ref _originalInfo);
            this.DispCommunicationAlarmInfo();
        }

        /// <summary>
        /// Display Communication Alerm Information.
        /// </summary>
        private void DispCommunicationAlarmInfo()
        {
            this.ReceiveTgl.IsChecked = _originalInfo.OriginalAlarmReceptionFlag;
            // A port of 0 or below shows as an empty box. For example, 0 shows "" and 5000 shows
            // "5000".
            this.txtReceivePortNo.Text = 0 < _originalInfo.OriginalPortNo ? _originalInfo.OriginalPortNo.ToString() : "";
        }

        /// <summary>
        /// Check Communication Alarm Information.
        /// </summary>
        /// <returns>Bool</returns>
        private bool CheckCommunicationAlarmInfo()
        {
            bool result = true;
            // The NG brush is looked up on each check. The base brush was cached once in a field.
            System.Windows.Media.Brush statusNGBrush =
                    Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants.ResourceAssistant.GetResources(
                "ASMStatusNGControlBackgroundBrush") as System.Windows.Media.Brush;

            // Port No check
            if (new Lorvolin.Bus.Asx.Gui.GuiLib.CheckEquipmentFtpPortNo(this.txtReceivePortNo.Text,
                1,
                5).
                CheckInputData() == false)
            {
                result = false;
                this.txtReceivePortNo.Background = statusNGBrush;
            }
            else
            {
                // Restoring the base brush clears any NG highlight left from an earlier failed
                // check once the input passes.
                this.txtReceivePortNo.Background = this._baseBackgroundBrush;
            }

            return result;
        }

        /// <summary>
        /// Set Communication Alarm Information.
        /// </summary>
        private Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.OriginalAlarmSettingModel SetCommunicationAlarmInfo()
        {
            // A fresh model is built, so _originalInfo keeps the values loaded at start-up.
            Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.OriginalAlarmSettingModel updateInfo =
                new Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.OriginalAlarmSettingModel();

            // set information
            updateInfo.ManagementSeq = _originalInfo.ManagementSeq;
            updateInfo.OriginalAlarmReceptionFlag = this.ReceiveTgl.IsChecked;
            // An empty box is saved as 0, matching how a port of 0 or below is shown as empty.
            // Other text is read with int.Parse and only after the check above has passed.
            updateInfo.OriginalPortNo = 0 < this.txtReceivePortNo.Text.Length ? int.Parse(this.txtReceivePortNo.Text) : 0;
            return updateInfo;
        }
        #endregion
    }
}
