/*
 * Shows and saves the event-alarm settings in a WPF grid. On construction it hides controls based
 * on edition and license option, and fills three combo boxes from DataTables built in code. It
 * then loads the stored alarm settings through the ASDB remote object, maps them onto the
 * controls, and disables the set button unless the logged-on user's admin flag is YES. Clicking
 * set re-reads the user, builds a fresh AlarmSettingModel from the controls, writes it back and
 * raises an Event settings-changed notification. The three DataTables stay bound to the combo
 * boxes until Dispose releases them.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Data;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
    /// <summary>
    /// Class inner EventAlarm
    /// </summary>
    public partial class EventInnerAlarm : Grid, IDisposable
    {
        #region Constants
        /// <summary>
        /// Column names shared by every list table and by the combo boxes' DisplayMemberPath and
        /// SelectedValuePath, so a row's Text is what the user sees and its Value is what
        /// SelectedValue reads and writes; renaming one side alone breaks the binding.
        /// </summary>
        private const string DISPLAY_NAME = "Text";
        private const string VALUE_NAME = "Value";

        private const string TABLE_NAME_AUTO_LIVE_SCREEN = "AutoLiveScreenScreenTable";
        /// <summary>
        /// Stored screen-count codes that DispEventAlarmInfo rewrites before choosing a selection:
        /// 103 becomes 301 and 203 becomes 302.
        /// </summary>
        private const int ASM200_ITEM_AUTO_LIVE_SCREEN_3A = 103;
        private const int ASM200_ITEM_AUTO_LIVE_SCREEN_3B = 203;

        /// <summary>
        /// Return-time choices in milliseconds, listed from 0 up to 300000; ITEM_AUTO_RETURN_TIME_2
        /// (20000) is the fallback selection, and the first and last values bound the range check
        /// in DispEventAlarmInfo.
        /// </summary>
        private const string TABLE_NAME_AUTO_RETURN_TIME = "AutoReturnTimeTable";
        private const int ITEM_AUTO_RETURN_TIME_0 = 0;
        private const int ITEM_AUTO_RETURN_TIME_1 = 10000;
        private const int ITEM_AUTO_RETURN_TIME_2 = 20000;
        private const int ITEM_AUTO_RETURN_TIME_3 = 30000;
        private const int ITEM_AUTO_RETURN_TIME_4 = 60000;
        private const int ITEM_AUTO_RETURN_TIME_5 = 300000;

        /// <summary>
        /// Audio type values 0, 1 and 2 become the Value column of the audio list and are compared
        /// with AlarmSoundOutStatus through cmbAudio.SelectedValue.
        /// </summary>
        private const string TABLE_NAME_AUDIO_TYPE = "AudioTypeTable";
        private const int ITEM_AUDIO_TYPE_0 = 0;
        private const int ITEM_AUDIO_TYPE_1 = 1;
        private const int ITEM_AUDIO_TYPE_2 = 2;

        private const int ITEM_AUTO_LIVE_CHANGE_OFF = 0;
        private const int ITEM_AUTO_LIVE_CHANGE_ON = 1;

        private const int ITEM_AUTO_LIVE_CHANGE_1 = 11;
        private const int ITEM_AUTO_LIVE_CHANGE_2 = 12;
        private const int ITEM_AUTO_LIVE_CHANGE_3 = 13;
        private const int ITEM_AUTO_LIVE_CHANGE_4 = 14;
        #endregion

        #region FieldInformation
        /// <summary>
        /// Filled by reference in InitializeSetting, and changed in place when DispEventAlarmInfo
        /// rewrites a screen-count code; on save only its ManagementSeq is carried into the new
        /// model.
        /// </summary>
        private AlarmSettingModel _alarmInfo = new AlarmSettingModel();

        /// <summary>
        /// Each table is replaced by a freshly built one in InitializeSetting, bound through its
        /// DefaultView to one combo box, and released in Dispose.
        /// </summary>
        DataTable _autoLiveScreenCountItems = new DataTable();
        DataTable _autoReturnTimeItems = new DataTable();
        DataTable _audioTimeItems = new DataTable();
        #endregion

        #region Cunstractors
        /// <summary>
        /// Class inner EventAlarm
        /// </summary>
        public EventInnerAlarm()
        {
            // Must run first, because InitializeSetting reads and sets the named controls that
            // this call creates.
            InitializeComponent();

            // Loads and displays the settings before the permission check below, so a non-admin
            // still sees the current values and only the set button becomes unavailable.
            this.InitializeSetting();

            UserDataModel adminUser = null;
            // The user record is looked up by the logged-on user's sequence number and returned
            // through the ref argument.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref adminUser);

            // don't have Change settings
            if (adminUser.AdminFlag != (int)EnumWrapper.Contains.AdminFlag.AdminFlag_YES)
            {
                // The button stays enabled only when AdminFlag equals AdminFlag_YES; any other
                // flag value disables it.
                this.btnSet.IsEnabled = false;
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Handles the CheckedChanged event of the rdoAutoChange control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void rdoAutoChange_CheckedChanged(object sender, RoutedEventArgs e)
        {
            // IsChecked is a nullable bool, so comparing with true treats both unchecked and
            // indeterminate as off. The screen-count combo is usable only while automatic
            // switching is on.
            cboSysncDispUnit.IsEnabled = (rdoAutoChange.IsChecked == true);
        }

        /// <summary>
        /// Handles the Click event of the btnSet control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void btnSet_Click(object sender, RoutedEventArgs e)
        {
            UserDataModel adminUser = null;
            // Permission is read again at click time rather than taken from the constructor, so
            // the flag in effect at that moment decides.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref adminUser);

            // don't have Change settings
            if (adminUser.AdminFlag == (int)EnumWrapper.Contains.AdminFlag.AdminFlag_NO)
            {
                // Only AdminFlag_NO is refused here; the message box is shown and nothing is
                // written.
                MessageBox.Show(Properties.Resources.COMMON_0008, Properties.Resources.COMMON_0006, MessageBoxButton.OK, MessageBoxImage.Information, MessageBoxResult.OK, MessageBoxOptions.None);
                return;
            }

            // set event-alarm info
            AlarmSettingModel setAlarm = this.SetEventAlarmInfo();

            // update event-alarm info
            ASDBRemoteObjectManager.Instance.ASDB.UpdateAlarmInfo(setAlarm);

            // Table changed notification
            NotifySettingsAssistant.OnNotifySettingsChanged(SettingsType.Event);
        }
        #endregion

        #region Operations
        /// <summary>
        /// Initializes the setting.
        /// </summary>
        private void InitializeSetting()
        {
            // set Visibility of control according to edition
            switch (ConstantManager.Edition)
            {
                // The SMB edition hides the auto-change, screen-count, reboot-interval and
                // auto-map rows and the comment label.
                case ConstantManager.EditionType.SMB:
                    this.gridAutoChange.Visibility = Visibility.Collapsed;
                    this.gridSysncDispUnit.Visibility = Visibility.Collapsed;
                    this.gridRebootInterval.Visibility = Visibility.Collapsed;
                    this.gridAutoMapChange.Visibility = Visibility.Collapsed;
                    this.lblComent.Visibility = Visibility.Collapsed;
                    break;

                default:
                    break;
            }

            // set Visibility of control according to option
            if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Base))
            {
                // Without the Base option, the individual labels and controls are hidden as well.
                // This check runs after the edition switch, so both can apply to the same
                // controls.
                this.lblComent.Visibility = Visibility.Collapsed;
                this.lblAutoChange.Visibility = Visibility.Collapsed;
                this.rdoAutoChange.Visibility = Visibility.Collapsed;
                this.lblSysncDispUnit.Visibility = Visibility.Collapsed;
                this.cboSysncDispUnit.Visibility = Visibility.Collapsed;
                this.lblRebootInterval.Visibility = Visibility.Collapsed;
                this.cboRebootInterval.Visibility = Visibility.Collapsed;
                this.lblAutoMapChange.Visibility = Visibility.Collapsed;
                this.rdoAutoMapChange.Visibility = Visibility.Collapsed;
            }

            // Auto Live Screen Count
            this._autoLiveScreenCountItems = this.GetAutoLiveScreenCount();
            // Binding the DefaultView means the combo shows the table rows in insertion order, and
            // SelectedValue is matched against the int Value column.
            this.cboSysncDispUnit.ItemsSource = this._autoLiveScreenCountItems.DefaultView;
            this.cboSysncDispUnit.DisplayMemberPath = DISPLAY_NAME;
            this.cboSysncDispUnit.SelectedValuePath = VALUE_NAME;

            // Auto Return Time
            this._autoReturnTimeItems = this.GetAutoReturnTime();
            this.cboRebootInterval.ItemsSource = this._autoReturnTimeItems.DefaultView;
            this.cboRebootInterval.DisplayMemberPath = DISPLAY_NAME;
            this.cboRebootInterval.SelectedValuePath = VALUE_NAME;

            // Audio Type
            this._audioTimeItems = this.GetAudioTime();
            this.cmbAudio.ItemsSource = this._audioTimeItems.DefaultView;
            this.cmbAudio.DisplayMemberPath = DISPLAY_NAME;
            this.cmbAudio.SelectedValuePath = VALUE_NAME;

            // Get event-alarm info
            ASDBRemoteObjectManager.Instance.ASDB.GetAlarmInfoSetting(ref this._alarmInfo);

            // Display event-alarm info
            this.DispEventAlarmInfo();
        }

        /// <summary>
        /// Gets the auto live screen count.
        /// </summary>
        /// <returns>auto live screen count table</returns>
        private DataTable GetAutoLiveScreenCount()
        {
            // Rows are added in display order. The last four appear only with the
            // MultiWidthSplitSwitch option, the same test DispEventAlarmInfo uses to decide
            // whether a stored 25, 36, 49 or 64 split can be selected.
            DataTable autoLiveScreenCountItem = new DataTable(TABLE_NAME_AUTO_LIVE_SCREEN);
            autoLiveScreenCountItem.Columns.Add(DISPLAY_NAME, typeof(string));
            autoLiveScreenCountItem.Columns.Add(VALUE_NAME, typeof(int));

            autoLiveScreenCountItem.Rows.Add(SettingMessageResource.EVT_CTL_AUTO_LIVE_SCREEN_COUNT_1, (int)EnumWrapper.Contains.AutoLiveScreenCount.Split1);
            autoLiveScreenCountItem.Rows.Add(SettingMessageResource.EVT_CTL_AUTO_LIVE_SCREEN_COUNT_2A, (int)EnumWrapper.Contains.AutoLiveScreenCount.Split2A);
            autoLiveScreenCountItem.Rows.Add(SettingMessageResource.EVT_CTL_AUTO_LIVE_SCREEN_COUNT_2B, (int)EnumWrapper.Contains.AutoLiveScreenCount.Split2B);
            autoLiveScreenCountItem.Rows.Add(SettingMessageResource.EVT_CTL_AUTO_LIVE_SCREEN_COUNT_3A, (int)EnumWrapper.Contains.AutoLiveScreenCount.Split3A);
            autoLiveScreenCountItem.Rows.Add(SettingMessageResource.EVT_CTL_AUTO_LIVE_SCREEN_COUNT_3B, (int)EnumWrapper.Contains.AutoLiveScreenCount.Split3B);
            autoLiveScreenCountItem.Rows.Add(SettingMessageResource.EVT_CTL_AUTO_LIVE_SCREEN_COUNT_3C, (int)EnumWrapper.Contains.AutoLiveScreenCount.Split3C);
            autoLiveScreenCountItem.Rows.Add(SettingMessageResource.EVT_CTL_AUTO_LIVE_SCREEN_COUNT_4, (int)EnumWrapper.Contains.AutoLiveScreenCount.Split4);
            autoLiveScreenCountItem.Rows.Add(SettingMessageResource.EVT_CTL_AUTO_LIVE_SCREEN_COUNT_4E, (int)EnumWrapper.Contains.AutoLiveScreenCount.Split4E);
            autoLiveScreenCountItem.Rows.Add(SettingMessageResource.EVT_CTL_AUTO_LIVE_SCREEN_COUNT_5, (int)EnumWrapper.Contains.AutoLiveScreenCount.Split5);
            autoLiveScreenCountItem.Rows.Add(SettingMessageResource.EVT_CTL_AUTO_LIVE_SCREEN_COUNT_6, (int)EnumWrapper.Contains.AutoLiveScreenCount.Split6);
            autoLiveScreenCountItem.Rows.Add(SettingMessageResource.EVT_CTL_AUTO_LIVE_SCREEN_COUNT_6A, (int)EnumWrapper.Contains.AutoLiveScreenCount.Split6A);
            autoLiveScreenCountItem.Rows.Add(SettingMessageResource.EVT_CTL_AUTO_LIVE_SCREEN_COUNT_7, (int)EnumWrapper.Contains.AutoLiveScreenCount.Split7);
            autoLiveScreenCountItem.Rows.Add(SettingMessageResource.EVT_CTL_AUTO_LIVE_SCREEN_COUNT_7A, (int)EnumWrapper.Contains.AutoLiveScreenCount.Split7A);
            autoLiveScreenCountItem.Rows.Add(SettingMessageResource.EVT_CTL_AUTO_LIVE_SCREEN_COUNT_9, (int)EnumWrapper.Contains.AutoLiveScreenCount.Split9);
            autoLiveScreenCountItem.Rows.Add(SettingMessageResource.EVT_CTL_AUTO_LIVE_SCREEN_COUNT_10, (int)EnumWrapper.Contains.AutoLiveScreenCount.Split10);
            autoLiveScreenCountItem.Rows.Add(SettingMessageResource.EVT_CTL_AUTO_LIVE_SCREEN_COUNT_13, (int)EnumWrapper.Contains.AutoLiveScreenCount.Split13);
            autoLiveScreenCountItem.Rows.Add(SettingMessageResource.EVT_CTL_AUTO_LIVE_SCREEN_COUNT_16, (int)EnumWrapper.Contains.AutoLiveScreenCount.Split16);
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MultiWidthSplitSwitch))
            {
                // Without this option, the list ends at the 16-split entry.
                autoLiveScreenCountItem.Rows.Add(SettingMessageResource.EVT_CTL_AUTO_LIVE_SCREEN_COUNT_25, (int)EnumWrapper.Contains.AutoLiveScreenCount.Split25);
                autoLiveScreenCountItem.Rows.Add(SettingMessageResource.EVT_CTL_AUTO_LIVE_SCREEN_COUNT_36, (int)EnumWrapper.Contains.AutoLiveScreenCount.Split36);
                autoLiveScreenCountItem.Rows.Add(SettingMessageResource.EVT_CTL_AUTO_LIVE_SCREEN_COUNT_49, (int)EnumWrapper.Contains.AutoLiveScreenCount.Split49);
                autoLiveScreenCountItem.Rows.Add(SettingMessageResource.EVT_CTL_AUTO_LIVE_SCREEN_COUNT_64, (int)EnumWrapper.Contains.AutoLiveScreenCount.Split64);
            }
            return autoLiveScreenCountItem;
        }

        /// <summary>
        /// Gets the auto return time.
        /// </summary>
        /// <returns>auto retuan time table</returns>
        private DataTable GetAutoReturnTime()
        {
            // Six fixed rows pair a resource text with a time constant; DispEventAlarmInfo relies
            // on 20000 being among them as its fallback.
            DataTable autoReturnTimeItem = new DataTable(TABLE_NAME_AUTO_RETURN_TIME);
            autoReturnTimeItem.Columns.Add(DISPLAY_NAME, typeof(string));
            autoReturnTimeItem.Columns.Add(VALUE_NAME, typeof(int));

            autoReturnTimeItem.Rows.Add(SettingMessageResource.EVT_CTL_AUTO_RETURN_TIME_0, ITEM_AUTO_RETURN_TIME_0);
            autoReturnTimeItem.Rows.Add(SettingMessageResource.EVT_CTL_AUTO_RETURN_TIME_10000, ITEM_AUTO_RETURN_TIME_1);
            autoReturnTimeItem.Rows.Add(SettingMessageResource.EVT_CTL_AUTO_RETURN_TIME_20000, ITEM_AUTO_RETURN_TIME_2);
            autoReturnTimeItem.Rows.Add(SettingMessageResource.EVT_CTL_AUTO_RETURN_TIME_30000, ITEM_AUTO_RETURN_TIME_3);
            autoReturnTimeItem.Rows.Add(SettingMessageResource.EVT_CTL_AUTO_RETURN_TIME_60000, ITEM_AUTO_RETURN_TIME_4);
            autoReturnTimeItem.Rows.Add(SettingMessageResource.EVT_CTL_AUTO_RETURN_TIME_300000, ITEM_AUTO_RETURN_TIME_5);

            return autoReturnTimeItem;
        }

        /// <summary>
        /// Gets the audio time.
        /// </summary>
        /// <returns>audio time table</returns>
        private DataTable GetAudioTime()
        {
            // Three fixed rows pair a resource text with the audio type values 0, 1 and 2.
            DataTable audioTimeItem = new DataTable(TABLE_NAME_AUDIO_TYPE);
            audioTimeItem.Columns.Add(DISPLAY_NAME, typeof(string));
            audioTimeItem.Columns.Add(VALUE_NAME, typeof(int));
            audioTimeItem.Rows.Add(SettingMessageResource.EVT_CTL_AUDIO_TYPE_0, ITEM_AUDIO_TYPE_0);
            audioTimeItem.Rows.Add(SettingMessageResource.EVT_CTL_AUDIO_TYPE_1, ITEM_AUDIO_TYPE_1);
            audioTimeItem.Rows.Add(SettingMessageResource.EVT_CTL_AUDIO_TYPE_2, ITEM_AUDIO_TYPE_2);
            return audioTimeItem;
        }

        /// <summary>
        /// Displays the event-alarm info.
        /// </summary>
        private void DispEventAlarmInfo()
        {
            // The alarm flag and audio type are applied directly. An AlarmSoundOutStatus with no
            // matching row leaves cmbAudio without a selection.
            this.rdoAlarm.IsChecked = this._alarmInfo.AlarmDispFlag;
            this.cmbAudio.SelectedValue = this._alarmInfo.AlarmSoundOutStatus;

            // Any switch type other than ON, including unknown values, shows the radio button
            // unchecked.
            if ((int)EnumWrapper.Contains.AutoLiveScreenSwitchType.ON == this._alarmInfo.AutoLiveSwitchType)
            {
                this.rdoAutoChange.IsChecked = true;
            }
            else
            {
                this.rdoAutoChange.IsChecked = false;
            }

            // The rewrite happens in _alarmInfo itself before the switch, so a stored 103 is
            // matched as 301 and a stored 203 as 302, and the object keeps the new value
            // afterwards.
            if (this._alarmInfo.AutoLiveScreenCount == ASM200_ITEM_AUTO_LIVE_SCREEN_3A)
            {
                this._alarmInfo.AutoLiveScreenCount = 301;
            }
            else if (this._alarmInfo.AutoLiveScreenCount == ASM200_ITEM_AUTO_LIVE_SCREEN_3B)
            {
                this._alarmInfo.AutoLiveScreenCount = 302;
            }

            int autoLiveScreenCount = 0;
            // Picks a value that exists in the bound list. For example, a stored 36-split with the
            // MultiWidthSplitSwitch option is kept as 36-split; without the option it is shown as
            // Split16, because those rows were never added. An unrecognized code is logged and
            // shown as Split4.
            switch (this._alarmInfo.AutoLiveScreenCount)
            {
                case (int)EnumWrapper.Contains.AutoLiveScreenCount.Split1:
                case (int)EnumWrapper.Contains.AutoLiveScreenCount.Split4:
                case (int)EnumWrapper.Contains.AutoLiveScreenCount.Split5:
                case (int)EnumWrapper.Contains.AutoLiveScreenCount.Split6:
                case (int)EnumWrapper.Contains.AutoLiveScreenCount.Split7:
                case (int)EnumWrapper.Contains.AutoLiveScreenCount.Split9:
                case (int)EnumWrapper.Contains.AutoLiveScreenCount.Split10:
                case (int)EnumWrapper.Contains.AutoLiveScreenCount.Split13:
                case (int)EnumWrapper.Contains.AutoLiveScreenCount.Split16:
                case (int)EnumWrapper.Contains.AutoLiveScreenCount.Split2A:
                case (int)EnumWrapper.Contains.AutoLiveScreenCount.Split2B:
                case (int)EnumWrapper.Contains.AutoLiveScreenCount.Split3A:
                case (int)EnumWrapper.Contains.AutoLiveScreenCount.Split3B:
                case (int)EnumWrapper.Contains.AutoLiveScreenCount.Split3C:
                case (int)EnumWrapper.Contains.AutoLiveScreenCount.Split4E:
                case (int)EnumWrapper.Contains.AutoLiveScreenCount.Split6A:
                case (int)EnumWrapper.Contains.AutoLiveScreenCount.Split7A:
                    autoLiveScreenCount = this._alarmInfo.AutoLiveScreenCount;
                    break;
                case (int)EnumWrapper.Contains.AutoLiveScreenCount.Split25:
                case (int)EnumWrapper.Contains.AutoLiveScreenCount.Split36:
                case (int)EnumWrapper.Contains.AutoLiveScreenCount.Split49:
                case (int)EnumWrapper.Contains.AutoLiveScreenCount.Split64:
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MultiWidthSplitSwitch))
                    {
                        autoLiveScreenCount = this._alarmInfo.AutoLiveScreenCount;
                    }
                    else
                    {
                        autoLiveScreenCount = (int)EnumWrapper.Contains.AutoLiveScreenCount.Split16;
                    }
                    break;
                default:
                    APLog.Print("TRACE", APLog.LogLevel.WORK, "EventInnerAlarm.DispEventAlarmInfo()");
                    autoLiveScreenCount = (int)EnumWrapper.Contains.AutoLiveScreenCount.Split4;
                    break;
            }

            // Every branch above yields a value present in the table, so the combo always ends up
            // with a selection.
            this.cboSysncDispUnit.SelectedValue = autoLiveScreenCount;
            // The enabled state is set here directly from the radio button, so the combo matches
            // the loaded switch type whether or not setting IsChecked above raised the change
            // handler.
            this.cboSysncDispUnit.IsEnabled = (this.rdoAutoChange.IsChecked == true);

            // Only the range from 0 to 300000 ms is checked here. A value inside that range is
            // assigned as it is, and if it is not one of the six listed times it is shown as
            // 20000 ms. An out-of-range value is logged and shown as 20000 ms.
            if (this._alarmInfo.AutoRetTime >= ITEM_AUTO_RETURN_TIME_0 &&
                this._alarmInfo.AutoRetTime <= ITEM_AUTO_RETURN_TIME_5)
            {
                // A value with no matching row leaves SelectedIndex at -1. For example, 45000
                // passes the range test but matches no row, so the next check replaces it with
                // 20000.
                this.cboRebootInterval.SelectedValue = this._alarmInfo.AutoRetTime;
                if (this.cboRebootInterval.SelectedIndex < 0)
                {
                    this.cboRebootInterval.SelectedValue = ITEM_AUTO_RETURN_TIME_2;
                }
            }
            else
            {
                APLog.Print("TRACE", APLog.LogLevel.WORK, "EventInnerAlarm.DispEventAlarmInfo()");
                this.cboRebootInterval.SelectedValue = ITEM_AUTO_RETURN_TIME_2;
            }

            // The auto-map flag is copied without checks.
            this.rdoAutoMapChange.IsChecked = this._alarmInfo.AutoMapSwitchFlag;
        }

        /// <summary>
        /// Sets the event-alarm info.
        /// </summary>
        /// <returns>set value of alarm info</returns>
        private AlarmSettingModel SetEventAlarmInfo()
        {
            // A new model is built rather than editing _alarmInfo, so only the fields set here are
            // sent with the update.
            AlarmSettingModel alarm = new AlarmSettingModel();

            // ManagementSeq has no control on the screen, so it is taken from the settings loaded
            // at startup.
            alarm.ManagementSeq = this._alarmInfo.ManagementSeq;
            alarm.AlarmDispFlag = this.rdoAlarm.IsChecked == true;
            // Unboxing SelectedValue to int requires a selection. A combo box with no selected
            // item gives null here, and the cast throws.
            alarm.AlarmSoundOutStatus = (int)this.cmbAudio.SelectedValue;

            if (this.rdoAutoChange.IsChecked == true)
            {
                alarm.AutoLiveSwitchType = (int)EnumWrapper.Contains.AutoLiveScreenSwitchType.ON;
            }
            else
            {
                alarm.AutoLiveSwitchType = (int)EnumWrapper.Contains.AutoLiveScreenSwitchType.OFF;
            }

            // The screen count and return time have selections after DispEventAlarmInfo, because
            // it always falls back to a listed value.
            alarm.AutoLiveScreenCount = (int)this.cboSysncDispUnit.SelectedValue;
            alarm.AutoRetTime = (int)this.cboRebootInterval.SelectedValue;
            alarm.AutoMapSwitchFlag = this.rdoAutoMapChange.IsChecked == true;

            return alarm;
        }
        #endregion

        #region IDisposable Support
        /// <summary>
        /// With disposing true, each DataTable is disposed and its field is cleared. A second call
        /// finds the fields null and does nothing, and a call with false releases nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Release trash 

                if (_autoLiveScreenCountItems != null)
                {
                    _autoLiveScreenCountItems.Dispose();
                    // Clearing the field after disposal is what makes repeated Dispose calls skip
                    // this table.
                    _autoLiveScreenCountItems = null;
                }

                if (_autoReturnTimeItems != null)
                {
                    _autoReturnTimeItems.Dispose();
                    _autoReturnTimeItems = null;
                }

                if (_audioTimeItems != null)
                {
                    _audioTimeItems.Dispose();
                    _audioTimeItems = null;
                }

            }
        }

        public void Dispose()
        {
            // GC.SuppressFinalize follows the standard dispose pattern, telling the runtime that
            // cleanup has already run for this instance.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
