/*
 * Imports settings from backup databases and applies a few fix-ups to the current database, all
 * through a SqlApplyOldDatabaseSetting helper created with the instance. ApplyOldDatabase puts the
 * backup paths, the database path, the backup version and a lineup name derived from a numeric
 * code onto the helper. It then clears the SQLite connection pools and runs the import callback in
 * a transaction, after which the read-only properties expose the lists and login values the helper
 * holds. The other methods each set at most one input, run their callback or callbacks and return
 * the helper's Result. ApplyOldDatabase and UpdateCapabilityToFishEye log a failure and return 1;
 * the other methods let exceptions reach the caller.
 */
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using System.Security;
using Lorvolin.Bus.Asx.FW.APLogLib;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments;
using System.Collections.Generic;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.FW.CgiLib;
using System;
using System.Data.SQLite;

namespace Lorvolin.Bus.Asx.Logic
{
    namespace Setting
    {
        /// <summary>
        /// Apply Old Database Setting Class
        /// </summary>
        public class ApplyOldDatabaseSetting : IDisposable
        {
            /// <summary>取り込みの結果（0:成功, 0以外:失敗）</summary>
            private enum ErrorCode { GENERAL_1_ERROR = 1 }

            #region " private member "
            /// <summary>
            /// Created together with the instance rather than in a constructor; Dispose sets it to
            /// null.
            /// </summary>
            private SqlApplyOldDatabaseSetting _sqlApplyOldDatabaseSetting = new SqlApplyOldDatabaseSetting();
            #endregion "  private member  "

            #region " public method "

            /// <summary>
            /// Retrieve EquipmentLoginId
            /// </summary>
            /// <returns>EquipmentLoginId</returns>
            public string EquipmentLoginId
            {
                get
                {
                    // This and the properties below pass straight through to the helper, so each
                    // returns whatever the helper currently holds, as left by the last callback
                    // that set it.
                    return _sqlApplyOldDatabaseSetting.EquipmentLoginId;
                }
            }

            /// <summary>
            /// Retrieve EquipmentLoginIdDisableFlag
            /// </summary>
            /// <returns>EquipmentLoginIdDisableFlag</returns>
            public bool EquipmentLoginIdDisableFlag
            {
                get
                {
                    return _sqlApplyOldDatabaseSetting.EquipmentLoginIdDisableFlag;
                }
            }

            /// <summary>
            /// Retrieve GetTargetList
            /// </summary>
            /// <returns>GetTargetList</returns>
            public List<SqlApplyOldDatabaseSetting.RecorderCameraInfo> GetTargetList
            {
                get
                {
                    return _sqlApplyOldDatabaseSetting.GetTargetList;
                }
            }

            /// <summary>
            /// Retrieve OtherEquipmentList
            /// </summary>
            /// <returns>OtherEquipmentList</returns>
            public List<SqlApplyOldDatabaseSetting.RecorderCameraInfo> OtherEquipmentList
            {
                get
                {
                    return _sqlApplyOldDatabaseSetting.OtherEquipmentList;
                }
            }

            /// <summary>
            /// Retrieve OtherEquipmentGroupList
            /// </summary>
            /// <returns>OtherEquipmentGroupList</returns>
            public List<SqlApplyOldDatabaseSetting.RecorderCameraInfo> OtherEquipmentGroupList
            {
                get
                {
                    return _sqlApplyOldDatabaseSetting.OtherEquipmentGroupList;
                }
            }

            /// <summary>
            /// Retrieve OtherEquipmentMapList
            /// </summary>
            /// <returns>OtherEquipmentMapList</returns>
            public List<SqlApplyOldDatabaseSetting.RecorderCameraInfo> OtherEquipmentMapList
            {
                get
                {
                    return _sqlApplyOldDatabaseSetting.OtherEquipmentMapList;
                }
            }
            /// <summary>
            /// Retrieve ErrorDataList
            /// </summary>
            /// <returns>ErrorDataList</returns>
            public List<string> ErrorDataList
            {
                get
                {
                    return _sqlApplyOldDatabaseSetting.ErrorDataList;
                }
            }

            /// <summary>
            /// Get Database Version 
            /// </summary>
            /// <returns>Database Version</returns>
            public string GetDatabaseVersion(string dbPath)
            {
                // Delegates directly to the helper, without a transaction and with dbPath passed
                // as given.
                return _sqlApplyOldDatabaseSetting.GetDatabaseVersion(dbPath);
            }

