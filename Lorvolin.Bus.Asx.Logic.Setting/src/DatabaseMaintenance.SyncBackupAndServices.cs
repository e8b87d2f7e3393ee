/*
 * Backs up, restores and initializes the application's SQLite databases, and stops and starts the
 * Windows services that hold them open. GetSyncDBDt copies a backup file into a temporary
 * database, splits it, checks format versions and reads the stored sync time as a digit string;
 * SetSyncDBDt writes that value into the installed database. The TL, HDD-info and initialization
 * entry points only set paths on the shared _sqlMaintenance object and in _saveFilePath. They then
 * either attach a worker to the caller's progress dialog or notify RemoteStatus and start that
 * worker on a new thread. InitDBDataForLite instead runs synchronously: it stops services in a
 * fixed order, imports the initialization databases, resets registry settings and restarts
 * services in its finally block. StopWindowsService and StartWindowsService share one cached
 * ServiceController and return result codes rather than throwing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.ServiceProcess;
using System.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.RegistryLib;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using DM = Lorvolin.Bus.Asx.Logic.DataModel;


namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// DatabaseMaintenanace
    /// </summary>
    public partial class DatabaseMaintenance : IDisposable
    {
        #region "Public"


        /// <summary>
        /// 同期DBIDを取得する
        /// </summary>
        /// <param name="syncDataPath">同期データパス</param>
        /// <param name="syncDBDt">同期DBID</param>
        public void GetSyncDBDt(String syncDataPath, ref String syncDBDt)
        {
            // Start
            APLog.Print("TRACE", APLog.LogLevel.Debug, "DataBaseMaintenance.LoadDbData()");

            // IsNullOrEmpty rejects only null and "", so a whitespace path passes this check and
            // fails later at the FileStream open, which is caught and logged below.
            if (String.IsNullOrEmpty(syncDataPath))
            {
                throw new ArgumentException("パラメータloadFilePathに設定された値が無効です。");
            }

            // These paths stay on the shared _sqlMaintenance after the call returns, so any later
            // operation that reads them without setting them again sees the temporary master paths
            // chosen here.
            _sqlMaintenance.DataFilePath = syncDataPath;
            _sqlMaintenance.FilePath = this.GetTempMasterDbPath();
            _sqlMaintenance.FilePath2 = this.GetTemp2MasterDbPath();
            _sqlMaintenance.FilePath3 = this.GetTemp3MasterDbPath();
            _sqlMaintenance.FilePath4 = this.GetTemp4MasterDbPath();

            // 既に同名のファイルが存在したら、まず削除する
            if (File.Exists(_sqlMaintenance.FilePath))
            {
                // Stale temporary files are removed first, so that the split output and the
                // existence test on FilePath2 further down reflect only this run.
                File.Delete(_sqlMaintenance.FilePath);
            }
            if (File.Exists(_sqlMaintenance.FilePath2))
            {
                File.Delete(_sqlMaintenance.FilePath2);
            }
            if (File.Exists(_sqlMaintenance.FilePath3))
            {
                File.Delete(_sqlMaintenance.FilePath3);
            }
            if (File.Exists(_sqlMaintenance.FilePath4))
            {
                File.Delete(_sqlMaintenance.FilePath4);
            }

            Int32 readData;
           
            FileStream src = null;
            FileStream dst = null;

            try
            {
                // ファイル移動
                src = new FileStream(_sqlMaintenance.DataFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
                // FileMode.Create truncates any existing file, and the source is opened with
                // FileShare.Read so other readers of the backup are not blocked during the copy.
                dst = new FileStream(_sqlMaintenance.FilePath, FileMode.Create, FileAccess.ReadWrite);

                // ReadByte returns -1 only at end of stream, so the loop copies every byte of the
                // backup into the temporary master file one byte at a time.
                while ((readData = src.ReadByte()) != -1)
                {
                    dst.WriteByte((byte)readData);
                }
                // Both streams are closed before SplitFile runs, so the copied data is flushed and
                // the temporary file is no longer held open by this method.
                src.Close();
                dst.Close();
                src.Dispose();
                dst.Dispose();
                src = null;
                dst = null;

                // SplitFile receives the full copy as its first argument and the other three
                // temporary paths as outputs; the next step handles the case where no second
                // database file appears.
                CapabilityInfoManager.Instance.SplitFile(_sqlMaintenance.FilePath, _sqlMaintenance.FilePath2, _sqlMaintenance.FilePath3, _sqlMaintenance.FilePath4);

                // ASDB2.dbが存在しなかった場合(LiteのV1から移行)、初期化時のASDB2.dbを使用する
                if (File.Exists(_sqlMaintenance.FilePath2) != true)
                {
                    try
                    {
                        // A failed fallback copy is only logged and the method goes on to the
                        // version check, which then works with whatever files are present.
                        File.Copy(this.GetInitializeDb2Path(), _sqlMaintenance.FilePath2);
                    }
                    catch (Exception s)
                    {
                        APLog.Print("workProgressDialog_LoadDoWork", APLog.LogLevel.Debug, "TEMPフォルダへtemp2.bakコピー失敗 ex=" + s.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                APLog.Print("ASDBUpdate", APLog.LogLevel.Error, "FileCopyErr:" + ex.ToString() + "ret:1");
                // On a copy or split failure the method returns without changing syncDBDt and
                // without setting Result, so the caller keeps its previous value.
                return;
            }

            // ASDBとその他DBのフォーマットバージョンが4.11以下の場合、処理中止
            try
            {
                // Result holds the version check code; any code other than NormalCode ends the
                // method here, again leaving syncDBDt unchanged.
                this.Result = this.CheckVersionAgreement();
                if (this.Result != Constants.NormalCode)
                {
                    APLog.Print("ASDBUpdate", APLog.LogLevel.Error, "CheckVersionAgreement:" + this.Result.ToString());
                    return;
                }
            }
            catch (Exception ex)
            {
                APLog.Print("ASDBUpdate", APLog.LogLevel.Error, "CheckVersionAgreementErr:" + ex.ToString() + "ret:1");
                return;
            }




            this.Result = Constants.NormalCode;

            try
            {
                // The query reads the temporary copy made above (FilePath), not the installed
                // database that SetSyncDBDt writes.
                using (SQLiteConnection conn = new SQLiteConnection())
                {
                    String tableName = "SyncDbDt";
                    DataSet dataSet = new DataSet();
                    DataTable dataTable = new DataTable();

                    // 接続DBのファイル名をコネクションに設定する
                    String connStr = "Data Source=" + _sqlMaintenance.FilePath + ";Version=3;";
                    conn.ConnectionString = connStr;

                    //// 接続開始
                    conn.Open();

                    // 検索SQLを作成する

                    using (SQLiteCommand cmd = conn.CreateCommand())
                    {
                        // 検索SQL
                        String sql = "SELECT SYNC_DB_DT FROM T_MSYSTEM_SETTING WHERE MANAGEMENT_SEQ = 1;";
                        cmd.CommandText = sql;
                        // The select runs inside an explicit transaction that the adapter below is
                        // bound to; the transaction is committed after the fill.
                        cmd.Transaction = conn.BeginTransaction();

                        cmd.ExecuteNonQuery();

                        using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd))
                        {
                            adapter.SelectCommand.Transaction = cmd.Transaction;
                            adapter.SelectCommand.CommandType = System.Data.CommandType.Text;
                            dataSet.Locale = CultureInfo.InvariantCulture;
                            // FillSchema first creates the SyncDbDt table in the DataSet with the
                            // source column types, and Fill then loads the rows into that same
                            // table, which is why both use tableName.
                            adapter.FillSchema(dataSet, SchemaType.Source, tableName);
                            adapter.Fill(dataSet.Tables[tableName]);
                            adapter.Dispose();
                        }
                        cmd.Transaction.Commit();
                        cmd.Reset();
                        cmd.Dispose();
                    }

                    // When the query returns no row, dataTable stays the empty table created
                    // above, so the formatting block is skipped and syncDBDt keeps the caller's
                    // value.
                    if (dataSet.Tables[tableName].Rows.Count != 0)
                    {
                        dataTable = dataSet.Tables[tableName];
                    }

                    // 結果出力
                    if (dataTable.Rows.Count != 0)
                    {
                        // Only the first row is used. A value that Convert.ToDateTime cannot turn
                        // into a DateTime throws a non-SQLite exception, and that exception
                        // reaches the caller because only SQLiteException is caught below.
                        DateTime dataStr = Convert.ToDateTime(dataTable.Rows[0]["SYNC_DB_DT"]);
                        // The result is a four-digit year, then month, day, hour, minute and
                        // second at two digits each, then a literal "000", for 4 + 5×2 + 3 = 17
                        // characters; for example, month 3 becomes "03".
                        syncDBDt = string.Format("{0:D4}", dataStr.Year);
                        syncDBDt = syncDBDt + string.Format("{0:D2}", dataStr.Month);
                        syncDBDt = syncDBDt + string.Format("{0:D2}", dataStr.Day);
                        syncDBDt = syncDBDt + string.Format("{0:D2}", dataStr.Hour);
                        syncDBDt = syncDBDt + string.Format("{0:D2}", dataStr.Minute);
                        syncDBDt = syncDBDt + string.Format("{0:D2}", dataStr.Second);
                        syncDBDt = syncDBDt + "000";
                    }

                    conn.ReleaseMemory();

                    conn.Close();
                    conn.Dispose();
                    // Clearing all pools releases pooled handles on the temporary database file,
                    // so later deletes or copies of these temporary files are not blocked by an
                    // idle connection.
                    SQLiteConnection.ClearAllPools();
                }

            }
            catch (SQLiteException ex)
            {
                // On a database error the out value is cleared to an empty string, unlike the
                // earlier failure paths, which leave it unchanged.
                syncDBDt = "";
                APLog.Print("ASDBUpdate", APLog.LogLevel.Error, "DBaccess:" + ex.ToString() + ":ret=1");
                return;
            }
            finally
            {
                // This finally runs on every exit from the query block, including the SQLite error
                // path, and forces finalizers to run so that unreferenced SQLite objects give up
                // their resources before the method returns.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        /// <summary>
        /// 同期DBIDを更新する
        /// </summary>
        /// <param name="syncDBDt">同期DBID</param>
        public void SetSyncDBDt(String syncDBDt)
        {

            APLog.Print("TRACE", APLog.LogLevel.Debug, "DataBaseMaintenance.LoadDbData()");

            using (SQLiteConnection conn = new SQLiteConnection())
            {
                try
                {
                    // The database path is the common application data folder plus whatever
                    // relative path RegistryMove.FileMoveInstallPass picks from the two
                    // candidates, so this writes the installed database, not a temporary copy.
                    string extPass = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + RegistryMove.FileMoveInstallPass("\\Lorvolin\\ASM300\\db\\ASDB.db", "\\garsaVik\\ASM300\\db\\ASDB.db");
                        
                    String connStr = @"Data Source=" + extPass + ";Version=3;";
                    conn.ConnectionString = connStr;

                    conn.Open();

                    DbCommand InsertCommand = conn.CreateCommand();
                    // Only the row with MANAGEMENT_SEQ = 1 is updated; if that row does not exist,
                    // the statement affects nothing and no row is inserted.
                    InsertCommand.CommandText = "UPDATE T_MSYSTEM_SETTING SET SYNC_DB_DT = @SyncDbDt WHERE  MANAGEMENT_SEQ = 1;";
                    DbParameter syncDbDtParameter = InsertCommand.CreateParameter();
                    syncDbDtParameter.ParameterName = "@SyncDbDt";
                    // A null argument is stored as an empty string, so the column receives a value
                    // in every case.
                    syncDbDtParameter.Value = syncDBDt ?? string.Empty;
                    InsertCommand.Parameters.Add(syncDbDtParameter);
                    // Any exception from opening or updating is caught by the empty handler below,
                    // so the caller gets no result code or exception from this method.
                    InsertCommand.ExecuteNonQuery();

                }
                catch (Exception)
                {
                }

            }
        }


        /// <summary>
        /// TLサーバのDBを保存する
        /// </summary>
        /// <param name="saveFilePath">保存先ファイルパス</param>
        /// <param name="workProgressDialog">プログレスバー</param>
        public void SaveTLDBData(string saveFilePath, WorkProgressDialog workProgressDialog = null)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "DataBaseMaintenance.SaveTLDbData()");
            if (String.IsNullOrEmpty(saveFilePath))
            {
                throw new ArgumentException("パラメータsaveFilePathに設定された値が無効です。");
            }

            // Only the temporary paths and TlFilePath are set here; DataFilePath keeps whatever
            // value an earlier call left, unlike LoadTLDBData, which sets it.
            _sqlMaintenance.FilePath = this.GetTempDbPath();
            _sqlMaintenance.FilePath2 = this.GetTemp2DbPath();
            _sqlMaintenance.FilePath3 = this.GetTemp3DbPath();
            _sqlMaintenance.FilePath4 = this.GetTemp4DbPath();
            _sqlMaintenance.TlFilePath = this.GetTempTlDbPath();

            // _saveFilePath is the instance field through which the worker learns the destination,
            // so it must be set before the worker is attached or started.
            _saveFilePath = saveFilePath;
            if (workProgressDialog != null)
            {
                // ワーカープロセスの作成
                workProgressDialog.DoWork += new DoWorkEventHandler(this.workProgressDialog_TLSaveDoWork);
                this._workProgressDialog = workProgressDialog;
            }
            else
            {
                // Without a dialog, status is reset through RemoteStatus and the worker runs on a
                // new thread with this as sender and null event args; the method returns before
                // the save finishes.
                RemoteStatus.Instance.NoticeStatusChange(0, 0, null, false);
                Thread thread = new Thread(() => this.workProgressDialog_TLSaveDoWork(this, null));
                thread.Start();
            }

        }

        /// <summary>
        /// TLサーバのDBを復元する
        /// </summary>
        /// <param name="loadFilePath">復元ファイルパス</param>
        /// <param name="workProgressDialog">プログレスバー</param>
        public void LoadTLDBData(string loadFilePath, WorkProgressDialog workProgressDialog = null)
        {
            // Start
            APLog.Print("TRACE", APLog.LogLevel.Debug, "DataBaseMaintenance.LoadTLDbData()");

            if (String.IsNullOrEmpty(loadFilePath))
            {
                throw new ArgumentException("パラメータloadTLFilePathに設定された値が無効です。");
            }

            // DataFilePath is set from GetDataFilePath, while the chosen backup file travels to
            // the worker through _saveFilePath, which holds a source path here despite its name.
            _sqlMaintenance.DataFilePath = this.GetDataFilePath();
            _sqlMaintenance.FilePath = this.GetTempDbPath();
            _sqlMaintenance.FilePath2 = this.GetTemp2DbPath();
            _sqlMaintenance.FilePath3 = this.GetTemp3DbPath();
            _sqlMaintenance.FilePath4 = this.GetTemp4DbPath();
            _sqlMaintenance.TlFilePath = this.GetTempTlDbPath();

            _saveFilePath = loadFilePath;

            if (workProgressDialog != null)
            {
                // ワーカープロセスの作成
                workProgressDialog.DoWork += new DoWorkEventHandler(this.workProgressDialog_TLLoadDoWork);
                this._workProgressDialog = workProgressDialog;
            }
            else
            {
                RemoteStatus.Instance.NoticeStatusChange(0, 0, null, false);
                // The background thread gets null event args, so the load worker is shared between
                // the dialog path and this threadless path.
                Thread thread = new Thread(new ThreadStart(() => this.workProgressDialog_TLLoadDoWork(this, null)));
                thread.Start();
            }

        }

        /// <summary>
        /// HDD情報を格納したDBを保存する
        /// </summary>
        /// <param name="saveFilePath">保存先ファイルパス</param>
        /// <param name="workProgressDialog">プログレスバー</param>
        public void SaveHDDInfoDBData(string saveFilePath, WorkProgressDialog workProgressDialog = null)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "DataBaseMaintenance.SaveHDDInfoDBData()");

            if (String.IsNullOrEmpty(saveFilePath))
            {
                throw new ArgumentException("パラメータsaveFilePathに設定された値が無効です。");
            }

            // Only _saveFilePath is set for the HDD-info save; none of the _sqlMaintenance paths
            // are changed by this method.
            this._saveFilePath = saveFilePath;

            if (workProgressDialog != null)
            {
                // ワーカープロセスの作成
                workProgressDialog.DoWork += new DoWorkEventHandler(this.workProgressDialog_HDDInfoSaveDoWork);
                this._workProgressDialog = workProgressDialog;
            }
            else
            {
                RemoteStatus.Instance.NoticeStatusChange(0, 0, null, false);
                Thread thread = new Thread(new ThreadStart(() => this.workProgressDialog_HDDInfoSaveDoWork(this, null)));
                thread.Start();
            }
        }

        /// <summary>
        /// HDD情報を格納したDBを復元する
        /// </summary>
        /// <param name="loadFilePath">復元ファイルパス</param>
        /// <param name="workProgressDialog">プログレスバー</param>
        public void LoadHDDInfoDBData(string loadFilePath, WorkProgressDialog workProgressDialog = null)
        {
            // Start
            APLog.Print("TRACE", APLog.LogLevel.Debug, "DataBaseMaintenance.LoadHDDInfoDBData()");

            if (String.IsNullOrEmpty(loadFilePath))
            {
                throw new ArgumentException("パラメータloadFilePathに設定された値が無効です。");
            }

            // Unlike the save, the restore also sets HDDInfoFilePath to the temporary HDD-info
            // database path before the worker runs.
            this._sqlMaintenance.HDDInfoFilePath = this.GetTempHDDInfoDbPath();
            this._saveFilePath = loadFilePath;

            if (workProgressDialog != null)
            {
                // ワーカープロセスの作成
                workProgressDialog.DoWork += new DoWorkEventHandler(this.workProgressDialog_HDDInfoLoadDoWork);
                this._workProgressDialog = workProgressDialog;
            }
            else
            {
                RemoteStatus.Instance.NoticeStatusChange(0, 0, null, false);
                Thread thread = new Thread(new ThreadStart(() => this.workProgressDialog_HDDInfoLoadDoWork(this, null)));
                thread.Start();
            }
        }

        /// <summary>
        /// システムを初期化する
        /// </summary>
        /// <param name="workProgressDialog">プログレスバー</param>
        public void InitializeDBData(WorkProgressDialog workProgressDialog = null)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "DataBaseMaintenance.InitializeDbData()");

            // The four paths point at the initialization databases rather than temporary copies;
            // this method does not check that they exist, unlike InitDBDataForLite.
            this._sqlMaintenance.FilePath = this.GetInitializeDbPath();
            this._sqlMaintenance.FilePath2 = this.GetInitializeDb2Path();
            this._sqlMaintenance.FilePath3 = this.GetInitializeDb3Path();
            this._sqlMaintenance.FilePath4 = this.GetInitializeDb4Path();

            if (workProgressDialog != null)
            {
                // ワーカープロセスの作成
                workProgressDialog.DoWork += new DoWorkEventHandler(this.workProgressDialog_InitializeDoWork);
                this._workProgressDialog = workProgressDialog;
            }
            else
            {
                // The same two paths as the other operations: a dialog gets the handler attached,
                // otherwise status is reset and the initialization worker starts on its own thread
                // with null event args.
                RemoteStatus.Instance.NoticeStatusChange(0, 0, null, false);
                Thread thread = new Thread(new ThreadStart(() => this.workProgressDialog_InitializeDoWork(this, null)));
                thread.Start();
            }
        }

        /// <summary>
        /// システムを初期化する(Lite用)
        /// </summary>
        public void InitDBDataForLite()
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "DataBaseMaintenance.InitDbDataForLite()");

            // The same initialization databases as InitializeDBData, but everything below runs on
            // the calling thread and the method returns only after services are restarted.
            this._sqlMaintenance.FilePath = this.GetInitializeDbPath();
            this._sqlMaintenance.FilePath2 = this.GetInitializeDb2Path();
            this._sqlMaintenance.FilePath3 = this.GetInitializeDb3Path();
            this._sqlMaintenance.FilePath4 = this.GetInitializeDb4Path();
            // -9999 is only a starting value; the finally block assigns it from the first
            // StartWindowsService call before reading it.
            int retStartWindowsService = -9999;

            try
            {
                // ファイルの存在チェック
                if (File.Exists(this._sqlMaintenance.FilePath) != true)
                {
                    // A missing initialization file throws before any service is stopped, yet the
                    // finally block still runs its start sequence, which acts only on services
                    // that are already stopped.
                    throw new FileNotFoundException("初期化用バックアップファイルが存在しない");
                }


                // サービスの停止
                Result = this.StopWindowsService(ServiceTypeExtensions.ServiceName(ASMServiceType.ResourceManager));
                // The stop order is ResourceManager, SystemManager, then TimeLineServer and, with
                // that option, MoveObjectAnalysisServer (both only outside the Lite lineup), then
                // SendDataService and ASMProcess. The first failure returns with Result set to
                // ErrorCode.
                if (Result == Constants.NormalCode)
                {
                    Result = this.StopWindowsService(ServiceTypeExtensions.ServiceName(ASMServiceType.SystemManager));
                    if (Result != Constants.NormalCode)
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
                APLog.Print("DataBaseMaintenace", APLog.LogLevel.Debug, "LineupValue:" + ConstantManager.Lineup.ToString());
                if (ConstantManager.Lineup != ConstantManager.LineupValue.Lite)
                { //Proの場合は、TLサーバ,MoveまたはPassサーバ は強制停止
                    // StopWindowsService returns NormalCode for TimeLineServer and
                    // MoveObjectAnalysisServer when they are not registered, so a machine without
                    // them passes these steps.
                    Result = this.StopWindowsService(ServiceTypeExtensions.ServiceName(ASMServiceType.TimeLineServer));
                    if (Result != Constants.NormalCode)
                    {
                        return;
                    }
                    // LineupLite以外の場合、Move または Pass サーバを停止（Lite=0、オプション8未設定を場合のみ比較すればよい）
                    if (ConstantManager.OptionList.Contains((LicenceKeyManage.OptionFunction)MAX_OPE_SCREEN))
                    {
                        Result = this.StopWindowsService(ServiceTypeExtensions.ServiceName(ASMServiceType.MoveObjectAnalysisServer));
                        if (Result != Constants.NormalCode)
                        {
                            return;
                        }
                    }
                }
                Result = this.StopWindowsService(ServiceTypeExtensions.ServiceName(ASMServiceType.SendDataService));
                if (Result != Constants.NormalCode)
                {
                    return;
                }
                Result = this.StopWindowsService(ServiceTypeExtensions.ServiceName(ASMServiceType.ASMProcess));
                if (Result != Constants.NormalCode)
                {
                    return;
                }

                // 全てのSQLiteコネクションを解放する
                SQLiteConnection.ClearAllPools();

                // ImportDBData reads the four initialization paths set at the top of this method
                // and reports through its own Result, which is copied out on failure.
                this._sqlMaintenance.ImportDBData();
                if (this._sqlMaintenance.Result != Constants.NormalCode)
                {
                    Result = this._sqlMaintenance.Result;
                    return;
                }

                // The code from InitializeRegistryValue is kept in Result, but the registry and
                // settings steps below run whatever it is.
                Result = this.InitializeRegistryValue();

                // 設定画面お初期値のデコードモードを通常デコードに変更する：#1051
                RegistryFolder.Instance.GetKey(XML_SYSTEM_KEY_NAME).SetIntValue("DecodeMode",
                    RegistryFolder.Instance.GetKey(XML_SYSTEM_CONST_KEY_NAME).GetIntValue("DecodeModeDefault"));

                // 診断結果を通常設定に変更する：#1051
                RegistryFolder.Instance.GetKey(XML_SYSTEM_KEY_NAME).SetIntValue("DiagnosisResult",
                    RegistryFolder.Instance.GetKey(XML_SYSTEM_CONST_KEY_NAME).GetIntValue("DiagnosisResultDefault"));

                // 設定画面お初期値のデコードモードを通常デコードに変更する：#1051
                RegistryFolder.Instance.GetKey(XML_SYSTEM_KEY_NAME).SetIntValue("H265DecodeMode",
                    RegistryFolder.Instance.GetKey(XML_SYSTEM_CONST_KEY_NAME).GetIntValue("H265DecodeModeDefault"));

                // 診断結果を通常設定に変更する：#1051
                RegistryFolder.Instance.GetKey(XML_SYSTEM_KEY_NAME).SetIntValue("H265DiagnosisResult",
                    RegistryFolder.Instance.GetKey(XML_SYSTEM_CONST_KEY_NAME).GetIntValue("H265DiagnosisResultDefault"));


                // With the ASMD_WATSON option the image-save setting is forced to 1 on top of the
                // defaults just applied.
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.ASMD_WATSON))
                {
                    RegistryFolder.Instance.GetKey(XML_SYSTEM_KEY_NAME).SetIntValue(IMAGE_SAVE_KEY_NAME, 1);
                }

                // The system key is saved once here, after all the values above are set.
                RegistryFolder.Instance.GetKey(XML_SYSTEM_KEY_NAME).Save();


                // The TL data is reinitialized only outside the Lite lineup, the same condition
                // under which TimeLineServer was stopped above.
                if (ConstantManager.Lineup != ConstantManager.LineupValue.Lite)
                {
                    // TLサーバ初期化
                    InitTLData();
                }

                // 自動監視チェック設定をTRUEにする
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.AutomaticMonitoringCheck))
                {
                    using (SettingSystemSetting settingSystemSetting = new SettingSystemSetting())
                    {
                        // #1062 ログオン認証参加♯カウント設定の取得
                        DM.SettingDataModel.BasicSettingModel basicSettingModel = new DM.SettingDataModel.BasicSettingModel();
                        // The current settings are read first and only the two log-on
                        // authentication fields are changed, so the update writes the other fields
                        // back as they were read.
                        settingSystemSetting.GetSystemInfo(out basicSettingModel);
                        basicSettingModel.LogOnAuthenticationFlag = true;
                        basicSettingModel.LogOnAuthenticationCount = 3;

                        // ログオン認証回数有効を更新する
                        settingSystemSetting.UpdateSystemInfo(basicSettingModel);
                    }
                }
            }
            catch
            {
                // The exception is rethrown as is; the finally block still restarts services
                // before it reaches the caller.
                throw;
            }
            finally
            {
                // As in the initialization worker, services are restarted on every exit, so after
                // a failed stop (ErrorCode) the services already stopped start again; a service
                // still running is left as it is. An import failure carries
                // _sqlMaintenance.Result and a failed start carries DbAccessErrorCode. This block
                // also runs when the backup file is missing.
                if (Result != (int)WindowsServiceResult.UserCancel)
                {
                    // SQLServerサービスの開始
                    retStartWindowsService = this.StartWindowsService(ServiceTypeExtensions.ServiceName(ASMServiceType.ASMProcess));
                    // The restart order is ASMProcess, ResourceManager, SystemManager,
                    // SendDataService and stops at the first failure. TimeLineServer and
                    // MoveObjectAnalysisServer are not started here even when they were stopped
                    // above.
                    if (retStartWindowsService == Constants.NormalCode)
                    {
                        retStartWindowsService = this.StartWindowsService(ServiceTypeExtensions.ServiceName(ASMServiceType.ResourceManager));
                        if (retStartWindowsService == Constants.NormalCode)
                        {
                            // サービスの開始
                            retStartWindowsService = this.StartWindowsService(ServiceTypeExtensions.ServiceName(ASMServiceType.SystemManager));
                            if (retStartWindowsService == Constants.NormalCode)
                            {
                                retStartWindowsService = this.StartWindowsService(ServiceTypeExtensions.ServiceName(ASMServiceType.SendDataService));
                            }
                        }
                    }
                    // Only a failed start overwrites Result; when every start succeeds, Result
                    // keeps the code from the main block, including a stop or import failure.
                    if (retStartWindowsService != Constants.NormalCode)
                    {
                        this.Result = retStartWindowsService;
                    }
                }
            }
        }

        /// <summary>
        /// ストア名の登録されているサービスの存在確認を行う
        /// </summary>
        /// <param name="name">サービス名</param>
        /// <returns>true:登録 false;未登録</returns>
        public bool CheckServiceRegistration(string name)
        {
            // Every installed service is listed on each call and names are compared with
            // String.Equals, which is case-sensitive and ordinal, so the name must match the
            // registered service name exactly.
            foreach (ServiceController srv in ServiceController.GetServices())
            {
                // サービス名と一致
                if (srv.ServiceName.Equals(name))
                {
                    return true;
                }
            }

            return false;
        }

        #endregion

        #region "Private"

        /// <summary>
        /// サービスを停止する
        /// </summary>
        /// <param name="serviceName">停止するサービス</param>
        /// <returns>NormalCode 正常・未登録 / ErrorCode サービス停止に失敗</returns>
        private int StopWindowsService(string serviceName)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "DataBaseMaintenance.StopWindowsService() serviceName=" + serviceName);

            int ret = -9999;

            // These two services may be absent from a machine; an unregistered one counts as
            // stopped, so stop sequences do not abort on it.
            if (serviceName == ServiceTypeExtensions.ServiceName(ASMServiceType.MoveObjectAnalysisServer)
                && !CheckServiceRegistration(serviceName))
            {
                APLog.Print("TRACE", APLog.LogLevel.Debug, "DataBaseMaintenance.StopWindowsService() 未登録");
                ret = Constants.NormalCode;
                return ret;
            }

            if (serviceName == ServiceTypeExtensions.ServiceName(ASMServiceType.TimeLineServer)
                && !CheckServiceRegistration(serviceName))
            {
                ret = Constants.NormalCode;
                return ret;
            }

            try
            {
                // One ServiceController is cached on the instance and reused when the name
                // matches; a different name disposes it and opens a new one, so calls for
                // different services replace each other's controller.
                if (this._serviceController != null)
                {
                    if (this._serviceController.ServiceName != serviceName)
                    {
                        this._serviceController.Dispose();
                        this._serviceController = new ServiceController(serviceName);
                    }
                }
                else
                {
                    this._serviceController = new ServiceController(serviceName);
                }

                // A service still starting is first given the configured number of seconds to
                // reach Running, so that the stop request below is not sent mid-start; a timeout
                // here is ignored.
                if (this._serviceController.Status == ServiceControllerStatus.StartPending)
                {
                    try
                    {
                        this._serviceController.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 0, ServiceTypeExtensions.GetStartStopTimeOutValue(serviceName)));
                    }
                    catch (System.ServiceProcess.TimeoutException)
                    {
                        // スルー
                    }
                }

                // Stop is sent only to a service that is neither stopped nor already stopping and
                // that accepts stop requests; a running service with CanStop false skips this and
                // then fails the check below.
                if (this._serviceController.Status != ServiceControllerStatus.Stopped
                    && this._serviceController.Status != ServiceControllerStatus.StopPending
                    && this._serviceController.CanStop)
                {
                    this._serviceController.Stop();

                    try
                    {
                        // The wait uses the per-service timeout in seconds; a timeout is only
                        // logged, and the status check that follows decides the result.
                        this._serviceController.WaitForStatus(ServiceControllerStatus.Stopped, new TimeSpan(0, 0, ServiceTypeExtensions.GetStartStopTimeOutValue(serviceName)));
                    }
                    catch (System.ServiceProcess.TimeoutException ex)
                    {
                        APLog.Print("TRACE", APLog.LogLevel.Debug, ex.ToString());
                    }

                }

                // Stop failures return ErrorCode, while StartWindowsService returns
                // DbAccessErrorCode, so the result shows which step failed.
                if (this._serviceController.Status != ServiceControllerStatus.Stopped)
                {
                    // Any state other than Stopped counts as failure, so a service still in
                    // StopPending when the wait ended returns ErrorCode.
                    ret = Constants.ErrorCode;
                }
                else
                {
                    ret = Constants.NormalCode;
                }

                return ret;
            }
            catch (Exception ex)
            {
                // API操作対象サービス名が取得できませんでした
                APLog.Print("TRACE", APLog.LogLevel.Error, ex.ToString());

                // ErrorCode 返却
                ret = Constants.ErrorCode;
                // Exceptions here, for example from opening or waiting on the controller, become
                // ErrorCode instead of propagating to the caller.
                return ret;
            }
        }

        /// <summary>
        /// サービスを開始する
        /// </summary>
        /// <param name="serviceName">起動するサービス</param>
        /// <returns>NormalCode 正常 Or DbAccessErrorCode 起動に失敗</returns>
        private int StartWindowsService(string serviceName)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "DataBaseMaintenance.StartWindowsService() serviceName=" + serviceName);
            int ret = -9999;

            // As in StopWindowsService, an unregistered MoveObjectAnalysisServer or TimeLineServer
            // returns NormalCode without being touched.
            if (serviceName == ServiceTypeExtensions.ServiceName(ASMServiceType.MoveObjectAnalysisServer)
                && !CheckServiceRegistration(serviceName))
            {
                APLog.Print("TRACE", APLog.LogLevel.Debug, "DataBaseMaintenance.StartWindowsService() 未登録");
                ret = Constants.NormalCode;
                return ret;
            }

            if (serviceName == ServiceTypeExtensions.ServiceName(ASMServiceType.TimeLineServer)
                && !CheckServiceRegistration(serviceName))
            {
                ret = Constants.NormalCode;
                return ret;
            }

            try
            {
                if (this._serviceController != null)
                {
                    if (this._serviceController.ServiceName != serviceName)
                    {
                        this._serviceController.Dispose();
                        this._serviceController = new ServiceController(serviceName);
                    }
                }
                else
                {
                    this._serviceController = new ServiceController(serviceName);
                }

                // Start is sent only to a Stopped service; a service in StartPending is not
                // started or waited on and is judged by the status check below.
                if (this._serviceController.Status == ServiceControllerStatus.Stopped)
                {
                    this._serviceController.Start();
                    // MoveObjectAnalysisServer is started without waiting, so its start request
                    // returns at once.
                    if (serviceName != ServiceTypeExtensions.ServiceName(ASMServiceType.MoveObjectAnalysisServer))
                    {
                        try
                        {
                            this._serviceController.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 0, ServiceTypeExtensions.GetStartStopTimeOutValue(serviceName)));
                        }
                        catch (System.ServiceProcess.TimeoutException ex)
                        {
                            APLog.Print("TRACE", APLog.LogLevel.Debug, ex.ToString());
                        }
                    }
                }

                // For every other service, any state but Running after the wait, such as
                // StartPending after a timeout, gives DbAccessErrorCode.
                if (serviceName != ServiceTypeExtensions.ServiceName(ASMServiceType.MoveObjectAnalysisServer))
                {
                    if (this._serviceController.Status != ServiceControllerStatus.Running)
                    {
                        ret = Constants.DbAccessErrorCode;
                    }
                    else
                    {
                        ret = Constants.NormalCode;
                    }
                }
                else
                {
                    // Movingサーバは正常以外のチェックをしない
                    ret = Constants.NormalCode;
                }

                return ret;
            }
            catch (Exception ex)
            {
                // API操作対象サービス名が取得できませんでした
                APLog.Print("TRACE", APLog.LogLevel.Error, ex.ToString());

                // DbAccessErrorCode 返却
                ret = Constants.DbAccessErrorCode;
                // Start failures and exceptions both return DbAccessErrorCode, which lets the
                // caller tell a failed start apart from the ErrorCode of a failed stop.
                return ret;
            }
        }

        /// <summary>
        /// サービスを再起動する
        /// </summary>
        /// <returns>NormalCode 正常 Or DbAccessErrorCode 停止に失敗</returns>
        private int RestartSqlServerService()
        {
            int ret = -9999;

            // SQL Serverサービスの停止
            ret = this.StopWindowsService(SQL_SERVICE_NAME);
            // The service is started only after a successful stop, so a stop failure returns
            // ErrorCode from StopWindowsService rather than DbAccessErrorCode.
            if (ret == Constants.NormalCode)
            {
                // SQL Serverサービスの開始
                ret = this.StartWindowsService(SQL_SERVICE_NAME);
            }

            return ret;
        }

        /// <summary>
        /// サービスを再起動する
        /// </summary>
        /// <returns>NormalCode 正常 Or DbAccessErrorCode 停止に失敗</returns>
        public int RestartTimeLineServerService()
        {
            int ret = -9999;

            // TRServerサービスの停止
            ret = this.StopWindowsService(ServiceTypeExtensions.ServiceName(ASMServiceType.TimeLineServer));
            if (ret == Constants.NormalCode)
            {
                // TRServerサービスの開始
                ret = this.StartWindowsService(ServiceTypeExtensions.ServiceName(ASMServiceType.TimeLineServer));
                // A failed start gets up to two retries, after pauses of 3 and then 5 seconds,
                // giving three attempts and 8 seconds of added delay on top of each attempt's own
                // wait.
                if (ret != Constants.NormalCode)
                {
                    Thread.Sleep(3000);
                    // リトライ1回目
                    ret = this.StartWindowsService(ServiceTypeExtensions.ServiceName(ASMServiceType.TimeLineServer));
                    if (ret != Constants.NormalCode)
                    {
                        Thread.Sleep(5000);
                        // リトライ2回目
                        ret = this.StartWindowsService(ServiceTypeExtensions.ServiceName(ASMServiceType.TimeLineServer));
                    }

                }
            }

            return ret;
        }

        /// <summary>
        /// サービスを停止する
        /// </summary>
        /// <returns>NormalCode 正常 Or ErrorCode 停止に失敗</returns>
        public int StopTimeLineServerService()
        {
            // Returns StopWindowsService's code directly, so an unregistered TimeLineServer counts
            // as stopped.
            return this.StopWindowsService(ServiceTypeExtensions.ServiceName(ASMServiceType.TimeLineServer));
        }

        /// <summary>
        /// サービスを開始する
        /// </summary>
        /// <returns>NormalCode 正常 Or DbAccessErrorCode 開始に失敗</returns>
        public int StartTimeLineServerService()
        {
            int ret = -9999;

            // Same retry sequence as in RestartTimeLineServerService, without a stop first; the
            // code from the last attempt is returned.
            ret = this.StartWindowsService(ServiceTypeExtensions.ServiceName(ASMServiceType.TimeLineServer));

            if (ret != Constants.NormalCode)
            {
                Thread.Sleep(3000);
                // リトライ1回目
                ret = this.StartWindowsService(ServiceTypeExtensions.ServiceName(ASMServiceType.TimeLineServer));
                if (ret != Constants.NormalCode)
                {
                    Thread.Sleep(5000);
                    // リトライ2回目
                    ret = this.StartWindowsService(ServiceTypeExtensions.ServiceName(ASMServiceType.TimeLineServer));
                }

            }

            return ret;
        }

        #endregion
    }
}
