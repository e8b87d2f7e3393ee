/*
 * Checks that the two user database files under the common application data folder exist and hold
 * matching user records, and rebuilds them from initial copies when they do not. AsdbCheck reads
 * both user lists, compares them in both directions and queues privilege levels that differ; a
 * missing file, an empty list, a lost administrator, an unmatched record or any exception sets a
 * single rebuild flag. When that flag or a queued privilege change is set, it backs up the files
 * through CreateBackUpDataBaseFile, writes the privileges, stops the dependent Windows services in
 * a fixed order, replaces the files if rebuilding, restarts the services and, after a rebuild,
 * records a system error log entry. CheckDBTableInfo separately opens a given SQLite file and
 * reports whether it contains any tables.
 */
using System;
using System.IO;
using System.Linq;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using System.Collections.ObjectModel;
using System.ServiceProcess;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// データベースメンテナンスクラスです。
    /// </summary>
    public partial class DatabaseMaintenance : IDisposable
    {
        /// <summary>
        /// Returns false only when one of the service stops fails, and true in every other case
        /// that does not throw: when nothing needed repair, when repair finished, and also when a
        /// restart fails. Exceptions raised while replacing the files are rethrown after the
        /// services are restarted.
        /// </summary>
        public bool AsdbCheck()
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.AsdbCheck() start");

            bool ResultFlg = false;
            // isDBExcepLog means both files must be replaced with initial copies; isLateWrite
            // means at least one main-list record had its OperateLevel overwritten and must be
            // written back.
            bool isDBExcepLog = false;
            bool isLateWrite = false;

            Collection<UserSettingDataModel> lUserCollection = null;
            Collection<UserSettingDataModel> lUserCollection2 = null;
            // Holds the main-list records whose OperateLevel was overwritten, so they can be
            // written back after the comparison ends.
            Collection<UserSettingDataModel> lPrivilegeCollection = new Collection<UserSettingDataModel>();

            // Both paths are stored on _sqlMaintenance, and the existence checks, the backup, the
            // deletion and the copy below all read them from there.
            this._sqlMaintenance.DataFilePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + ASDBPATH + DB_FILE_ASM300;
            this._sqlMaintenance.DataFile2Path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + ASDBPATH + DB_USER_FILE_ASM300;

            // メインのDBが無ければ
            // マスタのコピーをする
            if (!File.Exists(this._sqlMaintenance.DataFilePath))
            {
                // ACSのオープンが失敗しない為、強制的にフォルダを作成する
                string aspath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + ASDBPATH;
                if (!Directory.Exists(aspath))
                {
                    Directory.CreateDirectory(aspath);
                }
                APLog.PrintEx("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.AsdbCheck() ASDBが存在しない");
                isDBExcepLog = true;
            }
            // サブのDBが無ければ
            // マスタのコピーをする
            else if (!File.Exists(this._sqlMaintenance.DataFile2Path))
            {
                // The user file is only checked when the main file exists, so when both are
                // missing a single log line is written and the flag is set once.
                APLog.PrintEx("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.AsdbCheck() ASUSERDBが存在しない");
                isDBExcepLog = true;
            }

            try
            {
                // GetUserList fills both collections through ref, and either may still be null
                // afterwards; the checks below treat a null list differently from an empty one.
                UserSetting lUserSetting = new UserSetting();

                // -----------------------
                // ユーザテーブルの情報を取得
                // -----------------------
                lUserSetting.GetUserList(ref lUserCollection, ref lUserCollection2);

                // Only an empty list triggers a rebuild here, and a null list passes this check.
                // For example, 3 main records and 0 user records set the flag.
                if (!isDBExcepLog)
                {
                    // ユーザが存在しない場合
                    if (((lUserCollection != null && lUserCollection.Count == 0) || (lUserCollection2 != null && lUserCollection2.Count == 0)))
                    {
                        APLog.PrintEx("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.AsdbCheck() ユーザー情報取得できない");
                        isDBExcepLog = true;
                    }
                }

                if (!isDBExcepLog)
                {
                    // If lUserCollection2 is null at this point, Where throws, and the catch below
                    // turns the exception into a rebuild.
                    var currentAdminUser = lUserCollection2.Where(data => data.AdminFlag == 1);

                    // The check applies only when exactly one record has AdminFlag 1. If that
                    // admin has UserSeq 5 and the main list holds UserSeq 1 and 2, a rebuild
                    // follows; with zero or two admins the check is skipped.
                    if (currentAdminUser.Count() == 1 && lUserCollection.Where(data => data.UserSeq == currentAdminUser.First().UserSeq).Count() <= 0)
                    {
                        APLog.PrintEx("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.AsdbCheck() 管理者ユーザーがいない");
                        isDBExcepLog = true;
                    }
                }
                if (!isDBExcepLog)
                {
                    APLog.PrintEx("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.AsdbCheck() ASDBの確認　開始");
                    // ASDBとAOSUSERDBのユーザー数の確認
                    foreach (UserSettingDataModel userRecord1 in lUserCollection)
                    {
                        // First pass: each main-list record needs a user-list record with the same
                        // UserSeq, InsDateTime and PcInfo, and the first such record found is the
                        // one used.
                        bool isMatch = false;
                        foreach (UserSettingDataModel userRecord2 in lUserCollection2)
                        {
                            if (userRecord1.UserSeq == userRecord2.UserSeq &&
                                    userRecord1.InsDateTime == userRecord2.InsDateTime &&
                                    userRecord1.PcInfo == userRecord2.PcInfo)
                            {
                                // The user list wins: the main record is changed in place, for
                                // example from OperateLevel 1 to 2, and then queued for
                                // UpdateUserInfo.
                                if (userRecord1.OperateLevel != userRecord2.OperateLevel)
                                {
                                    userRecord1.OperateLevel = userRecord2.OperateLevel;
                                    lPrivilegeCollection.Add(userRecord1);
                                    isLateWrite = true;
                                }
                                isMatch = true;
                                break;
                            }
                        }
                        if (!isMatch)
                        {
                            isDBExcepLog = true;
                            APLog.PrintEx("TRACE", APLog.LogLevel.DEBUG,
                               String.Format("DataBaseMaintenance.AsdbCheck() ASDBレコードが見つからなかった。UserSeq = {0} InsDateTime = {1} PcInfo = {2}",
                               userRecord1.UserSeq, userRecord1.InsDateTime, userRecord1.PcInfo));
                            // The pass stops at the first unmatched record. Privilege changes
                            // queued before it stay queued, so isLateWrite and isDBExcepLog can
                            // both end up true.
                            break;
                        }
                    }
                    APLog.PrintEx("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.AsdbCheck() ASDBの確認　終了");

                    if (!isDBExcepLog)
                    {
                        APLog.PrintEx("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.AsdbCheck() ASUSERDBの確認　開始");
                        // ASDBとAOSUSERDBのユーザー数の確認
                        foreach (UserSettingDataModel userRecord1 in lUserCollection2)
                        {
                            // The reverse pass only checks that a counterpart exists. Together,
                            // the two passes require every record of either list to have a match
                            // in the other, so a record present only in the user list also forces
                            // a rebuild.
                            bool isMatch = false;
                            foreach (UserSettingDataModel userRecord2 in lUserCollection)
                            {
                                if (userRecord1.UserSeq == userRecord2.UserSeq &&
                                    userRecord1.InsDateTime == userRecord2.InsDateTime &&
                                    userRecord1.PcInfo == userRecord2.PcInfo)
                                {
                                    isMatch = true;
                                    break;
                                }
                            }
                            if (!isMatch)
                            {
                                isDBExcepLog = true;
                                APLog.PrintEx("TRACE", APLog.LogLevel.DEBUG,
                                     String.Format("DataBaseMaintenance.AsdbCheck() ASUSERDBレコードが見つからなかった。UserSeq = {0} InsDateTime = {1} PcInfo = {2}",
                                     userRecord1.UserSeq, userRecord1.InsDateTime, userRecord1.PcInfo));
                                break;
                            }
                        }
                        APLog.PrintEx("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.AsdbCheck() ASUSERDBの確認　終了");
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while reading or comparing the lists is logged and turned into a
                // rebuild instead of propagating to the caller.
                APLog.PrintEx("TRACE", APLog.LogLevel.DEBUG, ex.Message);
                isDBExcepLog = true;
            }

            // From here on, the stop-failure returns below are the only paths that yield false.
            ResultFlg = true;

            // 例外処理か、書き込み予約権限情報変更あり
            if (isDBExcepLog || isLateWrite)
            {
                // バックアップ用フォルダにコピー
                if (lUserCollection == null || lUserCollection2 == null || (lUserCollection.Count != 0 || lUserCollection2.Count != 0))
                {
                    // The backup is skipped only when both lists are non-null and both empty.
                    // Counts of 0 and 0 skip it, while counts of 0 and 4, or a null list, still
                    // produce a backup.
                    CreateBackUpDataBaseFile();
                }
                
                // Privileges are written while the services still run and before any file is
                // replaced. When isDBExcepLog is also true, the files are replaced afterwards, so
                // the initial copies do not keep these writes.
                if (isLateWrite)
                {
                    APLog.PrintEx("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.AsdbCheck() DB更新");
                    UserSetting lUserSetting = new UserSetting();
                    foreach (UserSettingDataModel userRecord1 in lPrivilegeCollection)
                    {
                        APLog.PrintEx("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.AsdbCheck() DB更新　UserId = " + userRecord1.UserId);
                        lUserSetting.UpdateUserInfo(userRecord1);
                    }
                }


                // DBアクセスなしでDBの初期コピー
                int StopRET = -9999;
                // StopRET starts nonzero, so the finally block restarts services only after the
                // AsmWatch stop returned 0. Later stops put their outcome in Result, so a later
                // failed stop still restarts the services.
                try {
                    // サービス停止
                    APLog.PrintEx("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.AsdbCheck() サービス停止　開始");
                    // Services stop in this order: AsmWatch, AsmInit, then AsmCore and
                    // AsmCollector unless the lineup is ASISP, then AsmRegistry and AsmAS.
                    // AsmCollector is included only when OptionList contains the MAX_OPE_SCREEN
                    // value. The first failure returns false right away.
                    StopRET = StopWindowsService(ASMServiceType.AsmWatch.ServiceName());
                    if (StopRET == 0)
                    {
                        Result = StopWindowsService(ASMServiceType.AsmInit.ServiceName());
                        if (Result != 0)
                        {
                            APLog.PrintEx("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.AsdbCheck() サービス停止　失敗　" + ASMServiceType.AsmInit.ServiceName());
                            ResultFlg = false;
                            return ResultFlg;
                        }
                    }
                    else
                    {
                        APLog.PrintEx("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.AsdbCheck() サービス停止　失敗　" + ASMServiceType.AsmWatch.ServiceName());
                        ResultFlg = false;
                        return ResultFlg;
                    }
                    if (ConstantManager.Lineup != ConstantManager.LineupValue.ASISP)
                    {
                        Result = StopWindowsService(ASMServiceType.AsmCore.ServiceName());
                        if (Result != 0)
                        {
                            APLog.PrintEx("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.AsdbCheck() サービス停止　失敗　" + ASMServiceType.AsmCore.ServiceName());
                            ResultFlg = false;
                            return ResultFlg;
                        }
                        if (ConstantManager.OptionList.Contains((LicenceKeyManage.OptionFunction)MAX_OPE_SCREEN))
                        {
                            Result = StopWindowsService(ASMServiceType.AsmCollector.ServiceName());
                            if (Result != 0)
                            {
                                APLog.PrintEx("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.AsdbCheck() サービス停止　失敗　" + ASMServiceType.AsmCollector.ServiceName());
                                ResultFlg = false;
                                return ResultFlg;
                            }
                        }
                    }

                    Result = StopWindowsService(ASMServiceType.AsmRegistry.ServiceName());
                    if (Result != 0)
                    {
                        APLog.PrintEx("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.AsdbCheck() サービス停止　失敗　" + ASMServiceType.AsmRegistry.ServiceName());
                        ResultFlg = false;
                        return ResultFlg;
                    }
                    Result = StopWindowsService(ASMServiceType.AsmAS.ServiceName());
                    if (Result != 0)
                    {
                        APLog.PrintEx("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.AsdbCheck() サービス停止　失敗　" + ASMServiceType.AsmAS.ServiceName());
                        ResultFlg = false;
                        return ResultFlg;
                    }
                    APLog.PrintEx("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.AsdbCheck() サービス停止　終了");


                    // ログ情報の書き込みのための処理[例外処理が発生した]
                    if (isDBExcepLog)
                    {
                        // 各サービスのコネクション解放
                        System.Data.SQLite.SQLiteConnection.ClearAllPools();
                        // ガベージコレクション強制実行
                        System.GC.Collect();
                        // ファイナライザの同期処理
                        System.GC.WaitForPendingFinalizers();

                        // Connection pools are cleared and finalizers are run above so that no
                        // leftover SQLite connection keeps the files open when they are deleted.
                        // File.Copy does not overwrite, so each target is deleted first or the
                        // copy would throw.
                        APLog.PrintEx("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.AsdbCheck() DB初期化");
                        if (File.Exists(this._sqlMaintenance.DataFilePath))
                        {
                            File.Delete(this._sqlMaintenance.DataFilePath);
                        }
                        // The main file is replaced before the user file. If the second delete or
                        // copy throws, a fresh main file is left beside the old or missing user
                        // file.
                        File.Copy(this.GetInitializeDbPath(), this._sqlMaintenance.DataFilePath);  // コピー元ファイル

                        if (File.Exists(this._sqlMaintenance.DataFile2Path))
                        {
                            File.Delete(this._sqlMaintenance.DataFile2Path);
                        }
                        File.Copy(this.GetInitializeDb2Path(), this._sqlMaintenance.DataFile2Path);  // コピー元ファイル
                    }
                }
                catch (Exception ex)
                {
                    APLog.PrintEx("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.AsdbCheck() " + ex.Message);
                    // The exception is rethrown after logging, but the finally block still
                    // restarts whatever was stopped and still writes the error log entry.
                    throw;
                }
                finally
                {
                    // Services restart in this order: AsmAS, AsmWatch, AsmInit, AsmCore,
                    // AsmCollector, AsmRegistry. Each start runs only if the previous one returned
                    // 0. For example, if AsmCore returns 2, AsmCollector and AsmRegistry stay
                    // stopped.
                    if (StopRET == 0)
                    {
                        // サービス再起動
                        APLog.PrintEx("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.AsdbCheck() サービス起動　開始");
                        StopRET = StartWindowsService(ASMServiceType.AsmAS.ServiceName());
                        if (StopRET == 0)
                        {
                            APLog.PrintEx("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.AsdbCheck() サービス起動　完了　" + ASMServiceType.AsmAS.ServiceName());
                            StopRET = StartWindowsService(ASMServiceType.AsmWatch.ServiceName());
                            if (StopRET == 0)
                            {
                                APLog.PrintEx("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.AsdbCheck() サービス起動　完了　" + ASMServiceType.AsmWatch.ServiceName());
                                StopRET = StartWindowsService(ASMServiceType.AsmInit.ServiceName());
                                if (StopRET == 0)
                                {
                                    APLog.PrintEx("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.AsdbCheck() サービス起動　完了　" + ASMServiceType.AsmInit.ServiceName());
                                    if (ConstantManager.Lineup != ConstantManager.LineupValue.ASISP)
                                    {
                                        StopRET = StartWindowsService(ASMServiceType.AsmCore.ServiceName());
                                        if (StopRET == 0)
                                        {
                                            APLog.PrintEx("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.AsdbCheck() サービス起動　完了　" + ASMServiceType.AsmCore.ServiceName());
                                            if (ConstantManager.OptionList.Contains((LicenceKeyManage.OptionFunction)MAX_OPE_SCREEN))
                                            {
                                                StopRET = StartWindowsService(ASMServiceType.AsmCollector.ServiceName());
                                                if (StopRET == 0)
                                                {
                                                    APLog.PrintEx("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.AsdbCheck() サービス起動　完了　" + ASMServiceType.AsmCollector.ServiceName());
                                                }
                                            }
                                        }
                                    }
                                    // This point is reached only after AsmInit started. StopRET
                                    // now holds the result of the last start attempted: AsmInit on
                                    // the ASISP lineup, otherwise AsmCore or AsmCollector.
                                    if (StopRET == 0)
                                    {
                                        StopRET = StartWindowsService(ASMServiceType.AsmRegistry.ServiceName());
                                        if (StopRET == 0)
                                        {
                                            APLog.PrintEx("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.AsdbCheck() サービス起動　完了　" + ASMServiceType.AsmRegistry.ServiceName());
                                        }
                                    }
                                }
                            }
                        }
                        // When the try block has already returned false, this assignment does not
                        // change the result, because the return value is evaluated before the
                        // finally block runs.
                        if(StopRET == 0)
                        {
                            ResultFlg = true;
                        }
                        APLog.PrintEx("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.AsdbCheck() サービス起動　終了");
                    }

                    // 例外処理が発生した
                    if (isDBExcepLog)
                    {
                        APLog.PrintEx("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.AsdbCheck() ログ書き込み　開始");
                        // This runs inside finally, so the entry is written after a stop failure
                        // or a rethrown exception as well, whether or not the restart succeeded.
                        ASDBRemoteObjectManager.Instance.ASDB.AddSystemErrorLog("SYS_LOG_DB_ERR", 0, 0, 0);
                        APLog.PrintEx("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.AsdbCheck() ログ書き込み　終了");
                    }
                }
            }

            APLog.PrintEx("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.AsdbCheck() end");

            return ResultFlg;

        }

        /// <summary>
        /// Copies each existing file into a bak folder next to the database files, replacing ".db"
        /// in the name with "_" plus a 14-digit local timestamp; both copies share the same stamp.
        /// Exceptions are logged and swallowed, so AsdbCheck carries on, but a failed first copy
        /// also skips the second.
        /// </summary>
        void CreateBackUpDataBaseFile()
        {
            try
            {
                APLog.PrintEx("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.CreateBackUpDataBaseFile() DBファイルコピー");
                string backUpPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + ASDBPATH + "bak";
                if (!Directory.Exists(backUpPath))
                {
                    Directory.CreateDirectory(backUpPath);
                }
                // InvariantCulture keeps the timestamp in Gregorian digits whatever the user
                // culture is. A second backup within the same second reuses the name, and
                // File.Copy throws on the existing target.
                String sStandTime = DateTime.Now.ToString("yyyyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture);
                if (File.Exists(this._sqlMaintenance.DataFilePath))
                {
                    // Replace changes every ".db" occurrence in the file name, not only the
                    // extension.
                    File.Copy(this._sqlMaintenance.DataFilePath, Path.Combine(backUpPath, DB_FILE_ASM300.Replace(".db", "_" + sStandTime + ".db")));  // コピー元ファイル
                }
                if (File.Exists(this._sqlMaintenance.DataFile2Path))
                {
                    File.Copy(this._sqlMaintenance.DataFile2Path, Path.Combine(backUpPath, DB_USER_FILE_ASM300.Replace(".db", "_" + sStandTime + ".db")));  // コピー元ファイル
                }
            }
            catch (Exception ex)
            {
                APLog.PrintEx("TRACE", APLog.LogLevel.DEBUG, "DataBaseMaintenance.CreateBackUpDataBaseFile() " + ex.Message);               
            }
        }

        /// <summary>
        /// Returns true when sqlite_master lists at least one table. It returns false when the file
        /// has no tables or when opening or querying it throws.
        /// </summary>
        private bool CheckDBTableInfo(String targetDBFilePath)
        {
            bool retZeroFlg = true;
            try
            {
                System.Data.SQLite.SQLiteConnectionStringBuilder SqLiteConnection = new System.Data.SQLite.SQLiteConnectionStringBuilder();
                SqLiteConnection.DataSource = targetDBFilePath;
                // The connection opens the file as SQLite version 3 with foreign keys enforced and
                // DateTime values read as UTC.
                SqLiteConnection.Version = 3;
                SqLiteConnection.ForeignKeys = true;
                SqLiteConnection.DateTimeKind = System.DateTimeKind.Utc;

                using (System.Data.SQLite.SQLiteConnection QlLiteConn = new System.Data.SQLite.SQLiteConnection(SqLiteConnection.ToString()))
                {
                    System.Data.DataTable sqLiteDataTableSchema = new System.Data.DataTable();
                    QlLiteConn.Open();
                    using (System.Data.SQLite.SQLiteDataAdapter sqltDataAdopter = new System.Data.SQLite.SQLiteDataAdapter("select name from sqlite_master where type='table'", QlLiteConn))
                    {
                        sqltDataAdopter.Fill(sqLiteDataTableSchema);
                        if (sqLiteDataTableSchema.Rows == null || sqLiteDataTableSchema.Rows.Count <= 0)
                        {
                            retZeroFlg = false;
                            APLog.PrintEx("TRACE", APLog.LogLevel.DEBUG, "Table is null or Count = 0");
                        }
                    }
                }
            }
            catch (System.Exception spx)
            {
                // Every exception is reported as false, so a caller cannot tell a failed open from
                // a file with no tables.
                retZeroFlg = false;
                APLog.PrintEx("TRACE", APLog.LogLevel.DEBUG, spx.ToString());
            }
            return retZeroFlg;
        }
    }
}