            /// <summary>
            /// ApplyOldDatabase
            /// </summary>
            /// <param name="backupFilePath">Backup1FilePath</param>
            /// <param name="backupFilePath2">Backup2FilePath</param>
            /// <param name="backupFilePath3">Backup3FilePath</param>
            /// <param name="backupFilePath4">Backup4FilePath</param>
            /// <param name="databaseFilePass">DatabaseFilePath</param>
            /// <param name="backupDBLineup">backupDBLineup</param>
            /// <param name="backupDBVersion">backupDBVersion</param>
            /// <returns>0:Success, 1:Failed </returns>
            public int ApplyOldDatabase(string backupFilePath, string backupFilePath2, string backupFilePath3, string backupFilePath4, string databaseFilePass, string backupDBLineup, string backupDBVersion)
            {
                APLog.Print(APLog.TraceLevel, APLog.LogLevel.INFO, "ApplyOldDatabaseSetting.ApplyOldDatabase()");

                // Every input goes onto the helper before the transaction, because
                // ApplyOldDatabaseExecTrans reads its input from there.
                _sqlApplyOldDatabaseSetting.BackupFilePath = backupFilePath;
                _sqlApplyOldDatabaseSetting.BackupFilePath2 = backupFilePath2;
                _sqlApplyOldDatabaseSetting.BackupFilePath3 = backupFilePath3;
                _sqlApplyOldDatabaseSetting.BackupFilePath4 = backupFilePath4;
                _sqlApplyOldDatabaseSetting.DatabaseFilePath = databaseFilePass;
                _sqlApplyOldDatabaseSetting.BackupDBVersion = backupDBVersion;
                // Stays null unless the switch below matches.
                string sLineup = null;

                // Maps the backup's lineup code to a name: "190" gives "ASM20", "200" gives
                // "ASM200", "290" gives "ASM30" and "300" gives "ASM300". Any other value, null
                // included, leaves the name null, and null is what gets stored.
                switch (backupDBLineup)
                {
                    // ASM20
                    case "190":
                        sLineup = "ASM20";
                        break;
                    // ASM200 (STD/PBB)
                    case "200":
                        sLineup = "ASM200";
                        break;
                    // ASM30
                    case "290":
                        sLineup = "ASM30";
                        break;
                    // ASM300 (STD/PBB)
                    case "300":
                        sLineup = "ASM300";
                        break;
                }

                _sqlApplyOldDatabaseSetting.BackupDBLineup = sLineup;

                // Starts as the failure code, and only a transaction that completes replaces it
                // with the helper's Result.
                int iRet = (int)ErrorCode.GENERAL_1_ERROR;
                try
                {
                    // Clears all SQLite connection pools before the import, so the transaction
                    // does not reuse a pooled connection.
                    SQLiteConnection.ClearAllPools();
                    SQLiteDBConnection.ExecTransCommandCallback callbackFunc = _sqlApplyOldDatabaseSetting.ApplyOldDatabaseExecTrans;
                    // This overload takes the pool constant
                    // SqlBase.DatabasePoolConstants.AttachLog in place of the timeout values the
                    // other methods pass.
                    SQLiteDBConnection.ExecTransCommand(SqlBase.DatabasePoolConstants.AttachLog, callbackFunc);

                    // Reached only if ExecTransCommand returned normally.
                    iRet = _sqlApplyOldDatabaseSetting.Result;
                }
                catch (Exception ex)
                {
                    APLog.Print(APLog.TraceLevel, APLog.LogLevel.ERROR, ex.ToString());
                    // Any exception from the try, including one from ClearAllPools, is logged in
                    // full and becomes 1, so the caller gets a code rather than an exception.
                    return (int)ErrorCode.GENERAL_1_ERROR;
                }
                return iRet;
            }

            /// <summary>
            /// LiveMonitorMax Update
            /// </summary>
            /// <param name="liveMonitorMax">liveMonitorMax</param>
            /// <returns>0:Success Other than 0:Failed</returns>
            public int UpdateLiveMonitorMax(int liveMonitorMax)
            {
                APLog.Print(APLog.TraceLevel, APLog.LogLevel.INFO, "ApplyOldDatabaseSetting.ApplyOldDatabase()");

                // No range check; the value reaches the UpdateLiveMonitorMax callback as given.
                _sqlApplyOldDatabaseSetting.LiveMonitorMax = liveMonitorMax;

                // There is no try/catch here, so an exception reaches the caller and Result is not
                // read.
                SQLiteDBConnection.ExecTransCommand(new SQLiteDBConnection.ExecTransCommandCallback(_sqlApplyOldDatabaseSetting.UpdateLiveMonitorMax), Const.DB.Timeout.DefaultCmdTimeout, Const.DB.Timeout.MaxDefaultCmdTimeout, false);

                return _sqlApplyOldDatabaseSetting.Result;
            }

