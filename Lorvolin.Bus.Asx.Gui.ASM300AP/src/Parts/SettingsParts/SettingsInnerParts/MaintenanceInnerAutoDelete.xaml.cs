/*
 * A WPF control that shows and saves the setting for automatically deleting the operation log. The
 * constructor fills the retention-term combo box from a four-row table of day counts. It then
 * loads the stored setting from the remote database object into a field and shows it on screen,
 * and it disables the Set button for users whose AdminFlag is not 1. Clicking Set checks the admin
 * flag again, builds a new model from the controls plus the loaded ManagementSeq, and sends it as
 * an update. Dispose releases the combo box's table.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.FW.Account;
using System.Windows.Controls.Primitives;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
    /// <summary>
    /// Class for Define Auto delete
    /// </summary>
    public partial class MaintenanceInnerAutoDelete : UserControl, IDisposable
    {
        #region Field
        //const
        private const string DISPLAY_NAME = "Text";
        /// <summary>
        /// The Value column is typed int, so SelectedValue holds an int that can be compared with
        /// LogSaveDays.
        /// </summary>
        private const string VALUE_NAME = "Value";
        private const string TABLE_NAME_SAVE_DAYS = "SaveDaysTable";

        // define const item setting
        private const int ITEM_TYPE_SAVE_DAY_31 = 31;
        /// <summary>
        /// These day counts are the combo box values and the only LogSaveDays values the display
        /// accepts; 92 is also the fallback.
        /// </summary>
        private const int ITEM_TYPE_SAVE_DAY_92 = 92;
        private const int ITEM_TYPE_SAVE_DAY_184 = 184;
        private const int ITEM_TYPE_SAVE_DAY_366 = 366;

        //variable
        private AutoDeleteSettingModel _autoDeleteInfo = new AutoDeleteSettingModel();
        /// <summary>
        /// Holds the combo box's item table; InitializeSetting replaces it, and Dispose(bool)
        /// releases it.
        /// </summary>
        private DataTable _saveDaysItems = new DataTable();
        #endregion Field

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public MaintenanceInnerAutoDelete()
        {
            // Must run first so the named controls exist before InitializeSetting binds and fills
            // them.
            InitializeComponent();

            /// initial
            InitializeSetting();

            // Checking permission
            var userModel = new UserDataModel();
            // Fills userModel through ref using the logged-on user's sequence number.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref userModel);
            // Any flag other than 1 disables the button, while the click handler refuses only a
            // flag of 0.
            if (userModel.AdminFlag != 1)
            {
                btnSet.IsEnabled = false;
            }
        }
        #endregion Constructor

        #region Event

        /// <summary>
        /// Click event of button set 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSet_Click(object sender, RoutedEventArgs e)
        {
            var userModel = new UserDataModel();
            // The flag is read again on each click, so a change made after construction takes
            // effect.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref userModel);
            // Access Error
            if (userModel.AdminFlag == 0)
            {
                // Shows the access message and returns before anything is built or saved.
                MessageBox.Show(Properties.Resources.COMMON_0008, Properties.Resources.COMMON_0006, 
                                  MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            /// Set data and update
            ///
            AutoDeleteSettingModel autoDeleteInfo = SetMaintenanceDeleteInfo();
            ASDBRemoteObjectManager.Instance.ASDB.UpdateAutoDeleteInfo(autoDeleteInfo);
            
        }
        #endregion Event

        #region Private Method

        /// <summary>
        /// initial
        /// </summary>
        private void InitializeSetting()
        {
            /// combobox items binding to data table
            ///
            _saveDaysItems = GetSaveDays();

            // GetList on a DataTable returns its DataView, so each item is a DataRowView and the
            // member paths resolve to column names.
            cboSavingTermOpeLog.ItemsSource = ((IListSource)_saveDaysItems).GetList();
            cboSavingTermOpeLog.DisplayMemberPath = DISPLAY_NAME;
            cboSavingTermOpeLog.SelectedValuePath = VALUE_NAME;

            /// get AutoDeleteInfo from database and display on screen
            ///
            GetMaintenanceDeleteInfo();
            // Must follow GetMaintenanceDeleteInfo, because the display reads the _autoDeleteInfo
            // field that it loads.
            DispMaintenanceDeleteInfo();
        }

        /// <summary>
        /// Get data table item days
        /// </summary>
        /// <returns>data table</returns>
        private DataTable GetSaveDays()
        {
            // The column names match DisplayMemberPath and SelectedValuePath.
            DataTable dt = new DataTable(TABLE_NAME_SAVE_DAYS);
            dt.Columns.Add(DISPLAY_NAME, typeof(string));
            dt.Columns.Add(VALUE_NAME, typeof(int));

            // add items to table
            dt.Rows.Add(new object[] { SettingMessageResource.MNT_CTL_LOG_SAVE_DAYS_31, ITEM_TYPE_SAVE_DAY_31 });
            dt.Rows.Add(new object[] { SettingMessageResource.MNT_CTL_LOG_SAVE_DAYS_92, ITEM_TYPE_SAVE_DAY_92 });
            dt.Rows.Add(new object[] { SettingMessageResource.MNT_CTL_LOG_SAVE_DAYS_184, ITEM_TYPE_SAVE_DAY_184 });
            dt.Rows.Add(new object[] { SettingMessageResource.MNT_CTL_LOG_SAVE_DAYS_366, ITEM_TYPE_SAVE_DAY_366 });

            return dt;
        }

        /// <summary>
        /// Get autodelete info
        /// </summary>
        private void GetMaintenanceDeleteInfo()
        {
            // The out argument replaces the field's default model with the stored setting.
            int result =  ASDBRemoteObjectManager.Instance.ASDB.GetAutoDeleteInfo(out _autoDeleteInfo);
        }
        /// <summary>
        /// Display auto delete
        /// </summary>
        private void DispMaintenanceDeleteInfo()
        {
            rdoDeleteOpeLog.IsChecked = Convert.ToBoolean(_autoDeleteInfo.LogAutoDelFlag);
            // Only the four listed values can be selected directly; for example, a stored 184
            // selects the 184-day row.
            if (_autoDeleteInfo.LogSaveDays == ITEM_TYPE_SAVE_DAY_31 || _autoDeleteInfo.LogSaveDays == ITEM_TYPE_SAVE_DAY_92
                     || _autoDeleteInfo.LogSaveDays == ITEM_TYPE_SAVE_DAY_184 || _autoDeleteInfo.LogSaveDays == ITEM_TYPE_SAVE_DAY_366)
            {
                cboSavingTermOpeLog.SelectedValue = _autoDeleteInfo.LogSaveDays;
            }
            else
            {

                APLog.Print(APLog.TRACE, APLog.LogLevel.LEVEL_LOW, "MaintenanceInnerAutoDelete.DispMaintenanceDeleteInfo()");
                // Logs a trace and shows 92 days instead; for example, a stored 60 appears as 92
                // and is saved as 92 if Set is clicked.
                cboSavingTermOpeLog.SelectedValue = ITEM_TYPE_SAVE_DAY_92;
            }

        }

        /// <summary>
        /// Set autodelete info
        /// </summary>
        private AutoDeleteSettingModel SetMaintenanceDeleteInfo()
        {
            var autoDeleteInfo = new AutoDeleteSettingModel();
            // ManagementSeq comes from the loaded setting; the other fields come from the
            // controls.
            autoDeleteInfo.ManagementSeq = _autoDeleteInfo.ManagementSeq;
            // IsChecked is a nullable bool, and Convert.ToBoolean turns a boxed null into false.
            autoDeleteInfo.LogAutoDelFlag = Convert.ToBoolean(rdoDeleteOpeLog.IsChecked);
            // The unboxing cast works because the Value column holds int; with no selection,
            // SelectedValue is null and the cast throws.
            autoDeleteInfo.LogSaveDays = (int)cboSavingTermOpeLog.SelectedValue;

            return autoDeleteInfo;
        }
        #endregion Private Method

        #region IDisposable

        /// <summary>
        /// When override DisposableObject, Dispose all managed resources.
        /// </summary>
        /// <param name="disposing">
        /// true : when explicit calling Dispose().<br />
        /// false: when deconstructor was called.
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            // Managed objects are released only on an explicit Dispose call.
            if (disposing)
            {
                if (_saveDaysItems != null)
                {
                    _saveDaysItems.Dispose();
                    // Setting the field to null makes a repeated Dispose call skip the table.
                    _saveDaysItems = null;
                }
            }
        }

        /// <summary>
        /// Dispose all resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // The object is fully cleaned up, so no finalizer needs to run.
            GC.SuppressFinalize(this);
        }
        #endregion IDisposable
    }
}
