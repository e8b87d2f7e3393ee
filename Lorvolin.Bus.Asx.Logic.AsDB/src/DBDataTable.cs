/*
 * Keeps process-wide, in-memory copies of several SQLite tables as static DataTables and answers
 * lookups from those copies without querying the database again. Each load method builds the
 * database path under the common application-data folder, opens a connection, clears or creates
 * its target table, and fills it with SQLiteDataAdapter; initialize reloads nine of the tables
 * over one connection and sets the Initialized flag. The getters filter the cached rows with
 * DataTable.Select, copy them into model objects and return 0, 1 or -9999 as a status code. A
 * getter must run after its table's load method has created the table at least once. The system
 * setting table is the only one guarded by a lock, so that a reload and a read of it do not
 * interleave, and load failures are logged rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Collections.ObjectModel;
using System.Data.SQLite;
using Lorvolin.Bus.Asx.FW.APLogLib;
//USER_DEFINED_FILTER_ADD
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.FW.AsEK;
using Lorvolin.Bus.Asx.FW.Common;
using System.Collections.Generic;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.FW.RegistryLib;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// Static class, so every table and flag here is shared by all callers in the process; each
    /// table field stays null until its own load method, or initialize, first creates it.
    /// </summary>
    public static class DBDataTable
    {
        /// <summary>
        /// 初期化フラグ。
        /// </summary>
        private static bool _initialized = false;

        /// <summary>
        /// T_MCamera
        /// </summary>
        static DataTable _t_mCamera = null;
        /// <summary>
        /// T_MOffLineCamera
        /// </summary>
        static DataTable _t_mOffLineCamera = null;
        /// <summary>
        /// T_MEquipment
        /// </summary>
        static DataTable _t_mEquipment = null;
        /// <summary>
        /// T_MOffLineEquipment
        /// </summary>
        static DataTable _t_mOffLineEquipment = null;
        /// <summary>
        /// T_MSystemSetting
        /// </summary>
        static DataTable _t_mSystemSetting = null;
        /// <summary>
        /// T_MHierarchySetting
        /// </summary>
        static DataTable _t_mHierarchySetting = null;
        /// <summary>
        /// T_MHierarchyCamera
        /// </summary>
        static DataTable _t_mHierarchyCamera = null;
        /// <summary>
        /// T_MMic_LINKAGE
        /// </summary>
        static DataTable _t_mMicLinkage = null;
        /// <summary>
        /// T_LAYOUT_SETTING
        /// </summary>
        static DataTable _t_mLayoutSetting = null;
        /// <summary>
        /// T_MUSER
        /// </summary>
        static DataTable _t_mUser = null;
        /// <summary>
        /// T_MIVMD_USER_DEFINED
        /// </summary>
        static DataTable _t_mIvmdUserDefined = null;

        /// <summary>
        /// Lock object for _t_mSystemSetting only. initialize, initialize_T_MSystemSetting and
        /// GetSystemSetting take it while clearing, filling or reading that table, so a reader
        /// never walks rows that are being cleared at the same time. None of the other tables has a
        /// lock.
        /// </summary>
        static object lockSystemSetting = new object();

        /// <summary>
        /// Relative path of the main database, taken once from RegistryMove.FileMoveInstallPass
        /// when the type is initialized. Every load method prefixes it with the
        /// CommonApplicationData folder, so the location is fixed for the life of the process.
        /// </summary>
        static string ASDBPATH = RegistryMove.FileMoveInstallPass(@"\Lorvolin\ASM300\db\asdb.db", @"\i-PRO\ASM300\db\asdb.db");

        /// <summary>
        /// Shared by initialize and initialize_t_mLayoutSetting. It has no ORDER BY, so
        /// GetLayoutSetting returns rows in whatever order SQLite yields them.
        /// </summary>
        static string _query_t_mLayoutSetting = "SELECT * FROM T_MLAYOUT_SETTING";

        /// <summary>
        /// Inner join of T_MUSER with T_MUSER2 on USER_SEQ, so a user with no matching row on
        /// either side is left out of the cache. USER_SEQ is qualified because both tables appear
        /// in the join condition. The query runs only after the user database has been attached as
        /// db2 on the same connection, and SQLite then resolves unqualified table names across the
        /// main and attached databases.
        /// </summary>
        static string _query_t_mUser =
        "SELECT T_MUSER.USER_SEQ, ACCESS_LEVEL, T_MUSER.OPERATE_LEVEL, CAMERA_PART_SEQ, UPD_PASS_DATETIME, DELETE_ENABLE_FLG, START_MONITOR_STATUS, START_GROUP_SEQ, START_SEQUENCE_SEQ, USER_CLASSIFICATION, OPE_MONITOR_MAX, LIVE_MONITOR_MAX, LIVE_MONITOR1_MAX, LIVE_MONITOR2_MAX, LIVE_MONITOR3_MAX, GROUP_PART_SEQ, SEQUENCE_PART_SEQ, MAP_PART_SEQ, T_MUSER.PC_INFO, INDIVIDUAL_GROUP_SETTING, USER_ID, PASSWORD, ADMIN_FLG FROM T_MUSER INNER JOIN T_MUSER2 ON T_MUSER.USER_SEQ = T_MUSER2.USER_SEQ";


        /// <summary>
        /// Shared by initialize and initialize_t_mIvmdUserDefined. Without an ORDER BY, the count
        /// limit in SelectIvmdUserDefinedSetting keeps the first rows in SQLite's returned order.
        /// </summary>
        static string _query_t_mIvmdUserDefined = "SELECT * FROM T_MIVMD_USER_DEFINED";
        /// <summary>
        /// 初期化フラグ取得処理
        /// </summary>
        public static bool Initialized { get { return _initialized; } }

        /// <summary>
        /// Reloads the camera, equipment, system setting, both hierarchy, mic linkage, layout, user
        /// and user-defined tables over a single connection; the two offline tables are not
        /// touched. _initialized becomes true only when every fill succeeds. If a step throws, the
        /// tables filled before it keep their new rows, the later ones stay cleared, and
        /// _initialized keeps whatever value it had from an earlier run.
        /// </summary>
        public static void initialize()
        {
            SQLiteConnection cnn = new SQLiteConnection();

            //DataTableの破棄
            if (_t_mCamera == null)
            {
                // First call creates the table; on later calls the same instance is cleared and
                // refilled instead.
                _t_mCamera = new DataTable();
            }
            else
            {
                // Clear removes rows but keeps the columns, so the next Fill adds rows to the
                // existing schema.
                _t_mCamera.Clear();
            }
            if (_t_mEquipment == null)
            {
                _t_mEquipment = new DataTable();
            }
            else
            {
                _t_mEquipment.Clear();
            }
            // Only the clear is locked here. The fill below takes the lock again separately, so
            // between the two a GetSystemSetting call can find the table empty and return -9999.
            lock (lockSystemSetting)
            {
                if (_t_mSystemSetting == null)
                {
                    _t_mSystemSetting = new DataTable();
                }
                else
                {
                    _t_mSystemSetting.Clear();
                }
            }
            if (_t_mHierarchySetting == null)
            {
                _t_mHierarchySetting = new DataTable();
            }
            else
            {
                _t_mHierarchySetting.Clear();
            }
            if (_t_mHierarchyCamera == null)
            {
                _t_mHierarchyCamera = new DataTable();
            }
            else
            {
                _t_mHierarchyCamera.Clear();
            }
            if (_t_mMicLinkage == null)
            {
                _t_mMicLinkage = new DataTable();
            }
            else
            {
                _t_mMicLinkage.Clear();
            }

            if (_t_mLayoutSetting == null)
            {
                _t_mLayoutSetting = new DataTable();
            }
            else
            {
                _t_mLayoutSetting.Clear();
            }
            if (_t_mUser == null)
            {
                _t_mUser = new DataTable();
            }
            else
            {
                _t_mUser.Clear();
            }
            //USER_DEFINED_FILTER_ADD_START
            if (_t_mIvmdUserDefined == null)
            {
                _t_mIvmdUserDefined = new DataTable();
            }
            else
            {
                _t_mIvmdUserDefined.Clear();
            }
            //USER_DEFINED_FILTER_ADD_END
            try
            {
                // The full path is rebuilt on every load from the machine-wide application-data
                // folder plus the relative path held in ASDBPATH.
                string ASDBPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + ASDBPATH;

                // Same connection settings in every load method: SQLite version 3 with foreign key
                // enforcement on, and DateTime values read back with Kind set to UTC. This affects
                // UPD_PASS_DATETIME, which GetUserInfo converts later.
                SQLiteConnectionStringBuilder sb = new SQLiteConnectionStringBuilder
                {
                    DataSource = ASDBPath,
                    Version = 3,
                    ForeignKeys = true,
                    DateTimeKind = DateTimeKind.Utc
                };
                cnn = new SQLiteConnection(sb.ToString());
                cnn.Open();
                // Rows are ordered by equipment, then camera, then channel. GetCameraList(out)
                // walks the cached table by position, so callers receive cameras in this order.
                SQLiteDataAdapter adpt = new SQLiteDataAdapter("SELECT * FROM T_MCAMERA ORDER BY EQUIPMENT_ID ASC, CAMERA_ID ASC, CHANNEL_ID ASC", cnn);
                adpt.Fill(_t_mCamera);                
                SQLiteDataAdapter adpt2 = new SQLiteDataAdapter("SELECT * FROM T_MEQUIPMENT  ORDER BY EQUIPMENT_ID ASC", cnn);
                adpt2.Fill(_t_mEquipment);               
                // Second lock for the fill, matching the one around the clear above; the adapter
                // writes into the shared table only while the lock is held.
                lock (lockSystemSetting)
                {
                    SQLiteDataAdapter adpt3 = new SQLiteDataAdapter("SELECT * FROM T_MSYSTEM_SETTING", cnn);
                    adpt3.Fill(_t_mSystemSetting);                    
                }
                // Both hierarchy tables are sorted by LIST_OF_ORDER, so the rows copied by
                // GetHierarchySetting and GetHierarchyCamera come out in ascending LIST_OF_ORDER.
                SQLiteDataAdapter adpt4 = new SQLiteDataAdapter("SELECT * FROM T_MHIERARCHY_SETTING ORDER BY LIST_OF_ORDER", cnn);
                adpt4.Fill(_t_mHierarchySetting);               
                SQLiteDataAdapter adpt5 = new SQLiteDataAdapter("SELECT * FROM T_MHIERARCHY_CAMERA ORDER BY LIST_OF_ORDER", cnn);
                adpt5.Fill(_t_mHierarchyCamera);               
                // Ordered by NETWORK_MIC_ID. GetMicLinkageInfo keeps only the first match, so for
                // a camera linked to several mics the lowest NETWORK_MIC_ID is the one returned.
                SQLiteDataAdapter adpt6 = new SQLiteDataAdapter("SELECT * FROM T_MMIC_LINKAGE ORDER BY NETWORK_MIC_ID", cnn);
                adpt6.Fill(_t_mMicLinkage);
               
                SQLiteDataAdapter adpt7 = new SQLiteDataAdapter(_query_t_mLayoutSetting, cnn);
                adpt7.Fill(_t_mLayoutSetting);               
                // The ATTACH must run on this same connection before the user query, because an
                // attachment belongs to one connection and ends when that connection is closed.
                using (var cmd = cnn.CreateCommand())
                {
                    AsEKManager asek = new AsEKManager();                    
                    // Builds the ATTACH statement for the user database. It is located under the
                    // application-data folder like the main file, with backslashes turned into the
                    // platform separator and the path wrapped in square brackets. The file is
                    // attached under the schema name db2, and the value from AsEKManager.getAsEK()
                    // is passed as the KEY clause.
                    cmd.CommandText = "ATTACH [" + (Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + RegistryMove.FileMoveInstallPass(@"\Lorvolin\ASM300\db\asuserdb.db", @"\i-PRO\ASM300\db\asuserdb.db")).Replace('\\', System.IO.Path.DirectorySeparatorChar) + "] AS db2 KEY '" + asek.getAsEK() + "';";
                    cmd.ExecuteNonQuery();                    
                    SQLiteDataAdapter adpt8 = new SQLiteDataAdapter(_query_t_mUser, cnn);
                    adpt8.Fill(_t_mUser);                    
                }
                //USER_DEFINED_FILTER_ADD_START
                SQLiteDataAdapter adpt9 = new SQLiteDataAdapter(_query_t_mIvmdUserDefined, cnn);
                adpt9.Fill(_t_mIvmdUserDefined);                
                //USER_DEFINED_FILTER_ADD_END
                cnn.Close();
                // Reached only after every fill has succeeded, so Initialized tells callers
                // whether a full reload has completed at least once.
                _initialized = true;
            }
            catch (Exception ex)
            {
                

                // Logs the message, stack trace and source, then swallows the exception. Callers
                // learn of a failure only through Initialized or through the empty tables, for
                // which the getters return 1.
                APLog.Print("DBDataTable", APLog.LogLevel.Error, "initialize() ex.Message=" + ex.Message.ToString() + " ex.StackTrace=" + ex.StackTrace.ToString() + " ex.Source=" + ex.Source.ToString());
            }
        }

        /// <summary>
        /// 初期化(T_MCamera)
        /// </summary>
        public static void initialize_T_MCamera()
        {
            SQLiteConnection cnn = new SQLiteConnection();

            // Reloads only the camera cache. Unlike initialize, it never changes _initialized.
            if (_t_mCamera == null)
            {
                _t_mCamera = new DataTable();
            }
            else
            {
                _t_mCamera.Clear();
            }
            try
            {
                string ASDBPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + ASDBPATH;


                SQLiteConnectionStringBuilder sb = new SQLiteConnectionStringBuilder
                {
                    DataSource = ASDBPath,
                    Version = 3,
                    ForeignKeys = true,
                    DateTimeKind = DateTimeKind.Utc
                };
                    cnn = new SQLiteConnection(sb.ToString());
                    cnn.Open();
                    // Same query and ordering as in initialize, so GetCameraList sees identical
                    // row positions whichever method did the last reload.
                    SQLiteDataAdapter adpt = new SQLiteDataAdapter("SELECT * FROM T_MCAMERA ORDER BY EQUIPMENT_ID ASC, CAMERA_ID ASC, CHANNEL_ID ASC", cnn);
                    adpt.Fill(_t_mCamera);                
                cnn.Close();
            }
            catch (Exception ex)
            {
             

                // After a failure the table stays cleared, so camera getters return 1 until a
                // later reload succeeds.
                APLog.Print("DBDataTable", APLog.LogLevel.Error, "initialize_T_MCamera() ex.Message=" + ex.Message.ToString() + " ex.StackTrace=" + ex.StackTrace.ToString() + " ex.Source=" + ex.Source.ToString());
            }
        }

        /// <summary>
        /// 初期化(T_MOffLineCamera)
        /// </summary>
        public static void initialize_T_MOffLineCamera()
        {
            SQLiteConnection cnn = new SQLiteConnection();

            // The offline camera table is loaded only here; initialize does not refresh it.
            if (_t_mOffLineCamera == null)
            {
                _t_mOffLineCamera = new DataTable();
            }
            else
            {
                _t_mOffLineCamera.Clear();
            }
            try
            {
                string ASDBPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + ASDBPATH;              

                SQLiteConnectionStringBuilder sb = new SQLiteConnectionStringBuilder
                {
                    DataSource = ASDBPath,
                    Version = 3,
                    ForeignKeys = true,
                    DateTimeKind = DateTimeKind.Utc
                };
               
                cnn = new SQLiteConnection(sb.ToString());
                cnn.Open();
                // Same column ordering as the online camera query, reading T_MOFFLINE_CAMERA
                // instead.
                SQLiteDataAdapter adpt = new SQLiteDataAdapter("SELECT * FROM T_MOFFLINE_CAMERA ORDER BY EQUIPMENT_ID ASC, CAMERA_ID ASC, CHANNEL_ID ASC", cnn);
                adpt.Fill(_t_mOffLineCamera);
              
                cnn.Close();
            }
            catch (Exception ex)
            {
               
                APLog.Print("DBDataTable", APLog.LogLevel.Error, "initialize_T_MOffLineCamera() ex.Message=" + ex.Message.ToString() + " ex.StackTrace=" + ex.StackTrace.ToString() + " ex.Source=" + ex.Source.ToString());
            }
        }

        /// <summary>
        /// 初期化(T_MEquipment)
        /// </summary>
        public static void initialize_T_MEquipment()
        {
            SQLiteConnection cnn = new SQLiteConnection();

            // Reloads only the equipment cache, which both GetEquipmentList overloads read.
            if (_t_mEquipment == null)
            {
                _t_mEquipment = new DataTable();
            }
            else
            {
                _t_mEquipment.Clear();
            }
            try
            {
                string ASDBPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + ASDBPATH;
              

                SQLiteConnectionStringBuilder sb = new SQLiteConnectionStringBuilder
                {
                    DataSource = ASDBPath,
                    Version = 3,
                    ForeignKeys = true,
                    DateTimeKind = DateTimeKind.Utc
                };
                    cnn = new SQLiteConnection(sb.ToString());
                    cnn.Open();
                // Same query and ordering as in initialize, so positions used by
                // GetEquipmentList(out) stay consistent across reload paths.
                SQLiteDataAdapter adpt = new SQLiteDataAdapter("SELECT * FROM T_MEQUIPMENT  ORDER BY EQUIPMENT_ID ASC", cnn);
                adpt.Fill(_t_mEquipment);
                cnn.Close();
            }
            catch (Exception ex)
            {

                APLog.Print("DBDataTable", APLog.LogLevel.Error, "initialize_T_MEquipment() ex.Message=" + ex.Message.ToString() + " ex.StackTrace=" + ex.StackTrace.ToString() + " ex.Source=" + ex.Source.ToString());
            }
        }

        /// <summary>
        /// 初期化(T_MOffLineEquipment)
        /// </summary>
        public static void initialize_T_MOffLineEquipment()
        {
            SQLiteConnection cnn = new SQLiteConnection();

            // The offline equipment table is loaded only here, like the offline camera table.
            if (_t_mOffLineEquipment == null)
            {
                _t_mOffLineEquipment = new DataTable();
            }
            else
            {
                _t_mOffLineEquipment.Clear();
            }
            try
            {
                string ASDBPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + ASDBPATH;
            
                SQLiteConnectionStringBuilder sb = new SQLiteConnectionStringBuilder
                {
                    DataSource = ASDBPath,
                    Version = 3,
                    ForeignKeys = true,
                    DateTimeKind = DateTimeKind.Utc
                };
                
                cnn = new SQLiteConnection(sb.ToString());
                cnn.Open();
                // Ordered by EQUIPMENT_ID, as the online equipment query is.
                SQLiteDataAdapter adpt = new SQLiteDataAdapter("SELECT * FROM T_MOFFLINE_EQUIPMENT  ORDER BY EQUIPMENT_ID ASC", cnn);
                adpt.Fill(_t_mOffLineEquipment);
                
                cnn.Close();
            }
            catch (Exception ex)
            {
              

                APLog.Print("DBDataTable", APLog.LogLevel.Error, "initialize_T_MOffLineEquipment() ex.Message=" + ex.Message.ToString() + " ex.StackTrace=" + ex.StackTrace.ToString() + " ex.Source=" + ex.Source.ToString());
            }
        }

        /// <summary>
        /// 初期化(T_MSystemSetting)
        /// </summary>
        public static void initialize_T_MSystemSetting()
        {
            SQLiteConnection cnn = new SQLiteConnection();

            // Unlike initialize, the whole clear, connect and fill runs under one hold of the
            // lock, so GetSystemSetting waits for the complete reload and never sees the table
            // empty in between.
            lock (lockSystemSetting)
            {
                if (_t_mSystemSetting == null)
                {
                    _t_mSystemSetting = new DataTable();
                }
                else
                {
                    _t_mSystemSetting.Clear();
                }
                // The try sits inside the lock. A failure is logged in the catch, and the lock is
                // released on leaving the lock block either way.
                try
                {
                    string ASDBPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + ASDBPATH;
                    
                    SQLiteConnectionStringBuilder sb = new SQLiteConnectionStringBuilder
                    {
                        DataSource = ASDBPath,
                        Version = 3,
                        ForeignKeys = true,
                        DateTimeKind = DateTimeKind.Utc
                    };

                    cnn = new SQLiteConnection(sb.ToString());
                    cnn.Open();
                    SQLiteDataAdapter adpt = new SQLiteDataAdapter("SELECT * FROM T_MSYSTEM_SETTING", cnn);
                    adpt.Fill(_t_mSystemSetting);                  
                    cnn.Close();
                }
                catch (Exception ex)
                {
                
                  
                    // A failed reload leaves the table cleared, so GetSystemSetting returns -9999
                    // until a later load succeeds.
                    APLog.Print("DBDataTable", APLog.LogLevel.Error, "initialize_T_MSystemSetting() ex.Message=" + ex.Message.ToString() + " ex.StackTrace=" + ex.StackTrace.ToString() + " ex.Source=" + ex.Source.ToString());
                }
            }
        }

        /// <summary>
        /// 初期化(T_MHIERARCHY)
        /// </summary>
        public static void initialize_T_MHIERARCHY()
        {
            SQLiteConnection cnn = new SQLiteConnection();

            // Both hierarchy tables are reset together and refilled over one connection, because
            // GetHierarchySetting and GetHierarchyCamera are used on the same hierarchy IDs.
            if (_t_mHierarchySetting == null)
            {
                _t_mHierarchySetting = new DataTable();
            }
            else
            {
                _t_mHierarchySetting.Clear();
            }
            if (_t_mHierarchyCamera == null)
            {
                _t_mHierarchyCamera = new DataTable();
            }
            else
            {
                _t_mHierarchyCamera.Clear();
            }
            try
            {
                string ASDBPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + ASDBPATH;
             

                SQLiteConnectionStringBuilder sb = new SQLiteConnectionStringBuilder
                {
                    DataSource = ASDBPath,
                    Version = 3,
                    ForeignKeys = true,
                    DateTimeKind = DateTimeKind.Utc
                };
                
                cnn = new SQLiteConnection(sb.ToString());
                cnn.Open();
                // The settings fill runs first. If it throws, the camera table remains cleared as
                // well.
                SQLiteDataAdapter adpt1 = new SQLiteDataAdapter("SELECT * FROM T_MHIERARCHY_SETTING ORDER BY LIST_OF_ORDER", cnn);
                adpt1.Fill(_t_mHierarchySetting);

                SQLiteDataAdapter adpt2 = new SQLiteDataAdapter("SELECT * FROM T_MHIERARCHY_CAMERA ORDER BY LIST_OF_ORDER", cnn);
                adpt2.Fill(_t_mHierarchyCamera);
                
                cnn.Close();
            }
            catch (Exception ex)
            {
               

                APLog.Print("DBDataTable", APLog.LogLevel.Error, "initialize_T_MHIERARCHY() ex.Message=" + ex.Message.ToString() + " ex.StackTrace=" + ex.StackTrace.ToString() + " ex.Source=" + ex.Source.ToString());
            }
        }

        /// <summary>
        /// 初期化(T_MMIC_LINKAGE)
        /// </summary>
        public static void initialize_T_MMIC_LINKAGE()
        {
            SQLiteConnection cnn = new SQLiteConnection();

            // Reloads only the mic linkage cache read by GetMicLinkageInfo.
            if (_t_mMicLinkage == null)
            {
                _t_mMicLinkage = new DataTable();
            }
            else
            {
                _t_mMicLinkage.Clear();
            }
            try
            {
                string ASDBPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + ASDBPATH;
                

                SQLiteConnectionStringBuilder sb = new SQLiteConnectionStringBuilder
                {
                    DataSource = ASDBPath,
                    Version = 3,
                    ForeignKeys = true,
                    DateTimeKind = DateTimeKind.Utc
                };
               

                cnn = new SQLiteConnection(sb.ToString());
                cnn.Open();
                SQLiteDataAdapter adpt = new SQLiteDataAdapter("SELECT * FROM T_MMIC_LINKAGE ORDER BY NETWORK_MIC_ID", cnn);
                adpt.Fill(_t_mMicLinkage);
                
                cnn.Close();
            }
            catch (Exception ex)
            {
                

                APLog.Print("DBDataTable", APLog.LogLevel.Error, "initialize_T_MMIC_LINKAGE() ex.Message=" + ex.Message.ToString() + " ex.StackTrace=" + ex.StackTrace.ToString() + " ex.Source=" + ex.Source.ToString());
            }
        }

        /// <summary>
        /// T_MLAYOUT_SETTING 読み込み
        /// </summary>
        public static void initialize_t_mLayoutSetting()
        {
            // Here the table is prepared before the connection object is created; the order makes
            // no difference, because nothing touches the database until Open.
            if (_t_mLayoutSetting == null)
            {
                _t_mLayoutSetting = new DataTable();
            }
            else
            {
                _t_mLayoutSetting.Clear();
            }
            // Replaced by the configured connection below before it is ever opened.
            SQLiteConnection cnn = new SQLiteConnection();
            try
            {
                string ASDBPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + ASDBPATH;
                

                SQLiteConnectionStringBuilder sb = new SQLiteConnectionStringBuilder
                {
                    DataSource = ASDBPath,
                    Version = 3,
                    ForeignKeys = true,
                    DateTimeKind = DateTimeKind.Utc
                };
                
                cnn = new SQLiteConnection(sb.ToString());
                cnn.Open();
                SQLiteDataAdapter adpt = new SQLiteDataAdapter(_query_t_mLayoutSetting, cnn);
                adpt.Fill(_t_mLayoutSetting);
                
                cnn.Close();
            }
            catch (Exception ex)
            {
               
                APLog.Print("DBDataTable", APLog.LogLevel.Error, "initialize_t_mLayoutSetting() ex.Message=" + ex.Message.ToString() + " ex.StackTrace=" + ex.StackTrace.ToString() + " ex.Source=" + ex.Source.ToString());
            }
        }

        /// <summary>
        /// T_MUSER 読み込み
        /// </summary>
        public static void initialize_t_mUser()
        {
            // Reloads the user cache on its own, using the same attach sequence as initialize.
            SQLiteConnection cnn = new SQLiteConnection();

            if (_t_mUser == null)
            {
                _t_mUser = new DataTable();
            }
            else
            {
                _t_mUser.Clear();
            }
            try
            {
                string ASDBPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + ASDBPATH;
               

                SQLiteConnectionStringBuilder sb = new SQLiteConnectionStringBuilder
                {
                    DataSource = ASDBPath,
                    Version = 3,
                    ForeignKeys = true,
                    DateTimeKind = DateTimeKind.Utc
                };
               

                cnn = new SQLiteConnection(sb.ToString());
                cnn.Open();
                // Each reload opens a fresh connection, so the user database has to be attached
                // again every time; the attachment from an earlier call ended when its connection
                // was closed.
                using (var cmd = cnn.CreateCommand())
                {
                    AsEKManager asek = new AsEKManager();
                   
                    cmd.CommandText = "ATTACH [" + (Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + RegistryMove.FileMoveInstallPass(@"\Lorvolin\ASM300\db\asuserdb.db", @"\i-PRO\ASM300\db\asuserdb.db")).Replace('\\', System.IO.Path.DirectorySeparatorChar) + "] AS db2 KEY '" + asek.getAsEK() + "';";
                    cmd.ExecuteNonQuery();

                    // Runs the join only after ExecuteNonQuery has finished the ATTACH. Any
                    // failure in the attach skips the fill and leaves the user table empty.
                    SQLiteDataAdapter adpt = new SQLiteDataAdapter(_query_t_mUser, cnn);
                    adpt.Fill(_t_mUser);
                }
                cnn.Close();
            }
            catch (Exception ex)
            {
               
                APLog.Print("DBDataTable", APLog.LogLevel.Error, "initialize_t_mUser() ex.Message=" + ex.Message.ToString() + " ex.StackTrace=" + ex.StackTrace.ToString() + " ex.Source=" + ex.Source.ToString());
            }
        }

        //USER_DEFINED_FILTER_ADD_START
        /// <summary>
        /// MIVMD　ユーザー定義テーブル読み込み
        /// </summary>
        public static void initialize_t_mIvmdUserDefined()
        {
            SQLiteConnection cnn = new SQLiteConnection();
            // Reloads only the user-defined table read by SelectIvmdUserDefinedSetting.
            if (_t_mIvmdUserDefined == null)
            {
                _t_mIvmdUserDefined = new DataTable();
            }
            else
            {
                _t_mIvmdUserDefined.Clear();
            }
            try
            {
                string ASDBPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + ASDBPATH;
               

                SQLiteConnectionStringBuilder sb = new SQLiteConnectionStringBuilder
                {
                    DataSource = ASDBPath,
                    Version = 3,
                    ForeignKeys = true,
                    DateTimeKind = DateTimeKind.Utc
                };
                cnn = new SQLiteConnection(sb.ToString());
                cnn.Open();
                // Uses the shared query, so the rows and their order match those loaded by
                // initialize.
                SQLiteDataAdapter adpt = new SQLiteDataAdapter(_query_t_mIvmdUserDefined, cnn);
                adpt.Fill(_t_mIvmdUserDefined);
              
                cnn.Close();
            }
            catch (Exception ex)
            {
              
                APLog.Print("DBDataTable", APLog.LogLevel.Error, "initialize_t_mIvmdUserDefined() ex.Message=" + ex.Message.ToString() + " ex.StackTrace=" + ex.StackTrace.ToString() + " ex.Source=" + ex.Source.ToString());
            }
        }
        //USER_DEFINED_FILTER_ADD_END

        /// <summary>
        /// 対象機器情報一覧を取得します
        /// </summary>
        /// <param name="equipmentId"></param>
        /// <param name="cameraData"></param>
        /// <returns></returns>
        public static int GetCameraList(int equipmentId, out Collection<CameraModel> cameraData)
        {
            APLog.Print("ASDBService", APLog.LogLevel.Error, "GetCameraList(CameraModel)");

            // The out collection is always assigned, even when the method returns 1.
            cameraData = new Collection<CameraModel>();

            // An empty cache and a missing equipment ID both return 1, so callers cannot tell the
            // two apart. The table must already exist, because a null table throws here.
            if (_t_mCamera.Rows.Count == 0) 
            { return 1; }
          
            // The filter is built from an int, so it is a plain numeric equality. For example,
            // equipmentId 3 gives "EQUIPMENT_ID = 3".
            DataRow[] drs =  _t_mCamera.Select("EQUIPMENT_ID = " + equipmentId );
          
            if (drs.Length > 0)
            {
              
                // Copies the matching rows into a new table with the same columns, so
                // SetCameraModels can address them by index 0..n-1 instead of by their position in
                // the full cache.
                DataTable dt =  drs.CopyToDataTable<DataRow>(); 
                
                // drs.Length equals dt.Rows.Count, so i indexes both the matches and the copied
                // table. For 4 matches, rows 0 to 3 each become one CameraModel.
                for (int i = 0; i < drs.Length; i++)
                {
                    CameraModel cameraModel;
                   
                    cameraModel = new CameraModel();
                    // SetCameraModels receives the row index, the model to fill and the table
                    // holding that row.
                    Camera.SetCameraModels(i,cameraModel, dt);

                    cameraData.Add(cameraModel);
                }

            }
            else
            {
                //DataTableにEquipmentIDが無い場合
                return 1;
            }
            // 0 means at least one camera was found and added.
            return 0;
        }

        /// <summary>
        /// 対象機器情報一覧を取得します
        /// </summary>
        /// <param name="cameraData"></param>
        /// <returns></returns>
        public static int GetCameraList(out Collection<CameraModel> cameraData)
        {
            APLog.Print("ASDBService", APLog.LogLevel.Error, "GetCameraList(CameraModel)");

            cameraData = null;
            // Builds models from the whole cached table, using row positions in the load query's
            // equipment, camera and channel order.
            cameraData = new Collection<CameraModel>();

            if (_t_mCamera.Rows.Count != 0)
            {
                

                for (int i = 0; i < _t_mCamera.Rows.Count; i++)
                {
                    CameraModel cameraModel;
                   
                    cameraModel = new CameraModel();
                    // Passes the full cache, not a copy, so index i is the row's position in
                    // _t_mCamera.
                    Camera.SetCameraModels(i, cameraModel, _t_mCamera);

                    cameraData.Add(cameraModel);
                }

            }
            else
            {
               
                // Returns 1 when no cameras are cached, leaving the collection empty.
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// 対象機器情報を1件取得します
        /// </summary>
        /// <param name="cameraId"></param>
        /// <returns></returns>
        public static int GetCameraInfo(int cameraId, out CameraModel cameraModel)
        {
            // The out model is always a fresh instance, so callers get a default model even on
            // failure.
            cameraModel = new CameraModel();

            if (_t_mCamera.Rows.Count == 0)
            { return 1; }
            
            // When several cached rows share this CAMERA_ID, only the first one in Select's result
            // order is used below.
            DataRow[] drs =  _t_mCamera.Select("CAMERA_ID = " + cameraId);
            
            if (drs.Length > 0)
            {
                
                DataTable dt =  drs.CopyToDataTable<DataRow>();
                
                // Fills from row 0 of the copied matches only.
                Camera.SetCameraModels(0,cameraModel, dt);
            }
            else
            {
                //DataTableにCameraIDが無い場合
                return 1;
            }
            return 0;
        }


        /// <summary>
        /// 対象機器情報を1件取得します
        /// </summary>
        /// <param name="cameraId"></param>
        /// <returns></returns>
        public static int GetCameraInfo(int cameraId, out DataTable cameraInfoTable)
        {
            // On failure the caller gets an empty DataTable with no columns, not null.
            cameraInfoTable = new DataTable();

            if (_t_mCamera.Rows.Count == 0)
            { return 1; }

            DataRow[] drs = _t_mCamera.Select("CAMERA_ID = " + cameraId);

            if (drs.Length > 0)
            {
               

                // CopyToDataTable creates a separate table with copied rows, so a caller that
                // edits the result does not change the cache.
                cameraInfoTable = drs.CopyToDataTable<DataRow>();               
            }
            else
            {
                //DataTableにCameraIDが無い場合
                return 1;
            }
            return 0;
        }


        /// <summary>
        /// 対象機器情報 を1件取得します。
        /// </summary>
        /// <param name="equipmentId"></param>
        /// <param name="equipmentData"></param>
        /// <returns></returns>
        public static int GetEquipmentList(int equipmentId, out EquipmentModel equipmentData)
        {
            APLog.Print("ASDBService", APLog.LogLevel.Error, "GetEquipmentList(EquipmentModel)");

            // The out model is created before any check, so it is non-null for every return.
            equipmentData = new EquipmentModel();

            if (_t_mEquipment.Rows.Count == 0)
            { return 1; }
          
            // Numeric equality filter, as in GetCameraList. Only the first match is converted, at
            // index 0 of the copy.
            DataRow[] drs =  _t_mEquipment.Select("EQUIPMENT_ID = " + equipmentId );
           
            if (drs.Length > 0)
            {
                
                DataTable dt =  drs.CopyToDataTable<DataRow>();                

                // Fills a single model from row 0, even if the filter matched more rows.
                EquipmentInfo.SetEquipmentModels(0,equipmentData, dt);
            }
            else
            {
                //DataTableにEquipmentIDが無い場合
                return 1;
            }
            return 0;
        }


        /// <summary>
        /// 対象機器情報一覧を取得します
        /// </summary>
        /// <param name="equipmentData"></param>
        /// <returns></returns>
        public static int GetEquipmentList(out Collection<EquipmentModel> equipmentData)
        {
            APLog.Print("ASDBService", APLog.LogLevel.Error, "GetEquipmentList(EquipmentModel)");

            equipmentData = null;
            // Always returns a non-null collection, empty when the cache has no rows.
            equipmentData = new Collection<EquipmentModel>();

            if (_t_mEquipment.Rows.Count != 0)
            {
               

                // One model per cached row, in the EQUIPMENT_ID order of the load query.
                // SetEquipmentModels gets the position of the row in the full table.
                for (int i = 0; i < _t_mEquipment.Rows.Count; i++)
                {
                    EquipmentModel equipmentModel;
                    
                    equipmentModel = new EquipmentModel();
                    EquipmentInfo.SetEquipmentModels(i, equipmentModel, _t_mEquipment);
                    
                    equipmentData.Add(equipmentModel);
                }

            }
            else
            {
                
                // Returns 1 for an empty cache, the same code the single-item overload uses.
                return 1;
            }
            return 0;
        }



        /// <summary>
        /// システム設定情報の取得
        /// </summary>
        /// <returns></returns>
        public static int GetSystemSetting(out SystemSettingModel systemSettingModel)
        {
            APLog.Print("AsDB", APLog.LogLevel.Error, "SystemSetting.GetSystemSetting(SystemSettingModel)");

            //  01.00.00 add  start
            int ret = -9999;
            // The lock covers the whole read, so a concurrent initialize_T_MSystemSetting cannot
            // clear the table while rows are being copied.
            lock (lockSystemSetting)
            {
                //  01.00.00 add  end
                systemSettingModel = new SystemSettingModel();
                // With no rows, ret stays at -9999 and the caller receives a default model. This
                // method returns 0 or -9999, never 1.
                if (_t_mSystemSetting.Rows.Count != 0)
                {
                    // Only the first row is read. Convert.ToInt32 accepts the 64-bit integers
                    // SQLite returns, but the direct (bool) casts below need the column to come
                    // back as a Boolean. A DBNull or non-Boolean value throws
                    // InvalidCastException, which is not caught here and leaves the method through
                    // the lock.
                    systemSettingModel.ManagementSeq = Convert.ToInt32(_t_mSystemSetting.Rows[0]["MANAGEMENT_SEQ"]);
                    systemSettingModel.AutoLogOnFlag = (bool)_t_mSystemSetting.Rows[0]["AUTO_LOGIN_FLG"];
                    systemSettingModel.AuthenticationFlag = Convert.ToInt32(_t_mSystemSetting.Rows[0]["AUTHENTICATION_FLG"]);
                    systemSettingModel.LimitDaysFlag = (bool)_t_mSystemSetting.Rows[0]["LIMIT_DAYS_FLG"];
                    systemSettingModel.AutoLogOnUserSeq = Convert.ToInt32(_t_mSystemSetting.Rows[0]["AUTO_LOGIN_USER_SEQ"]);
                    systemSettingModel.LimitDays = Convert.ToInt32(_t_mSystemSetting.Rows[0]["LIMIT_DAYS"]);
                    systemSettingModel.AutoLiveSwitchFlag = (bool)_t_mSystemSetting.Rows[0]["AUTO_LIVE_SWITCH_FLG"];
                    systemSettingModel.AutoLiveSwitchType = Convert.ToInt32(_t_mSystemSetting.Rows[0]["AUTO_LIVE_SWITCH_TYPE"]);
                    systemSettingModel.AlarmLinkMaskingPeriod = Convert.ToInt32(_t_mSystemSetting.Rows[0]["ALARM_LINK_MASKING_PERIOD"]);
                    systemSettingModel.AutoLiveScreenCount = Convert.ToInt32(_t_mSystemSetting.Rows[0]["AUTO_LIVE_SCREEN_COUNT"]);
                    systemSettingModel.AutoRetTime = Convert.ToInt32(_t_mSystemSetting.Rows[0]["AUTO_RET_TIME"]);
                    
                    systemSettingModel.TroubleDispFlag = (bool)_t_mSystemSetting.Rows[0]["TROUBLE_DISP_FLG"];
                    // ToString on a DBNull value gives an empty string, so a missing proxy address
                    // becomes "" rather than throwing.
                    systemSettingModel.HttpProxyAddress = _t_mSystemSetting.Rows[0]["HTTP_PROXY_ADDRESS"].ToString();
                    systemSettingModel.HttpProxyPortNo = Convert.ToInt32(_t_mSystemSetting.Rows[0]["HTTP_PROXY_PORT_NO"]);
                    systemSettingModel.FtpProxyAddress = _t_mSystemSetting.Rows[0]["FTP_PROXY_ADDRESS"].ToString();
                    systemSettingModel.FtpProxyPortNo = Convert.ToInt32(_t_mSystemSetting.Rows[0]["FTP_PROXY_PORT_NO"]);
                    systemSettingModel.FtpMode = (bool)_t_mSystemSetting.Rows[0]["FTP_MODE"];
                    systemSettingModel.OriginalAlarmReceptionFlag = (bool)_t_mSystemSetting.Rows[0]["ORIGINAL_ALARM_RECEPT_FLG"];
                    systemSettingModel.OriginalPortNo = Convert.ToInt32(_t_mSystemSetting.Rows[0]["ORIGINAL_PORT_NO"]);
                    systemSettingModel.LogAutoDelFlag = (bool)_t_mSystemSetting.Rows[0]["LOG_AUTO_DEL_FLG"];
                    systemSettingModel.LogSaveDays = Convert.ToInt32(_t_mSystemSetting.Rows[0]["LOG_SAVE_DAYS"]);
                    systemSettingModel.MonitorUseFlag = (bool)_t_mSystemSetting.Rows[0]["MONITOR_USE_FLG"];
                    systemSettingModel.StartMonitorStatus = Convert.ToInt32(_t_mSystemSetting.Rows[0]["START_MONITOR_STATUS"]);
                    systemSettingModel.StartGroupSeq = Convert.ToInt32(_t_mSystemSetting.Rows[0]["START_GROUP_SEQ"]);
                    systemSettingModel.StartGroupSeq1 = Convert.ToInt32(_t_mSystemSetting.Rows[0]["START_GROUP_SEQ1"]);
                    systemSettingModel.StartGroupSeq2 = Convert.ToInt32(_t_mSystemSetting.Rows[0]["START_GROUP_SEQ2"]);
                    systemSettingModel.StartGroupSeq3 = Convert.ToInt32(_t_mSystemSetting.Rows[0]["START_GROUP_SEQ3"]);
                    systemSettingModel.StartSequenceSeq = Convert.ToInt32(_t_mSystemSetting.Rows[0]["START_SEQUENCE_SEQ"]);
                    systemSettingModel.StartSequenceSeq1 = Convert.ToInt32(_t_mSystemSetting.Rows[0]["START_SEQUENCE_SEQ1"]);
                    systemSettingModel.StartSequenceSeq2 = Convert.ToInt32(_t_mSystemSetting.Rows[0]["START_SEQUENCE_SEQ2"]);
                    systemSettingModel.StartSequenceSeq3 = Convert.ToInt32(_t_mSystemSetting.Rows[0]["START_SEQUENCE_SEQ3"]);
                    systemSettingModel.SequenceInterval = Convert.ToInt32(_t_mSystemSetting.Rows[0]["SEQUENCE_INTERVAL"]);
                    systemSettingModel.ControlUseFlag = (bool)_t_mSystemSetting.Rows[0]["CONTROL_USE_FLG"];
                    // Kept as text, so whatever is stored passes through unconverted.
                    systemSettingModel.ComportNo = _t_mSystemSetting.Rows[0]["COM_PORT_NO"].ToString();
                    systemSettingModel.ReceptionFrameRate = Convert.ToInt32(_t_mSystemSetting.Rows[0]["RECEPT_FRAME_RATE"]);
                    
                    systemSettingModel.AlarmDispFlag = (bool)_t_mSystemSetting.Rows[0]["ALARM_DISP_FLG"];
                    systemSettingModel.CameraTitleUseFlag = (bool)_t_mSystemSetting.Rows[0]["DISP_TEXT_FLG"];
                    systemSettingModel.CameraTitleFontSize = Convert.ToInt32(_t_mSystemSetting.Rows[0]["DISP_TEXT_FONT_SIZ"]);
                    systemSettingModel.CameraTitlePosition = Convert.ToInt32(_t_mSystemSetting.Rows[0]["DISP_TEXT_POSITION"]);
                    systemSettingModel.OpeMonitorMax = Convert.ToInt32(_t_mSystemSetting.Rows[0]["OPE_MONITOR_MAX"]);
                    systemSettingModel.LiveMonitorMax = Convert.ToInt32(_t_mSystemSetting.Rows[0]["LIVE_MONITOR_MAX"]);
                    systemSettingModel.LiveMonitor1Max = Convert.ToInt32(_t_mSystemSetting.Rows[0]["LIVE_MONITOR1_MAX"]);
                    systemSettingModel.LiveMonitor2Max = Convert.ToInt32(_t_mSystemSetting.Rows[0]["LIVE_MONITOR2_MAX"]);
                    systemSettingModel.LiveMonitor3Max = Convert.ToInt32(_t_mSystemSetting.Rows[0]["LIVE_MONITOR3_MAX"]);
                    systemSettingModel.AlarmSoundOutStatus = Convert.ToInt32(_t_mSystemSetting.Rows[0]["ALARM_BUZZER_COUNT"]);
                    systemSettingModel.TroubleSoundOutStatus = Convert.ToInt32(_t_mSystemSetting.Rows[0]["TROUBLE_BUZZER_COUNT"]);
                    systemSettingModel.AutoFSMonitorSwitchFlg = (bool)_t_mSystemSetting.Rows[0]["AUTO_FSMONITOR_SWITCH_FLG"];
                    systemSettingModel.OngoingTimelineFlag = (bool)_t_mSystemSetting.Rows[0]["ONGOING_TIMELINE_FLG"];
                    systemSettingModel.FSMAgeGenderEnable = (bool)_t_mSystemSetting.Rows[0]["FSM_AGE_GENDER_ENABLE_FLG"];
                    systemSettingModel.CautionFaceListEnable = (bool)_t_mSystemSetting.Rows[0]["CAUTION_FACE_LIST_ENABLE_FLG"];
                    systemSettingModel.AlarmDeleteDialogEnable = (bool)_t_mSystemSetting.Rows[0]["ALARM_DELETE_DIALOG_ENABLE_FLG"];
                    // When the HSMode constant is 0, both timeline display flags come from the
                    // table. For any other value they are forced to false, while the retention
                    // period, address and port are still read in both branches.
                    if (ConstantManager.Instance.GetAsInt("HSMode") == 0)
                    {
                        systemSettingModel.TimelinePannelDisp = (bool)_t_mSystemSetting.Rows[0]["TIMELINE_PANNEL_DISP_FLG"];
                        systemSettingModel.LocalTLServerEnable = (bool)_t_mSystemSetting.Rows[0]["LOCAL_TL_SVR_ENABLE_FLG"];
                        systemSettingModel.LocalTLServerRetentionPeriod = Convert.ToInt32(_t_mSystemSetting.Rows[0]["TL_SVR_RETENTION_PERIOD"]);
                        // A direct string cast, so a DBNull here throws, unlike the ToString used
                        // for the proxy addresses.
                        systemSettingModel.TLServerIpAddress = (string)_t_mSystemSetting.Rows[0]["TL_SVR_IP_ADDRESS"];
                        systemSettingModel.TLServerPort = Convert.ToInt32(_t_mSystemSetting.Rows[0]["TL_SVR_PORT"]);
                    }
                    else
                    {
                        systemSettingModel.TimelinePannelDisp = false;
                        systemSettingModel.LocalTLServerEnable = false;
                        // Same reads as the first branch; only the two flags above differ between
                        // modes.
                        systemSettingModel.LocalTLServerRetentionPeriod =  Convert.ToInt32(_t_mSystemSetting.Rows[0]["TL_SVR_RETENTION_PERIOD"]);
                        systemSettingModel.TLServerIpAddress = (string)_t_mSystemSetting.Rows[0]["TL_SVR_IP_ADDRESS"];
                        systemSettingModel.TLServerPort = Convert.ToInt32(_t_mSystemSetting.Rows[0]["TL_SVR_PORT"]);
                    }
                    
                    systemSettingModel.PcMorDispTextFlag = (bool)_t_mSystemSetting.Rows[0]["PCMOR_DISP_TEXT_FLG"];
                    systemSettingModel.PcMorDispTextPosition = Convert.ToInt32(_t_mSystemSetting.Rows[0]["PCMOR_DISP_TEXT_POSITION"]);
                    // HDD values are read as integers like the other counters.
                    systemSettingModel.HDDGetInfo= Convert.ToInt32(_t_mSystemSetting.Rows[0]["HDD_GET_INFO"]);
                    systemSettingModel.HDDRetentionPeriod = Convert.ToInt32(_t_mSystemSetting.Rows[0]["HDD_INFO_RETENTION_PERIOD"]);


                    // The table is known to be non-null by now, because its row count was already
                    // checked. If ?. did yield null, Convert.ToInt32 of a null object would return
                    // 0.
                    systemSettingModel.SecureCertificateConfirmation = Convert.ToInt32(_t_mSystemSetting?.Rows[0]["SECURE_CERTIFICATE_CONFIRMATION"]);
                    systemSettingModel.SecureExpirationDateConfirmation = Convert.ToInt32(_t_mSystemSetting?.Rows[0]["SECURE_EXPIRATION_DATE_CONFIRMATION"]);
                    systemSettingModel.SecureFqdnConfirmation = Convert.ToInt32(_t_mSystemSetting?.Rows[0]["SECURE_FQDN_CONFIRMATION"]);
                    systemSettingModel.SecureIpExclusionConfirmation = Convert.ToInt32(_t_mSystemSetting?.Rows[0]["SECURE_IP_EXCLUSION_CONFIRMATION"]);

                    //  01.00.00 add  start
                    ret = 0;
                    //  01.00.00 add  end
                }
                //  01.00.00 add  start
            }
            // Returned after the lock is released. The model was filled inside the lock, and
            // nothing reads the table after this point.
            return ret;
            //  01.00.00 add  end
        }

        /// <summary>
        /// 階層設定情報 (T_mHIERARCHY_SETTING )を取得する
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// 概　要：階層設定情報 (T_mHIERARCHY_SETTING )を取得します。
        /// 引　数：hierarchyID：階層ID　　　
        /// 　　　　list　：階層設定情報リスト　
        /// 戻り値：
        /// 1：階層IDが存在しない 
        /// </remarks>
        public static int GetHierarchySetting(int hierarchyID, out List<HierarchySettingModel> list)
        {
            APLog.Print("AsDB", APLog.LogLevel.Error, "SqlHierarchySetting.GetHierarchySetting()");

            list = new List<HierarchySettingModel>();

            // An empty cache returns 1 with an empty list; the table must already have been loaded
            // once.
            if (_t_mHierarchySetting.Rows.Count == 0)
            { return 1; }
            try
            {
              
                // Selects the children of hierarchyID by matching PARENT_HIERARCHY_ID. For
                // example, 5 returns every node whose parent is node 5, not node 5 itself.
                DataRow[] drs = _t_mHierarchySetting.Select("PARENT_HIERARCHY_ID = " + hierarchyID);

                if (drs.Length > 0)
                {
                   
                    DataTable dt = drs.CopyToDataTable<DataRow>();
                  
                    // One model per child, in the copied table's order.
                    for (int i = 0; i < drs.Length; i++)
                    {
                        HierarchySettingModel hierarchySetting = new HierarchySettingModel();
                        hierarchySetting.HierarchyID = Convert.ToInt32(dt.Rows[i]["HIERARCHY_ID"]);
                        hierarchySetting.ParentID = Convert.ToInt32(dt.Rows[i]["PARENT_HIERARCHY_ID"]);
                        hierarchySetting.ListOfOrder = Convert.ToInt32(dt.Rows[i]["LIST_OF_ORDER"]);
                        // Convert.ToString turns a DBNull NODE_NAME into an empty string instead
                        // of throwing.
                        hierarchySetting.NodeName = Convert.ToString(dt.Rows[i]["NODE_NAME"]);
                        list.Add(hierarchySetting);
                    }
                }
                else
                {
                    //DataTableにPARENT_HIERARCHY_IDが無い場合
                    return 1;
                }
            }
            catch (Exception)
            {
                
                // Rethrows with the original stack trace, so conversion errors reach the caller
                // unchanged and the list holds only the models added before the failure.
                throw;
            }
            return 0;
        }

        /// <summary>
        /// 階層関連カメラ情報 (T_MHIERARCHY_CAMERA )を取得する
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// 概　要：階層関連カメラ情報 (T_MHIERARCHY_CAMERA )を取得します。
        /// 引　数：hierarchyID：階層ID　　　
        /// 　　　　list　：階層設定情報リスト　
        /// 戻り値：
        /// 1： 階層IDが存在しない 
        /// </remarks>
        public static int GetHierarchyCamera(int hierarchyID, out List<HierarchyCameraModel> list)
        {
            APLog.Print("AsDB", APLog.LogLevel.Error, "SqlHierarchySetting.GetHierarchyCamera()");

            list = new List<HierarchyCameraModel>();

            if (_t_mHierarchyCamera.Rows.Count == 0)
            { return 1; }
            try
            {
                
                // Matches HIERARCHY_ID directly, so it returns the cameras assigned to that node
                // itself. GetHierarchySetting, by contrast, returns child nodes.
                DataRow[] drs = _t_mHierarchyCamera.Select("HIERARCHY_ID = " + hierarchyID);

                if (drs.Length > 0)
                {
                   
                    DataTable dt = drs.CopyToDataTable<DataRow>();
                   
                    for (int i = 0; i < drs.Length; i++)
                    {
                        // One model per matching camera row, carrying its LIST_OF_ORDER.
                        HierarchyCameraModel hierarchySetting = new HierarchyCameraModel();
                        hierarchySetting.HierarchyID = Convert.ToInt32(dt.Rows[i]["HIERARCHY_ID"]);
                        hierarchySetting.CameraID = Convert.ToInt32(dt.Rows[i]["CAMERA_ID"]);
                        hierarchySetting.ListOfOrder = Convert.ToInt32(dt.Rows[i]["LIST_OF_ORDER"]);
                        list.Add(hierarchySetting);
                    }
                }
                else
                {
                    //DataTableにHIERARCHY_IDが無い場合
                    return 1;
                }
            }
            catch (Exception)
            {
               
                // Exceptions propagate unchanged to the caller.
                throw;
            }
            return 0;
        }

        /// <summary>
        /// ネットワーク関連情報 (T_MMIC_LINKAGE )を取得する
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// 概　要：ネットワーク関連カメラ情報 (T_MMIC_LINKAGE )を取得します。
        /// 引　数：camID：カメラID
        /// 　　　　micLinkageCamInfo : カメラリンク情報リスト　
        /// 　　　　isMic : trueはmic、falseはcamera　
        /// 戻り値：
        /// 1： IDが存在しない 
        /// </remarks>
        public static int GetMicLinkageInfo(int camID, out NetworkMicModel micLinkageCamInfo, bool isMic)
        {
            APLog.Print("AsDB", APLog.LogLevel.Error, "SqlHierarchySetting.GetHierarchyCamera()");

            micLinkageCamInfo = new NetworkMicModel();

            if (_t_mMicLinkage.Rows.Count == 0)
            { return 1; }
            try
            {
               
                DataRow[] drs = null;
                // isMic picks the lookup column: true searches by NETWORK_MIC_ID, false by
                // LINKAGE_CAMERA_ID, with camID holding the ID for whichever side is chosen.
                if (isMic)
                {
                    drs = _t_mMicLinkage.Select("NETWORK_MIC_ID = " + camID);
                }
                else
                {
                    drs = _t_mMicLinkage.Select("LINKAGE_CAMERA_ID = " + camID);
                }
                if (drs.Length > 0)
                {
                  
                    DataTable dt = drs.CopyToDataTable<DataRow>();
                  
                    // The loop ends after the first row, so only one linkage is returned even when
                    // several rows match.
                    for (int i = 0; i < drs.Length; i++)
                    {
                        HierarchyCameraModel hierarchySetting = new HierarchyCameraModel();
                        micLinkageCamInfo.NetworkMicId = Convert.ToInt32(dt.Rows[i]["NETWORK_MIC_ID"]);
                        micLinkageCamInfo.LinkageCameraId = Convert.ToInt32(dt.Rows[i]["LINKAGE_CAMERA_ID"]);
                        // Convert.ToBoolean accepts a stored Boolean or a number, where any
                        // nonzero number gives true.
                        micLinkageCamInfo.AVTimingRevision = Convert.ToBoolean(dt.Rows[i]["AV_TIMING_REVISION"]);
                        break;
                    }
                }
                else
                {
                    //DataTableにNETWORK_MIC_ID/LINKAGE_CAMERA_IDが無い場合
                    return 1;
                }
            }
            catch (Exception)
            {
               
                // Exceptions from the conversions reach the caller. micLinkageCamInfo may already
                // hold some fields by then.
                throw;
            }
            return 0;
        }

        /// <summary>
        /// ユーザー情報を取得する
        /// </summary>
        /// <param name="userSeq">ユーザーシーケンス番号</param>
        /// <param name="user">ユーザー情報</param>
        /// <returns>リターンコード</returns>
        public static int GetUserInfo(int userSeq, out UserDataModel user)
        {
            APLog.Print("AsDB", APLog.LogLevel.Error, "DBDataTable.GetUserInfo()");

            user = new UserDataModel();

            // An empty cache returns 1. This is the only case where this method reports failure.
            if (_t_mUser.Rows.Count == 0)
            { return 1; }
            try
            {
                // Filters the joined user rows, so only users with a row in both T_MUSER and
                // T_MUSER2 can be found.
                DataRow[] drs = _t_mUser.Select("USER_SEQ = " + userSeq);

                // With no matching USER_SEQ there is no else branch, so the method still returns 0
                // and user remains a freshly constructed model.
                if (drs.Length > 0)
                {
                    DataTable dt = drs.CopyToDataTable<DataRow>();

                    // Only the first matching row is read, and PC_INFO is loaded into the cache
                    // but not copied here.
                    user.UserSeq = Convert.ToInt32(dt.Rows[0]["USER_SEQ"]);
                    user.UserId = dt.Rows[0]["USER_ID"].ToString();
                    user.Password = dt.Rows[0]["PASSWORD"].ToString();
                    user.AccessLevel = Convert.ToInt32(dt.Rows[0]["ACCESS_LEVEL"]);
                    user.OperateLevel = Convert.ToInt32(dt.Rows[0]["OPERATE_LEVEL"]);
                    user.CameraPartSeq = Convert.ToInt32(dt.Rows[0]["CAMERA_PART_SEQ"]);
                    // The connection's DateTimeKind setting means the stored value is read back as
                    // UTC before conversion.
                    user.UpdatePassDateTime = Convert.ToDateTime(dt.Rows[0]["UPD_PASS_DATETIME"]);
                    user.DeleteEnableFlag = Convert.ToBoolean(dt.Rows[0]["DELETE_ENABLE_FLG"]);
                    // ADMIN_FLG is kept as an int, while DELETE_ENABLE_FLG above is converted to
                    // bool.
                    user.AdminFlag = Convert.ToInt32(dt.Rows[0]["ADMIN_FLG"]);
                    user.StartMonitorStatus = Convert.ToInt32(dt.Rows[0]["START_MONITOR_STATUS"]);
                    user.StartMonitorGroup = Convert.ToInt32(dt.Rows[0]["START_GROUP_SEQ"]);
                    user.StartMonitorSequence = Convert.ToInt32(dt.Rows[0]["START_SEQUENCE_SEQ"]);
                    user.UserClassification = Convert.ToInt32(dt.Rows[0]["USER_CLASSIFICATION"]);
                    // These limits come from the user row, not from the matching system setting
                    // columns.
                    user.MaxMonitorInfo.OpeMonitorMax = Convert.ToInt32(dt.Rows[0]["OPE_MONITOR_MAX"]);
                    user.MaxMonitorInfo.LiveMonitorMax = Convert.ToInt32(dt.Rows[0]["LIVE_MONITOR_MAX"]);
                    user.MaxMonitorInfo.Live1MonitorMax = Convert.ToInt32(dt.Rows[0]["LIVE_MONITOR1_MAX"]);
                    user.MaxMonitorInfo.Live2MonitorMax = Convert.ToInt32(dt.Rows[0]["LIVE_MONITOR2_MAX"]);
                    user.MaxMonitorInfo.Live3MonitorMax = Convert.ToInt32(dt.Rows[0]["LIVE_MONITOR3_MAX"]);
                    user.IndividualGroupSetting = Convert.ToInt32(dt.Rows[0]["INDIVIDUAL_GROUP_SETTING"]);
                }
            }
            catch
            {
                
                // Rethrows unchanged, so conversion failures reach the caller.
                throw;
            }
            return 0;
        }

        /// <summary>
        /// レイアウト設定情報の取得
        /// </summary>
        /// <returns></returns>
        public static int GetLayoutSetting(out List<LayoutSettingModel> layoutSettingModel)
        {
            APLog.Print("AsDB", APLog.LogLevel.Error, "DBDataTable.GetLayoutSetting()");

            layoutSettingModel = new List<LayoutSettingModel>();

            // An empty layout cache returns 1 with an empty list.
            if (_t_mLayoutSetting.Rows.Count == 0)
            { return 1; }
            try
            {
                // One model per cached row, in the query's unsorted order, keeping only LAYOUT_SEQ
                // and SCREEN_COUNT.
                for (int i = 0; i < _t_mLayoutSetting.Rows.Count; i++)
                {
                    LayoutSettingModel tmp = new LayoutSettingModel();
                    tmp.LayoutSeq = Convert.ToInt32(_t_mLayoutSetting.Rows[i]["LAYOUT_SEQ"]);
                    tmp.ScreenCount = Convert.ToInt32(_t_mLayoutSetting.Rows[i]["SCREEN_COUNT"]);
                    layoutSettingModel.Add(tmp);
                }
            }
            catch
            {
                
                // Exceptions propagate with their original stack.
                throw;
            }
            return 0;
        }

        //USER_DEFINED_FILTER_ADD_START
        /// <summary>
        /// ユーザー定義テーブルを読み込む
        /// </summary>
        public static int SelectIvmdUserDefinedSetting(out List<IvmdUserDefinedModel> ivmdUserDefinedList, int count)
        {
            APLog.Print("AsDB", APLog.LogLevel.Error, "DBDataTable.SelectIvmdUserDefinedSetting()");
            ivmdUserDefinedList = new List<IvmdUserDefinedModel>();
            // count limits how many rows are returned. 0 returns an empty list with code 0, any
            // count above the row total returns every row, and a negative count still returns one
            // row, because i becomes 1 after the first add.
            int loadCount = count;
            // An empty table returns 1 before the count is considered.
            if (_t_mIvmdUserDefined.Rows.Count == 0)
            { return 1; }
            try
            {
                int i = 0;
                for (int j = 0; j < _t_mIvmdUserDefined.Rows.Count; j++)
                {
                    IvmdUserDefinedModel tmpDefinedModel = new IvmdUserDefinedModel();
                    tmpDefinedModel.IvmdUserDefinedId = Convert.ToInt32(_t_mIvmdUserDefined.Rows[j]["IVMD_USER_DEFINED_ID"]);
                    tmpDefinedModel.FixedFlg = Convert.ToBoolean(_t_mIvmdUserDefined.Rows[j]["IS_FIXED"]);/*IS_FIXED*/
                    tmpDefinedModel.ItemName = Convert.ToString(_t_mIvmdUserDefined.Rows[j]["DEFINED_NAME"]);
                    tmpDefinedModel.Id = Convert.ToString(_t_mIvmdUserDefined.Rows[j]["DEFINED_ID"]);
                    // The zero-count check comes after the model is built but before it is added,
                    // so count 0 adds nothing. Otherwise i counts the rows added so far.
                    if (loadCount == 0)
                        break;
                    else
                        i++;
                    // "-1" stands for no ID and becomes an empty string, which also keeps it out
                    // of the hex conversion below.
                    if (tmpDefinedModel.Id == "-1")
                    {
                        tmpDefinedModel.Id = "";
                    }
                    ivmdUserDefinedList.Add(tmpDefinedModel);
                    // Stops once i reaches the limit. For example, count 3 on a table of 5 rows
                    // adds rows 0, 1 and 2, then breaks.
                    if (i >= loadCount)
                        break;
                }
                // Second pass over the rows just collected, adding hex forms only where an ID is
                // present.
                foreach (IvmdUserDefinedModel item in ivmdUserDefinedList)
                {
                    if (!string.IsNullOrWhiteSpace(item.Id))
                    {
                        // int.Parse throws FormatException for non-numeric text, and the catch
                        // below rethrows it.
                        int trueDefinedId = int.Parse(item.Id);
                        // Base-16 text in lower case without a prefix. For example, 255 gives
                        // "ff", and a negative value such as -2 gives its 32-bit two's-complement
                        // form, "fffffffe".
                        item.Id_Hex = Convert.ToString(trueDefinedId, 16);
                    }
                }
            }
            catch
            {

                // Rethrows unchanged. By then the list may hold rows whose Id_Hex was never set.
                throw;
            }
            return 0;
        }
        //USER_DEFINED_FILTER_ADD_END

        
    }
}