            /// <summary>
            /// OpeMonitorMax Update
            /// </summary>
            /// <param name="opeMonitorMax">opeMonitorMax</param>
            /// <returns>0:Success Other than 0:Failed</returns>
            public int UpdateOpeMonitorMax(int opeMonitorMax)
            {
                APLog.Print(APLog.TraceLevel, APLog.LogLevel.INFO, "ApplyOldDatabaseSetting.ApplyOldDatabase()");

                // Same pattern as UpdateLiveMonitorMax, and an exception from the transaction
                // likewise goes to the caller.
                _sqlApplyOldDatabaseSetting.OpeMonitorMax = opeMonitorMax;

                SQLiteDBConnection.ExecTransCommand(new SQLiteDBConnection.ExecTransCommandCallback(_sqlApplyOldDatabaseSetting.UpdateOpeMonitorMax), Const.DB.Timeout.DefaultCmdTimeout, Const.DB.Timeout.MaxDefaultCmdTimeout, false);

                return _sqlApplyOldDatabaseSetting.Result;
            }

            /// <summary>
            /// UpdateCapabilityToFishEye
            /// </summary>
            /// <returns>0:Success Other than 0:Failed</returns>
            public int UpdateCapabilityToFishEye()
            {
                try
                {
                    // The pools are cleared here too, before ChageAsDbForFishEyeCamera runs.
                    SQLiteConnection.ClearAllPools();
                    SQLiteDBConnection.ExecTransCommand(new SQLiteDBConnection.ExecTransCommandCallback(_sqlApplyOldDatabaseSetting.ChageAsDbForFishEyeCamera), Const.DB.Timeout.DefaultCmdTimeout, Const.DB.Timeout.MaxDefaultCmdTimeout, false);
                }
                catch (Exception ex)
                {
                    APLog.Print(APLog.TraceLevel,APLog.LogLevel.ERROR, ex.ToString());
                    // The local enum turns any exception into 1; otherwise the helper's Result is
                    // returned.
                    return (int)ErrorCode.GENERAL_1_ERROR; //0:Success, !0:Failed 
                }

                return _sqlApplyOldDatabaseSetting.Result;
            }

            /// <summary>
            /// DeleteCroppingInfoAndResolutionInfo
            /// </summary>
            /// <returns>0:Success Other than 0:Failed</returns>
            public int DeleteCroppingInfoAndResolutionInfo()
            {
                APLog.Print(APLog.TraceLevel, APLog.LogLevel.INFO, "ApplyOldDatabaseSetting.DeleteCroppingInfoAndResolutionInfo()");

                // These are two separate ExecTransCommand calls, so the two deletions run in
                // separate transactions, and if the first throws the second never runs.
                SQLiteDBConnection.ExecTransCommand(new SQLiteDBConnection.ExecTransCommandCallback(_sqlApplyOldDatabaseSetting.DeleteCroppingInfo), Const.DB.Timeout.DefaultCmdTimeout, Const.DB.Timeout.MaxDefaultCmdTimeout, false);
                SQLiteDBConnection.ExecTransCommand(new SQLiteDBConnection.ExecTransCommandCallback(_sqlApplyOldDatabaseSetting.DeleteCroppingResolutionInfo), Const.DB.Timeout.DefaultCmdTimeout, Const.DB.Timeout.MaxDefaultCmdTimeout, false);

                // Read once, after the second callback, so the value is whatever the helper holds
                // after DeleteCroppingResolutionInfo.
                return _sqlApplyOldDatabaseSetting.Result;
            }
            #endregion " public method "

            #region " Constructor and Destructor "
            /// <summary>
            /// Disposeメソッド
            /// </summary>
            public void Dispose()
            {
                Dispose(true);
                // GCに、当該オブジェクトに対するデストラクタ処理を呼び出さないように要求
                GC.SuppressFinalize(this);
            }

            protected virtual void Dispose(bool disposing)
            {
                if (disposing)
                {
                    // マネージオブジェクトの明示的解放処理
                    if (_sqlApplyOldDatabaseSetting != null)
                    {
                        // Guarded by the null check, so repeated Dispose calls release the helper
                        // only once.
                        _sqlApplyOldDatabaseSetting.Dispose();
                        _sqlApplyOldDatabaseSetting = null;
                    }
                }
            }
            #endregion " Constructor and Destructor  "
        }
    }
}
