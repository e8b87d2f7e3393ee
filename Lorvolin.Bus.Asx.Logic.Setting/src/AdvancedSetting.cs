/*
 * Loads and stores per-camera advanced settings and per-equipment schedule and time-sync settings
 * through a SqlAdvancedSetting helper that each instance creates in its constructor and releases
 * in Dispose. Every data method follows the same order: write the key (CameraID or EquipmentID)
 * onto the helper and, for add and update, the model as well. It then runs the matching helper
 * callback in a transaction via SQLiteDBConnection.ExecTransCommand with the default command
 * timeouts, and a get method finally takes the model back from the helper. Each data method
 * returns ErrorCode.SUCCESS, a value that does not depend on anything the callback produced.
 */
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using System;
using System.Diagnostics.CodeAnalysis;
using Lorvolin.Bus.Asx.FW.APLogLib;
using ErrorCode = Lorvolin.Bus.AdminConsole.PSSSDK.ErrorCode;


namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// AdvancedSetting Class
    /// </summary>
    public class AdvancedSetting : IDisposable
    {
        #region " private member "
        /// <summary>
        /// Holds the key and model for whichever call runs. CameraID serves the advanced-setting
        /// methods and EquipmentID serves the schedule and time-sync methods, and each stays at the
        /// value the last call wrote.
        /// </summary>
        private SqlAdvancedSetting _sqlAdvancedSetting;
        #endregion "  private member  "
        #region " Constructor and Destructor  "
        public AdvancedSetting()
        {
            _sqlAdvancedSetting = new SqlAdvancedSetting();
        }
        #endregion " Constructor and Destructor  "

        #region " Technological Setting and template method "

        /// <summary>
        /// 詳細設定情報を取得する
        /// </summary>
        /// <param name="cameraID">カメラID</param>
        /// <param name="advanced">詳細設定情報</param>
        /// <returns>処理結果(0:成功)</returns>
        public int GetAdvancedSetting(int cameraID, out AdvancedSettingDataModel advanced)
        {
            // The callback is handed to ExecTransCommand without the ID, so this helper property
            // is how the camera ID reaches the query.
            _sqlAdvancedSetting.CameraID = cameraID;

            SQLiteDBConnection.ExecTransCommand(new SQLiteDBConnection.ExecTransCommandCallback(_sqlAdvancedSetting.GetAdvancedSettingExecTrans), Const.DB.Timeout.DefaultCmdTimeout, Const.DB.Timeout.MaxDefaultCmdTimeout, false);

            // Taken after the transaction, so the out value is whatever
            // GetAdvancedSettingExecTrans stored. The SUCCESS below is returned whatever that
            // value is.
            advanced = _sqlAdvancedSetting.AdvancedSetting;

            return (int)ErrorCode.SUCCESS;
        }

        /// <summary>
        /// 詳細設定情報を登録する
        /// </summary>
        /// <param name="cameraID">カメラID</param>
        /// <param name="advanced">詳細設定情報</param>
        /// <returns>処理結果(0:成功)</returns>
        public int AddAdvancedSetting(int cameraID, AdvancedSettingDataModel advanced)
        {
            APLog.Print(APLog.TraceLevel, APLog.LogLevel.INFO, "CategorySetting.AddCategoryLinkage()");

            _sqlAdvancedSetting.CameraID = cameraID;
            // Stored without a null check; AddAdvancedSettingInfo reads it together with the
            // CameraID set just above.
            _sqlAdvancedSetting.AdvancedSetting = advanced;
            SQLiteDBConnection.ExecTransCommand(new SQLiteDBConnection.ExecTransCommandCallback(_sqlAdvancedSetting.AddAdvancedSettingInfo), Const.DB.Timeout.DefaultCmdTimeout, Const.DB.Timeout.MaxDefaultCmdTimeout, false);

            // Returned once ExecTransCommand returns, whatever the insert callback did.
            return (int)ErrorCode.SUCCESS;
        }

        /// <summary>
        /// 詳細設定情報を更新する
        /// </summary>
        /// <param name="cameraID">カメラID</param>
        /// <param name="advanced">詳細設定情報</param>
        /// <returns>処理結果(0:成功)</returns>
        public int UpdateAdvancedSetting(int cameraID, AdvancedSettingDataModel advanced)
        {
            APLog.Print(APLog.TraceLevel, APLog.LogLevel.INFO, "CategorySetting.UpdateCategoryLinkage()");

            _sqlAdvancedSetting.CameraID = cameraID;
            // Same inputs as AddAdvancedSetting; only the callback run below differs.
            _sqlAdvancedSetting.AdvancedSetting = advanced;
            SQLiteDBConnection.ExecTransCommand(new SQLiteDBConnection.ExecTransCommandCallback(_sqlAdvancedSetting.UpdateAdvancedSettingInfo), Const.DB.Timeout.DefaultCmdTimeout, Const.DB.Timeout.MaxDefaultCmdTimeout, false);

            return (int)ErrorCode.SUCCESS;
        }

        /// <summary>
        /// スケジュール情報を取得する
        /// </summary>
        /// <param name="equipmentID">機器ID</param>
        /// <param name="sch">スケジュール情報</param>
        /// <returns>処理結果(0:成功)</returns>
        public int GetScheduleSetting(int equipmentID, out ScheduleDataModel sch)
        {
            // The schedule and time-sync methods are keyed by EquipmentID; a CameraID left by an
            // earlier call stays on the helper untouched.
            _sqlAdvancedSetting.EquipmentID = equipmentID;

            SQLiteDBConnection.ExecTransCommand(new SQLiteDBConnection.ExecTransCommandCallback(_sqlAdvancedSetting.GetScheduleSettingExecTrans), Const.DB.Timeout.DefaultCmdTimeout, Const.DB.Timeout.MaxDefaultCmdTimeout, false);

            // Read back after GetScheduleSettingExecTrans has run, in the same way as the
            // advanced-setting read.
            sch = _sqlAdvancedSetting.ScheduleSetting;

            return (int)ErrorCode.SUCCESS;
        }

        /// <summary>
        /// スケジュール連動設定情報を登録する
        /// </summary>
        /// <param name="equipmentID">機器ID</param>
        /// <param name="sch">スケジュール情報</param>
        /// <returns>処理結果(0:成功)</returns>
        public int AddScheduleSetting(int equipmentID, ScheduleDataModel sch)
        {
            APLog.Print(APLog.TraceLevel, APLog.LogLevel.INFO, "CategorySetting.AddCategoryLinkage()");

            _sqlAdvancedSetting.EquipmentID = equipmentID;
            // Both the ID and the model must be on the helper before the callback runs, because
            // AddScheduleSettingInfo is given neither directly.
            _sqlAdvancedSetting.ScheduleSetting = sch;
            SQLiteDBConnection.ExecTransCommand(new SQLiteDBConnection.ExecTransCommandCallback(_sqlAdvancedSetting.AddScheduleSettingInfo), Const.DB.Timeout.DefaultCmdTimeout, Const.DB.Timeout.MaxDefaultCmdTimeout, false);

            return (int)ErrorCode.SUCCESS;
        }

        /// <summary>
        /// スケジュール連動設定情報を更新する
        /// </summary>
        /// <param name="equipmentID">機器ID</param>
        /// <param name="sch">スケジュール情報</param>
        /// <returns>処理結果(0:成功)</returns>
        public int UpdateScheduleSetting(int equipmentID, ScheduleDataModel sch)
        {
            APLog.Print(APLog.TraceLevel, APLog.LogLevel.INFO, "CategorySetting.UpdateCategoryLinkage()");

            _sqlAdvancedSetting.EquipmentID = equipmentID;
            // Overwrites any schedule model left by an earlier get or add on this instance, so the
            // update writes what was passed here.
            _sqlAdvancedSetting.ScheduleSetting = sch;
            SQLiteDBConnection.ExecTransCommand(new SQLiteDBConnection.ExecTransCommandCallback(_sqlAdvancedSetting.UpdateScheduleSettingInfo), Const.DB.Timeout.DefaultCmdTimeout, Const.DB.Timeout.MaxDefaultCmdTimeout, false);

            return (int)ErrorCode.SUCCESS;
        }
        #endregion

        #region "Time sync Setting"
        /// <summary>
        /// 時間同期情報を取得する
        /// </summary>
        /// <param name="equipmentID">機器ID</param>
        /// <param name="timeSync">時間同期設定情報</param>
        /// <returns>処理結果(0:成功)</returns>
        public int GetTimeSyncSetting(int equipmentID, out TimeSyncSettingDataModel timeSync)
        {
            // Shares EquipmentID with the schedule methods, so a time-sync call replaces the ID a
            // schedule call left behind.
            _sqlAdvancedSetting.EquipmentID = equipmentID;

            SQLiteDBConnection.ExecTransCommand(new SQLiteDBConnection.ExecTransCommandCallback(_sqlAdvancedSetting.GetTimeSyncSettingExecTrans), Const.DB.Timeout.DefaultCmdTimeout, Const.DB.Timeout.MaxDefaultCmdTimeout, false);

            // The out value is the TimeSyncSetting the callback stored, and SUCCESS is returned
            // regardless.
            timeSync = _sqlAdvancedSetting.TimeSyncSetting;

            return (int)ErrorCode.SUCCESS;
        }

        /// <summary>
        /// 時間同期設定情報を登録する
        /// </summary>
        /// <param name="equipmentID">機器ID</param>
        /// <param name="timeSync">時間同期設定情報</param>
        /// <returns>処理結果(0:成功)</returns>
        public int AddTimeSyncSetting(int equipmentID, TimeSyncSettingDataModel timeSync)
        {
            APLog.Print(APLog.TraceLevel, APLog.LogLevel.INFO, "CategorySetting.AddCategoryLinkage()");

            _sqlAdvancedSetting.EquipmentID = equipmentID;
            // No null check on the model; it goes to AddTimeSyncSettingInfo as given.
            _sqlAdvancedSetting.TimeSyncSetting = timeSync;
            SQLiteDBConnection.ExecTransCommand(new SQLiteDBConnection.ExecTransCommandCallback(_sqlAdvancedSetting.AddTimeSyncSettingInfo), Const.DB.Timeout.DefaultCmdTimeout, Const.DB.Timeout.MaxDefaultCmdTimeout, false);

            return (int)ErrorCode.SUCCESS;
        }

        /// <summary>
        /// 時間同期設定情報を更新する
        /// </summary>
        /// <param name="equipmentID">機器ID</param>
        /// <param name="timeSync">時間同期設定情報</param>
        /// <returns>処理結果(0:成功)</returns>
        public int UpdateTimeSyncSetting(int equipmentID, TimeSyncSettingDataModel timeSync)
        {
            APLog.Print(APLog.TraceLevel, APLog.LogLevel.INFO, "CategorySetting.UpdateCategoryLinkage()");

            _sqlAdvancedSetting.EquipmentID = equipmentID;
            // Same inputs as the add path; UpdateTimeSyncSettingInfo reads them from the helper.
            _sqlAdvancedSetting.TimeSyncSetting = timeSync;
            SQLiteDBConnection.ExecTransCommand(new SQLiteDBConnection.ExecTransCommandCallback(_sqlAdvancedSetting.UpdateTimeSyncSettingInfo), Const.DB.Timeout.DefaultCmdTimeout, Const.DB.Timeout.MaxDefaultCmdTimeout, false);

            return (int)ErrorCode.SUCCESS;
        }

        # endregion

        #region " Constructor and Destructor "
        /// <summary>
        /// Disposeメソッド
        /// </summary>
        public void Dispose()
        {
            // Runs the shared release path with disposing true, which frees the helper.
            Dispose(true);
            // GCに、当該オブジェクトに対するデストラクタ処理を呼び出さないように要求
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // マネージオブジェクトの明示的解放処理
                if (_sqlAdvancedSetting != null)
                {
                    // Guarded by the null check, so repeated Dispose calls release the helper only
                    // once.
                    _sqlAdvancedSetting.Dispose();
                    _sqlAdvancedSetting = null;
                }
            }
        }
        #endregion " Constructor and Destructor  "
    }
}
