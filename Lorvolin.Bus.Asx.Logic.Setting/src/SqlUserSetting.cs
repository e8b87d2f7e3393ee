/*
 * Reads and writes user accounts in a SQLite database. Each account spans a T_MUSER row for
 * monitoring settings and a T_MUSER2 row for ID, encoded password and admin flag, plus four part
 * master rows (camera, group, sequence, map) whose ALL_ENABLED_FLG either grants everything or
 * defers to T_MENABLE_* rows listing the allowed items. Callers set UserDataModels,
 * CollectionUserDataModel, EquipmentId or CameraId, call a method with an open SQLiteDBConnection,
 * and read results back from those properties, RepetitionCount or EquipmentUsage. Creating an
 * account needs AddUserDataExecTrans before AddUserDataExecTrans2, because the second insert
 * copies values the first stores in a private field.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Windows;


using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <date>2011/11/01</date>
    public class SqlUserSetting : System.ComponentModel.Component
    {
        #region " プライベート領域 "
        /// <summary>
        /// The single account the class works on. AddUserDataExecTrans and UpdateUserDataExecTrans
        /// validate and store it. UserListExecTrans, User2ListExecTrans and
        /// User2ListForAsUserDBExecTrans also reuse it as their row variable, so after any of those
        /// reads it points at the last row read, not at whatever the caller assigned earlier.
        /// </summary>
        private UserSettingDataModel _userDataModel;
        /// <summary>
        /// Last row built by AllUserListExecTrans. The property getter creates a
        /// UserSettingDataModel for it, which compiles only because that type is a UserDataModel
        /// subtype.
        /// </summary>
        private UserDataModel _allUserDataModel;
        /// <summary>
        /// Result list of UserListExecTrans, User2ListExecTrans and User2ListForAsUserDBExecTrans.
        /// It is also the input selection for DeleteUserDataExecTrans and
        /// ConfirmAutoLogOnCheckExecTrans. AddUserDataExecTrans and RepetitionUserIdCheckExecTrans
        /// replace it with an empty list, so a selection stored here does not survive those calls.
        /// </summary>
        private Collection<UserSettingDataModel> _collectionUserDataModel;
        /// <summary>
        /// Filled only by AllUserListExecTrans and left null until that method has run once.
        /// </summary>
        private Collection<UserDataModel> _collectionAllUserDataModel;
        /// <summary>
        /// Receives USER_SEQ, INS_DATETIME, UPD_DATETIME and PC_INFO from the T_MUSER row that
        /// AddUserDataExecTrans inserts and reads back. AddUserDataExecTrans2 copies USER_SEQ,
        /// INS_DATETIME and PC_INFO from it into T_MUSER2, so the two tables share those values. It
        /// is null until the first add.
        /// </summary>
        private UserSettingDataModel _user2DataModel;
        private int _equipmentId;
        /// <summary>
        /// Camera key removed by DeleteEnableFishEyeCamera and inserted by AddEnableFishEyeCamera,
        /// both working on T_MENABLE_CAMERA_INFO.
        /// </summary>
        private int _cameraId;
        /// <summary>
        /// Output of GetCameraUsageFromEnableCamera, which resets it to NotUse at the start of
        /// every call before any query runs.
        /// </summary>
        private EquipmentUsageStatus _equipmentUsage;
        /// <summary>
        /// Count written by ConfirmAutoLogOnCheckExecTrans and RepetitionUserIdCheckExecTrans. Each
        /// method overwrites it only inside its read loop.
        /// </summary>
        private int _repetitionCount;
        /// <summary>
        /// Reusable update command. UpdateUserDataExecTrans clears and refills its parameters and
        /// replaces its command text on every call, so nothing from a previous update carries over.
        /// </summary>
        private System.Data.SQLite.SQLiteCommand sqlUpdateUsrtInfo;
        /// <summary>
        /// Connection object that InitializeComponent attaches to each prepared command below.
        /// </summary>
        private System.Data.SQLite.SQLiteConnection sqlConnection1;
        private System.Data.SQLite.SQLiteCommand sqlDeleteEnableCameraInfo;
        private System.Data.SQLite.SQLiteCommand sqlGetEnableEquipUsage;
        private System.Data.SQLite.SQLiteCommand sqlGetEnableEquipInfo;
        /// <summary>
        /// Counts the T_MENABLE_CAMERA_INFO rows of one camera part, returned as USAGES.
        /// </summary>
        private System.Data.SQLite.SQLiteCommand sqlCountEnableCameraUsage;
        /// <summary>
        /// Counts every T_MCAMERA row, returned as USAGES. It takes no parameter.
        /// </summary>
        private System.Data.SQLite.SQLiteCommand sqlCountCamera;
        /// <summary>
        /// Counts T_MEQUIPMENT rows whose FOUR_STREAM_MODE equals the bound value, returned as
        /// USAGES.
        /// </summary>
        private System.Data.SQLite.SQLiteCommand sqlCountFourStreamModeEquip;
        #endregion
        #region " パブリック領域 "

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SqlUserSetting()
        {
            // Builds the prepared command objects. The fish-eye methods and
            // UpdateUserDataExecTrans fill parameters on them, so they must exist before any of
            // those methods is called.
            InitializeComponent();
        }

        #endregion

        #region プロパティ
        /// <summary>
        /// ログイン画面ユーザマスタ
        /// </summary>
        public UserSettingDataModel UserDataModels
        {
            get
            {
                // Created on first read, so a caller can set fields on UserDataModels without
                // assigning a model first. The list readers later replace this instance with their
                // own row objects.
                if (_userDataModel == null)
                {
                    _userDataModel = new UserSettingDataModel();
                }
                return _userDataModel;
            }
            set
            {
                // Assigning here is how a caller supplies the account for AddUserDataExecTrans or
                // UpdateUserDataExecTrans. Both methods read the fields of this same object.
                _userDataModel = value;
            }
        }
        /// <summary>
        /// ユーザマスタ（全項目）
        /// </summary>
        public UserDataModel AllUserDataModels
        {
            get
            {
                if (_allUserDataModel == null)
                {
                    // Creates the subtype UserSettingDataModel although the property type is
                    // UserDataModel, so a caller casting the lazily made value back to
                    // UserSettingDataModel succeeds.
                    _allUserDataModel = new UserSettingDataModel();
                }
                return _allUserDataModel;
            }
            set
            {
                _allUserDataModel = value;
            }
        }
        /// <summary>
        /// UserDataModelのコレクション
        /// </summary>
        public Collection<UserSettingDataModel> CollectionUserDataModel
        {
            get
            {
                // Null until a reader or AddUserDataExecTrans assigns a list.
                // DeleteUserDataExecTrans and ConfirmAutoLogOnCheckExecTrans take its Count, so
                // the caller must fill it before calling either.
                return _collectionUserDataModel;
            }
            set
            {
                // Setting this list is how a caller chooses the accounts for
                // DeleteUserDataExecTrans or ConfirmAutoLogOnCheckExecTrans.
                _collectionUserDataModel = value;
            }
        }
        /// <summary>
        /// AllUserDataModelのコレクション
        /// </summary>
        public Collection<UserDataModel> CollectionAllUserDataModel
        {
            get
            {
                // Null until AllUserListExecTrans has run. That method replaces the list on every
                // call rather than appending to it.
                return _collectionAllUserDataModel;
            }
            set
            {
                _collectionAllUserDataModel = value;
            }
        }

        /// <summary>
        /// 重複カウント
        /// </summary>
        public int RepetitionCount
        {
            get
            {
                // Zero means no conflict: either RepetitionUserIdCheckExecTrans found no other
                // account with the same ID, or ConfirmAutoLogOnCheckExecTrans found no auto-login
                // user in the selection.
                return _repetitionCount;
            }
            set
            {
                _repetitionCount = value;
            }
        }

        /// <summary>
        /// 機器ID
        /// </summary>
        public int EquipmentId
        {
            get
            {
                return _equipmentId;
            }
            set
            {
                // Read at call time by the equipment-based methods. Changing it between calls
                // retargets the next query.
                _equipmentId = value;
            }
        }

        /// <summary>
        /// カメラID
        /// </summary>
        public int CameraId
        {
            get
            {
                return _cameraId;
            }
            set
            {
                // Read by DeleteEnableFishEyeCamera and AddEnableFishEyeCamera when they run.
                _cameraId = value;
            }
        }

        /// <summary>
        /// enum EquipmentID利用状態
        /// </summary>
        public EquipmentUsageStatus EquipmentUsage
        {
            get
            {
                // Only GetCameraUsageFromEnableCamera sets the backing field. The result is NotUse
                // or UsedByEnableCamera.
                return _equipmentUsage;
            }
            set
            {
                _equipmentUsage = value;
            }
        }
        /// <summary>
        /// ユーザー数制限
        /// </summary>
        public int MaxUser { get; set; }
        #endregion

        /// <summary>
        /// LoginWindowユーザーマスタ取得処理　トランザクション管理版
        /// </summary>
        /// <date>2011/11/01</date>
        public void UserListExecTrans(SQLiteDBConnection connection)
        {
            // Loads the accounts listed for login in two passes. The first pass reads every joined
            // T_MUSER/T_MUSER2 row into listDtModel. The second pass runs after the reader is
            // closed and completes each model with its part flags and lists through helper
            // queries. The completed models replace CollectionUserDataModel.
            APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.UserDataExecTrans()");
            
            // The query keeps only rows with USER_SEQ above 1 and ADMIN_FLG 0 or 2, sorted by
            // USER_ID and capped at MaxUser. MaxUser is concatenated into the text, so leaving it
            // at its default of 0 produces LIMIT 0 and an empty list.
            String sql = "SELECT  T_MUSER.USER_SEQ,T_MUSER2.USER_ID,T_MUSER2.PASSWORD,T_MUSER.ACCESS_LEVEL,T_MUSER.OPERATE_LEVEL,T_MUSER.CAMERA_PART_SEQ,T_MUSER.START_MONITOR_STATUS,T_MUSER.START_GROUP_SEQ,T_MUSER.START_SEQUENCE_SEQ ,T_MUSER.UPD_PASS_DATETIME ,T_MUSER.USER_CLASSIFICATION ,T_MUSER.OPE_MONITOR_MAX ,T_MUSER.LIVE_MONITOR_MAX ,T_MUSER.LIVE_MONITOR1_MAX ,T_MUSER.LIVE_MONITOR2_MAX ,T_MUSER.LIVE_MONITOR3_MAX ,T_MUSER2.ADMIN_FLG ,T_MUSER.GROUP_PART_SEQ ,T_MUSER.SEQUENCE_PART_SEQ ,T_MUSER.MAP_PART_SEQ ,T_MUSER.PC_INFO ,INDIVIDUAL_GROUP_SETTING FROM T_MUSER INNER JOIN T_MUSER2 ON T_MUSER.USER_SEQ = T_MUSER2.USER_SEQ " +
                "WHERE T_MUSER.USER_SEQ > 1 AND (T_MUSER2.ADMIN_FLG = 0 OR T_MUSER2.ADMIN_FLG = 2)" +
               "ORDER BY T_MUSER2.USER_ID LIMIT " + MaxUser;

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            SQLiteCommand cmd = new SQLiteCommand(sql);
            // ExecQuery returns an open reader. This method closes it itself once every row has
            // been copied.
            SQLiteDataReader sqlDataReader = connection.ExecQuery(cmd);
            Collection<UserSettingDataModel> listDtModel = new Collection<UserSettingDataModel>();

            // With no rows, listDtModel stays empty. The second pass then adds nothing, and the
            // result is an empty, non-null collection.
            if (sqlDataReader.HasRows)
            {
                // mdbDataReader内の全レコードを読み込む
                while (sqlDataReader.Read())
                {
                    // A new model for each row. Because the field doubles as the row variable,
                    // UserDataModels points at the last row read once the loop ends.
                    _userDataModel = new UserSettingDataModel();
                    _userDataModel.UserSeq = Convert.ToInt32(sqlDataReader["USER_SEQ"]);
                    _userDataModel.UserId = (string)sqlDataReader["USER_ID"];
                    String decodePassword = "";
                    // The stored password is decoded by AsDB.DBCommon.TDesToString. The same plain
                    // text goes into NewPassword and OldPassword, so the two compare equal until a
                    // caller changes NewPassword.
                    AsDB.DBCommon.TDesToString((String)sqlDataReader["PASSWORD"], out decodePassword);
                    _userDataModel.NewPassword = decodePassword;
                    _userDataModel.OldPassword = decodePassword;
                    // A direct (int) unboxing throws InvalidCastException unless the reader
                    // returns an Int32 for that column. The Convert.ToInt32 lines accept any
                    // convertible numeric value.
                    _userDataModel.AccessLevel = (int)sqlDataReader["ACCESS_LEVEL"];
                    _userDataModel.OperateLevel = (int)sqlDataReader["OPERATE_LEVEL"];
                    _userDataModel.CameraPartSeq = (int)sqlDataReader["CAMERA_PART_SEQ"];
                    _userDataModel.GroupPartSeq = (int)sqlDataReader["GROUP_PART_SEQ"];
                    _userDataModel.SequencePartSeq = (int)sqlDataReader["SEQUENCE_PART_SEQ"];
                    _userDataModel.MapPartSeq = (int)sqlDataReader["MAP_PART_SEQ"];
                    _userDataModel.StartMonitorStatus = Convert.ToInt32(sqlDataReader["START_MONITOR_STATUS"]);
                    _userDataModel.StartMonitorGroup = (int)sqlDataReader["START_GROUP_SEQ"];
                    _userDataModel.StartMonitorSequence = (int)sqlDataReader["START_SEQUENCE_SEQ"];

                    // Convert.ToDateTime accepts either a DateTime or a parsable string from the
                    // reader.
                    _userDataModel.UpdatePassDateTime = Convert.ToDateTime(sqlDataReader["UPD_PASS_DATETIME"]);


                    _userDataModel.UserClassification = System.Convert.ToInt32(sqlDataReader["USER_CLASSIFICATION"]);

                    // MaxMonitorInfo is written member by member, so a freshly constructed model
                    // must already expose a non-null MaxMonitorInfo object.
                    _userDataModel.MaxMonitorInfo.OpeMonitorMax =
                        Convert.ToInt32(sqlDataReader["OPE_MONITOR_MAX"]);
                    _userDataModel.MaxMonitorInfo.LiveMonitorMax =
                        Convert.ToInt32(sqlDataReader["LIVE_MONITOR_MAX"]);
                    _userDataModel.MaxMonitorInfo.Live1MonitorMax =
                        Convert.ToInt32(sqlDataReader["LIVE_MONITOR1_MAX"]);
                    _userDataModel.MaxMonitorInfo.Live2MonitorMax =
                        Convert.ToInt32(sqlDataReader["LIVE_MONITOR2_MAX"]);
                    _userDataModel.MaxMonitorInfo.Live3MonitorMax =
                        Convert.ToInt32(sqlDataReader["LIVE_MONITOR3_MAX"]);
                    _userDataModel.AdminFlag = Convert.ToInt32(sqlDataReader["ADMIN_FLG"]);
                    // The string cast needs PC_INFO to be non-NULL, because DBNull cannot be cast
                    // to string.
                    _userDataModel.PcInfo = (string)sqlDataReader["PC_INFO"];
                    _userDataModel.IndividualGroupSetting =
                        Convert.ToInt32(sqlDataReader["INDIVIDUAL_GROUP_SETTING"]);
                    listDtModel.Add(_userDataModel);
                }
            }
            // Closed before the second pass because every helper below opens its own reader on the
            // same connection. This way only one reader is open at a time.
            sqlDataReader.Close();

            //カメラグループ
            _collectionUserDataModel = new Collection<UserSettingDataModel>();
            // Second pass. Each model st from the first pass is completed in place and then added,
            // so listDtModel and CollectionUserDataModel hold the same objects.
            foreach (UserSettingDataModel st in listDtModel)
            {
                _userDataModel = new UserSettingDataModel();
                _userDataModel = st;
                // When the camera part is all-enabled, CameraPartInfo lists every equipment and
                // camera from T_MEQUIPMENT and T_MCAMERA. Otherwise it lists only the equipment
                // and cameras linked to this part in T_MENABLE_EQUIP_INFO and
                // T_MENABLE_CAMERA_INFO.
                _userDataModel.AllEnabledFlag = GetAllEnabledFlag(connection, st.CameraPartSeq);
                if (_userDataModel.AllEnabledFlag == false)
                {
                    _userDataModel.CameraPartInfo = GetCameraPartInfo(connection, st.CameraPartSeq);
                }
                else
                {
                    _userDataModel.CameraPartInfo = GetCameraPartInfo(connection);
                }
                
                // For groups, sequences and maps the all-enabled case yields an empty list instead
                // of every item. A caller must therefore check the flag before treating an empty
                // list as nothing allowed.
                _userDataModel.AllGroupEnabledFlag = GetAllGroupEnabledFlag(connection, st.GroupPartSeq);
                if (_userDataModel.AllGroupEnabledFlag == false)
                {
                    _userDataModel.GroupPartInfo = GetGroupPartInfo(connection, st.GroupPartSeq);
                }
                else
                {
                    _userDataModel.GroupPartInfo = new Collection<int>();
                }

                //シーケンスグループ
                _userDataModel.AllSequenceEnabledFlag = GetAllSequenceEnabledFlag(connection, st.SequencePartSeq);
                if (_userDataModel.AllSequenceEnabledFlag == false)
                {
                    _userDataModel.SequencePartInfo = GetSequencePartInfo(connection, st.SequencePartSeq);
                }
                else
                {
                    _userDataModel.SequencePartInfo = new Collection<int>();
                }

                //マップ
                _userDataModel.AllMapEnabledFlag = GetAllMapEnabledFlag(connection, st.MapPartSeq);
                if (_userDataModel.AllMapEnabledFlag == false)
                {
                    _userDataModel.MapPartInfo = GetMapPartInfo(connection, st.MapPartSeq);
                }
                else
                {
                    _userDataModel.MapPartInfo = new Collection<int>();
                }

                // Added only after all four lookups succeed. A failure in any lookup stops the
                // loop, leaving CollectionUserDataModel with the users completed so far.
                _collectionUserDataModel.Add(_userDataModel);
            }
        }

        /// <summary>
        /// LoginWindowユーザーマスタ取得処理　トランザクション管理版（特一連携）
        /// </summary>
        /// <date>2011/11/01</date>
        public void User2ListExecTrans(SQLiteDBConnection connection)
        {
            // Same two-pass load as UserListExecTrans but from T_MUSER alone, with no filter and
            // no limit. It reads no USER_ID, password or ADMIN_FLG, and it adds INS_DATETIME. The
            // models replace CollectionUserDataModel.
            APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.UserDataExecTrans()");
            
            // There is no ORDER BY, so rows arrive in whatever order SQLite scans T_MUSER, unlike
            // the sorted lists of the other readers.
            String sql =
               "SELECT  T_MUSER.USER_SEQ,T_MUSER.ACCESS_LEVEL,T_MUSER.OPERATE_LEVEL,T_MUSER.CAMERA_PART_SEQ,T_MUSER.START_MONITOR_STATUS,T_MUSER.START_GROUP_SEQ,T_MUSER.START_SEQUENCE_SEQ ,T_MUSER.UPD_PASS_DATETIME ,T_MUSER.USER_CLASSIFICATION ,T_MUSER.OPE_MONITOR_MAX ,T_MUSER.LIVE_MONITOR_MAX ,T_MUSER.LIVE_MONITOR1_MAX ,T_MUSER.LIVE_MONITOR2_MAX ,T_MUSER.LIVE_MONITOR3_MAX ,T_MUSER.GROUP_PART_SEQ ,T_MUSER.SEQUENCE_PART_SEQ ,T_MUSER.MAP_PART_SEQ ,T_MUSER.INS_DATETIME ,T_MUSER.PC_INFO ,T_MUSER.INDIVIDUAL_GROUP_SETTING FROM T_MUSER ";

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            SQLiteCommand cmd = new SQLiteCommand(sql);
            // This method closes the reader itself after the first pass, before any helper query
            // runs.
            SQLiteDataReader sqlDataReader = connection.ExecQuery(cmd);
            Collection<UserSettingDataModel> listDtModel = new Collection<UserSettingDataModel>();

            if (sqlDataReader.HasRows)
            {
                // mdbDataReader内の全レコードを読み込む
                while (sqlDataReader.Read())
                {
                    _userDataModel = new UserSettingDataModel();
                    _userDataModel.UserSeq = Convert.ToInt32(sqlDataReader["USER_SEQ"]);
                    _userDataModel.AccessLevel = (int)sqlDataReader["ACCESS_LEVEL"];
                    _userDataModel.OperateLevel = (int)sqlDataReader["OPERATE_LEVEL"];
                    _userDataModel.CameraPartSeq = (int)sqlDataReader["CAMERA_PART_SEQ"];
                    _userDataModel.GroupPartSeq = (int)sqlDataReader["GROUP_PART_SEQ"];
                    _userDataModel.SequencePartSeq = (int)sqlDataReader["SEQUENCE_PART_SEQ"];
                    _userDataModel.MapPartSeq = (int)sqlDataReader["MAP_PART_SEQ"];
                    _userDataModel.StartMonitorStatus = Convert.ToInt32(sqlDataReader["START_MONITOR_STATUS"]);
                    _userDataModel.StartMonitorGroup = (int)sqlDataReader["START_GROUP_SEQ"];
                    _userDataModel.StartMonitorSequence = (int)sqlDataReader["START_SEQUENCE_SEQ"];
                    _userDataModel.UpdatePassDateTime = Convert.ToDateTime(sqlDataReader["UPD_PASS_DATETIME"]);
                    _userDataModel.UserClassification = Convert.ToInt32(sqlDataReader["USER_CLASSIFICATION"]);
                    _userDataModel.MaxMonitorInfo.OpeMonitorMax =
                        Convert.ToInt32(sqlDataReader["OPE_MONITOR_MAX"]);
                    _userDataModel.MaxMonitorInfo.LiveMonitorMax =
                        Convert.ToInt32(sqlDataReader["LIVE_MONITOR_MAX"]);
                    _userDataModel.MaxMonitorInfo.Live1MonitorMax =
                        Convert.ToInt32(sqlDataReader["LIVE_MONITOR1_MAX"]);
                    _userDataModel.MaxMonitorInfo.Live2MonitorMax =
                        Convert.ToInt32(sqlDataReader["LIVE_MONITOR2_MAX"]);
                    _userDataModel.MaxMonitorInfo.Live3MonitorMax =
                        Convert.ToInt32(sqlDataReader["LIVE_MONITOR3_MAX"]);
                    // INS_DATETIME is read here, in User2ListForAsUserDBExecTrans, and in the
                    // read-back after AddUserDataExecTrans inserts a row.
                    _userDataModel.InsDateTime = Convert.ToDateTime(sqlDataReader["INS_DATETIME"]);
                    _userDataModel.PcInfo = (string)sqlDataReader["PC_INFO"];
                    _userDataModel.IndividualGroupSetting =
                        Convert.ToInt32(sqlDataReader["INDIVIDUAL_GROUP_SETTING"]);
                    listDtModel.Add(_userDataModel);
                }
            }
            // Closed before the per-user helper queries, for the same single-reader reason as in
            // UserListExecTrans.
            sqlDataReader.Close();

            //カメラグループ
            _collectionUserDataModel = new Collection<UserSettingDataModel>();
            // Part lookups as in UserListExecTrans. The all-enabled group, sequence and map cases
            // also get empty lists here.
            foreach (UserSettingDataModel st in listDtModel)
            {
                _userDataModel = new UserSettingDataModel();
                _userDataModel = st;
                _userDataModel.AllEnabledFlag = GetAllEnabledFlag(connection, st.CameraPartSeq);
                if (_userDataModel.AllEnabledFlag == false)
                {
                    _userDataModel.CameraPartInfo = GetCameraPartInfo(connection, st.CameraPartSeq);
                }
                else
                {
                    _userDataModel.CameraPartInfo = GetCameraPartInfo(connection);
                }
                
                _userDataModel.AllGroupEnabledFlag = GetAllGroupEnabledFlag(connection, st.GroupPartSeq);
                if (_userDataModel.AllGroupEnabledFlag == false)
                {
                    _userDataModel.GroupPartInfo = GetGroupPartInfo(connection, st.GroupPartSeq);
                }
                else
                {
                    _userDataModel.GroupPartInfo = new Collection<int>();
                }

                //シーケンスグループ
                _userDataModel.AllSequenceEnabledFlag = GetAllSequenceEnabledFlag(connection, st.SequencePartSeq);
                if (_userDataModel.AllSequenceEnabledFlag == false)
                {
                    _userDataModel.SequencePartInfo = GetSequencePartInfo(connection, st.SequencePartSeq);
                }
                else
                {
                    _userDataModel.SequencePartInfo = new Collection<int>();
                }

                //マップ
                _userDataModel.AllMapEnabledFlag = GetAllMapEnabledFlag(connection, st.MapPartSeq);
                if (_userDataModel.AllMapEnabledFlag == false)
                {
                    _userDataModel.MapPartInfo = GetMapPartInfo(connection, st.MapPartSeq);
                }
                else
                {
                    _userDataModel.MapPartInfo = new Collection<int>();
                }

                _collectionUserDataModel.Add(_userDataModel);
            }
        }

        /// <summary>
        /// ユーザーマスタ取得処理　トランザクション管理版（全ユーザー読み込み）
        /// </summary>
        /// <date>2012/04/05</date>
        public void AllUserListExecTrans(SQLiteDBConnection connection)
        {
            // Fills CollectionAllUserDataModel from the T_MUSER/T_MUSER2 join. No USER_SEQ or
            // ADMIN_FLG filter is applied and no part lookups run, so CameraPartSeq is the only
            // part key set on each model and the flags stay at their defaults.
            APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.UserDataExecTrans()");
            
            // The cap is one more than MaxUser. With MaxUser 10 the query ends in "LIMIT 11". With
            // MaxUser left at 0 it reads at most one row.
            int maxUser = MaxUser + 1;
            String sql = "SELECT  T_MUSER.USER_SEQ,T_MUSER2.USER_ID,T_MUSER2.PASSWORD,T_MUSER.ACCESS_LEVEL,T_MUSER.OPERATE_LEVEL,T_MUSER.CAMERA_PART_SEQ,T_MUSER.START_MONITOR_STATUS,T_MUSER.START_GROUP_SEQ,T_MUSER.START_SEQUENCE_SEQ ,T_MUSER.UPD_PASS_DATETIME ,T_MUSER.USER_CLASSIFICATION,T_MUSER.OPE_MONITOR_MAX ,T_MUSER.LIVE_MONITOR_MAX ,T_MUSER.LIVE_MONITOR1_MAX ,T_MUSER.LIVE_MONITOR2_MAX ,T_MUSER.LIVE_MONITOR3_MAX ,T_MUSER2.ADMIN_FLG ,T_MUSER.INDIVIDUAL_GROUP_SETTING FROM T_MUSER INNER JOIN T_MUSER2 ON T_MUSER.USER_SEQ = T_MUSER2.USER_SEQ " 
     +  "ORDER BY T_MUSER2.USER_ID LIMIT " + maxUser;
            
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            SQLiteCommand cmd = new SQLiteCommand(sql);
            SQLiteDataReader sqlDataReader = connection.ExecQuery(cmd);

            // The collection is replaced before reading, so an empty table leaves an empty,
            // non-null list rather than the previous contents.
            _collectionAllUserDataModel = new Collection<UserDataModel>();
            if (sqlDataReader.HasRows)
            {
                // mdbDataReader内の全レコードを読み込む
                while (sqlDataReader.Read())
                {
                    _allUserDataModel = new UserDataModel();
                    _allUserDataModel.UserSeq = Convert.ToInt32(sqlDataReader["USER_SEQ"]);
                    _allUserDataModel.UserId = (string)sqlDataReader["USER_ID"];
                    String decodePassword = "";
                    // Decoded the same way as in UserListExecTrans. NewPassword and OldPassword
                    // start equal.
                    AsDB.DBCommon.TDesToString((String)sqlDataReader["PASSWORD"], out decodePassword);
                    _allUserDataModel.NewPassword = decodePassword;
                    _allUserDataModel.OldPassword = decodePassword;
                    _allUserDataModel.AccessLevel = (int)sqlDataReader["ACCESS_LEVEL"];
                    _allUserDataModel.OperateLevel = (int)sqlDataReader["OPERATE_LEVEL"];
                    _allUserDataModel.CameraPartSeq = (int)sqlDataReader["CAMERA_PART_SEQ"];
                    _allUserDataModel.StartMonitorStatus = Convert.ToInt32(sqlDataReader["START_MONITOR_STATUS"]);
                    _allUserDataModel.StartMonitorGroup = (int)sqlDataReader["START_GROUP_SEQ"];
                    _allUserDataModel.StartMonitorSequence = (int)sqlDataReader["START_SEQUENCE_SEQ"];
                    _allUserDataModel.UpdatePassDateTime = Convert.ToDateTime(sqlDataReader["UPD_PASS_DATETIME"]);
                    _allUserDataModel.UserClassification = Convert.ToInt32(sqlDataReader["USER_CLASSIFICATION"]);
                    _allUserDataModel.MaxMonitorInfo.OpeMonitorMax =
                        Convert.ToInt32(sqlDataReader["OPE_MONITOR_MAX"]);
                    _allUserDataModel.MaxMonitorInfo.LiveMonitorMax =
                        Convert.ToInt32(sqlDataReader["LIVE_MONITOR_MAX"]);
                    _allUserDataModel.MaxMonitorInfo.Live1MonitorMax =
                        Convert.ToInt32(sqlDataReader["LIVE_MONITOR1_MAX"]);
                    _allUserDataModel.MaxMonitorInfo.Live2MonitorMax =
                        Convert.ToInt32(sqlDataReader["LIVE_MONITOR2_MAX"]);
                    _allUserDataModel.MaxMonitorInfo.Live3MonitorMax =
                        Convert.ToInt32(sqlDataReader["LIVE_MONITOR3_MAX"]);
                    _allUserDataModel.AdminFlag = Convert.ToInt32(sqlDataReader["ADMIN_FLG"]);
                    _allUserDataModel.IndividualGroupSetting =
                        Convert.ToInt32(sqlDataReader["INDIVIDUAL_GROUP_SETTING"]);
                    // Each row becomes a separate object, and _allUserDataModel ends up pointing
                    // at the last one added.
                    _collectionAllUserDataModel.Add(_allUserDataModel);
                }
            }
            sqlDataReader.Close();
        }

        /// <summary>
        /// ユーザーマスタ取得処理　トランザクション管理版（特一連携）
        /// </summary>
        /// <date>2012/04/05</date>
        public void User2ListForAsUserDBExecTrans(SQLiteDBConnection connection)
        {
            // Reads every T_MUSER2 row, ordered by USER_ID, into CollectionUserDataModel. Only the
            // T_MUSER2 columns are set, so T_MUSER settings, part keys and part lists stay at the
            // model defaults.
            APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.UserDataExecTrans()");
            
            // SELECT * means each column named below must exist in T_MUSER2. Any other columns are
            // returned but ignored.
            String sql ="SELECT * FROM T_MUSER2 ORDER BY USER_ID ";

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            SQLiteCommand cmd = new SQLiteCommand(sql);
            SQLiteDataReader sqlDataReader = connection.ExecQuery(cmd);

            _collectionUserDataModel = new Collection<UserSettingDataModel>();
            if (sqlDataReader.HasRows)
            {
                // mdbDataReader内の全レコードを読み込む
                while (sqlDataReader.Read())
                {
                    _userDataModel = new UserSettingDataModel();
                    _userDataModel.UserSeq = Convert.ToInt32(sqlDataReader["USER_SEQ"]);
                    _userDataModel.UserId = (string)sqlDataReader["USER_ID"];
                    String decodePassword = "";
                    AsDB.DBCommon.TDesToString((String)sqlDataReader["PASSWORD"], out decodePassword);
                    _userDataModel.NewPassword = decodePassword;
                    _userDataModel.OldPassword = decodePassword;
                    _userDataModel.OperateLevel = (int)sqlDataReader["OPERATE_LEVEL"];
                    _userDataModel.AdminFlag = Convert.ToInt32(sqlDataReader["ADMIN_FLG"]);
                    _userDataModel.InsDateTime = Convert.ToDateTime(sqlDataReader["INS_DATETIME"]);
                    _userDataModel.PcInfo = (string)sqlDataReader["PC_INFO"];
                    // No second pass runs, so these models carry no part flags or lists.
                    _collectionUserDataModel.Add(_userDataModel);
                }
            }
            sqlDataReader.Close();
        }

        /// <summary>
        /// ユーザー追加　トランザクション管理版
        /// </summary>
        /// <param name="connection">SQLite接続情報</param>
        /// <date>2011/11/01</date>
        public void AddUserDataExecTrans(SQLiteDBConnection connection)
        {
            // Creates the T_MUSER half of an account. The steps run in a fixed order: validate the
            // start monitor keys, insert four part masters to obtain their keys, resolve the MAC
            // address, insert T_MUSER and read it back into _user2DataModel, then write the
            // allowed-item rows. Any thrown exception stops the sequence at that step.
            APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.AddUserDataExecTrans()");
            //スタートモニタSEQによる存在確認
            if (_userDataModel.StartMonitorSequence != 0)
            {
                //存在しなかったら、エラー処理を行う
                if (new SqlSequenceSetting().ConfirmSequenceInfo(_userDataModel.StartMonitorSequence, connection) == 0)
                {
                    // A nonzero start sequence must be confirmed by
                    // SqlSequenceSetting.ConfirmSequenceInfo. A result of 0 rejects the add before
                    // anything is written. A value of 0 means no start sequence and skips the
                    // check.
                    throw new ArgumentException("スタートモニタシーケンスSEQがシーケンスグループに存在しません");
                }
            }

            // The same rule applies to the start group, checked through
            // SqlGroupSetting.ConfirmGroupInfo, before any insert.
            if (_userDataModel.StartMonitorGroup != 0)
            {
                //モニタグループに存在確認
                if (new SqlGroupSetting().ConfirmGroupInfo(_userDataModel.StartMonitorGroup, connection) == 0)
                {
                    throw new ArgumentException("スタートモニタグループSEQがカメラグループに存在しません");
                }
            }

            // パスワード暗号化と文字コードの変換をします
            String encodePassword = null;
            AsDB.DBCommon.StringToTDes(UserDataModels.NewPassword, out encodePassword);

            //カメラ権限管理マスタ　機器利用範囲フラグ
            int cameraPartFlag = AddCameraPartMaster(connection, UserDataModels.AllEnabledFlag);

            //カメラグループ
            int groupPart = AddGroupPartMaster(connection, UserDataModels.AllGroupEnabledFlag);

            //シーケンスグループ
            int sequencePart = AddSequencePartMaster(connection, UserDataModels.AllSequenceEnabledFlag);

            //マップ
            int mapPart = AddMapPartMaster(connection, UserDataModels.AllMapEnabledFlag);

            //MACアドレス取得
            String macAddress = String.Empty;
            try
            {
                // Takes the first interface that is neither loopback nor tunnel, in the order
                // GetAllNetworkInterfaces returns them. Its physical address string becomes the
                // account's PC_INFO.
                System.Net.NetworkInformation.NetworkInterface[] networkInterface = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();
                for (int Counter = 0; Counter < networkInterface.Length; Counter++)
                {
                    System.Net.NetworkInformation.NetworkInterface Network = networkInterface[Counter];
                    if (Network.NetworkInterfaceType != System.Net.NetworkInformation.NetworkInterfaceType.Loopback && Network.NetworkInterfaceType != System.Net.NetworkInformation.NetworkInterfaceType.Tunnel)
                    {
                        macAddress = Network.GetPhysicalAddress().ToString();
                        break;
                    }
                }
            }
            catch (Exception macAddressUpdateError)
            {
                APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.AddUserDataExecTrans() " + "MACアドレス取得失敗 " + macAddressUpdateError.Message);
                // Any exception while enumerating interfaces is logged and rethrown as
                // ArgumentNullException with parameter name MACAddress. That ends the add before
                // T_MUSER is written, but after the part master inserts above.
                throw new ArgumentNullException("MACAddress");
            }
            if (macAddress == string.Empty)
            {
                APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.AddUserDataExecTrans() " + "MACアドレス取得失敗");
                // If no qualifying interface exists, the string stays empty and the add ends with
                // the same exception.
                throw new ArgumentNullException("MACAddress");
            }
            //MACアドレスをハイフン区切りの形式に変換
            if (macAddress.Length == 12)
            {
                // PhysicalAddress.ToString gives twelve hex digits with no separators. They are
                // split into six two-character pairs joined by hyphens, 17 characters in all, and
                // that form is what PC_INFO stores.
                macAddress = string.Format("{0}-{1}-{2}-{3}-{4}-{5}",
                            macAddress.Substring(0, 2), 
                            macAddress.Substring(2, 2), 
                            macAddress.Substring(4,2), 
                            macAddress.Substring(6, 2), 
                            macAddress.Substring(8, 2), 
                            macAddress.Substring(10, 2));
            }
            else
            {
                APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.AddUserDataExecTrans() " + "MACアドレス取得失敗 桁数が異常");
                // Any other length, such as a longer hardware address, is rejected with the same
                // exception instead of being stored.
                throw new ArgumentNullException("MACAddress");
            }

            // Values are concatenated into the text, and the MAC string is the only quoted value.
            // The SELECT in the same command reads back the new row through last_insert_rowid().
            // USER_SEQ, INS_DATETIME and UPD_DATETIME are absent from the column list, so the
            // values read back are whatever the table filled in.
            String sql = "INSERT INTO T_MUSER " + 
                            "( " +
                                "ACCESS_LEVEL" + ",OPERATE_LEVEL" + ",CAMERA_PART_SEQ" + ",START_MONITOR_STATUS" + ",START_GROUP_SEQ" + ",START_SEQUENCE_SEQ" + ",USER_CLASSIFICATION" + ",OPE_MONITOR_MAX" + ",LIVE_MONITOR_MAX" +
                                ",LIVE_MONITOR1_MAX" + ",LIVE_MONITOR2_MAX" + ",LIVE_MONITOR3_MAX" + ",GROUP_PART_SEQ" + ",SEQUENCE_PART_SEQ" + ",MAP_PART_SEQ" + ",PC_INFO" + ",INDIVIDUAL_GROUP_SETTING" +
                            ")" +
                            "VALUES " +
                            "(" +
                                UserDataModels.AccessLevel + "," +
                                UserDataModels.OperateLevel + "," +
                                cameraPartFlag + "," +
                                UserDataModels.StartMonitorStatus + "," +
                                UserDataModels.StartMonitorGroup + "," +
                                UserDataModels.StartMonitorSequence + "," +
                                UserDataModels.UserClassification + ","  +
                                UserDataModels.MaxMonitorInfo.OpeMonitorMax + "," +
                                UserDataModels.MaxMonitorInfo.LiveMonitorMax + "," +
                                UserDataModels.MaxMonitorInfo.Live1MonitorMax + "," +
                                UserDataModels.MaxMonitorInfo.Live2MonitorMax + "," +
                                UserDataModels.MaxMonitorInfo.Live3MonitorMax + "," +
                                groupPart + "," +
                                sequencePart + "," +
                                mapPart + "," +
                                "'" + macAddress + "'," +
                                UserDataModels.IndividualGroupSetting +
                            ");" + 
                            "SELECT * FROM T_MUSER where ROWID = last_insert_rowid()";

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // One command both inserts and queries, so the reader returned by ExecQuery carries
            // the inserted row.
            SQLiteCommand cmd = new SQLiteCommand(sql);
            SQLiteDataReader sqlDataReader = connection.ExecQuery(cmd);

            // After an add, CollectionUserDataModel is an empty list. Nothing is added to it
            // below.
            _collectionUserDataModel = new Collection<UserSettingDataModel>();
            if (sqlDataReader.HasRows)
            {
                // mdbDataReader内の全レコードを読み込む
                while (sqlDataReader.Read())
                {
                    // The read-back returns the single inserted row. AddUserDataExecTrans2 needs
                    // this object and cannot run before it is filled.
                    _user2DataModel = new UserSettingDataModel();
                    _user2DataModel.UserSeq = Convert.ToInt32(sqlDataReader["USER_SEQ"]);
                    _user2DataModel.InsDateTime = Convert.ToDateTime(sqlDataReader["INS_DATETIME"]);
                    _user2DataModel.UpdateDateTime = Convert.ToDateTime(sqlDataReader["UPD_DATETIME"]);
                    _user2DataModel.PcInfo = (string)sqlDataReader["PC_INFO"];
                }
            }
            sqlDataReader.Close();

            //機器利用範囲が全てフラグ立っていない場合
            if (UserDataModels.AllEnabledFlag == false)
            {
                // For each allowed equipment, this inserts its T_MENABLE_EQUIP_INFO row, then
                // reads the largest ENABLE_EQUIP_SEQ as the key of that new row, and then links
                // each allowed camera to it. The read must stay between the equipment insert and
                // the camera inserts, or the cameras would attach to a different equipment row.
                foreach (UserDataCameraPartition userDataCameraPart in UserDataModels.CameraPartInfo)
                {
                    //カメラ権限管理マスタ　機器　マスタ追加
                    AddCameraPartEquipment(connection, cameraPartFlag, userDataCameraPart.CameraPartEquip);

                    //監視有効機器ＳＥＱ取得
                    int enableEquipMax = GetMaxEnableEquipSeq(connection);

                    //カメラ権限管理マスタ　カメラ　マスタ追加
                    foreach (int cameraId in userDataCameraPart.CameraPartCameraID)
                    {
                        // Each camera row carries both the new part key and the equipment row key.
                        // An equipment with an empty camera list gets only its equipment row.
                        AddCameraPartCameraId(connection, cameraPartFlag, enableEquipMax, cameraId);
                    }
                }
            }

            //機器グループがすべてフラグ立たないとき
            if (UserDataModels.AllGroupEnabledFlag == false)
            {
                // Group, sequence and map lists are written only when their part is not
                // all-enabled. An all-enabled part needs no T_MENABLE_* rows.
                foreach (int userGroupCameraId in UserDataModels.GroupPartInfo)
                {
                    AddGroupPartEquipment(connection, groupPart, userGroupCameraId);
                }
            }

            //シーケンスグループがすべてフラグ立たないとき
            if (UserDataModels.AllSequenceEnabledFlag == false)
            {
                foreach (int userSequenceCameraId in UserDataModels.SequencePartInfo)
                {
                    AddSequencePartEquipment(connection, sequencePart, userSequenceCameraId);
                }
            }

            //マップがすべてフラグ立たないとき
            if (UserDataModels.AllMapEnabledFlag == false)
            {
                foreach (int userMapCameraId in UserDataModels.MapPartInfo)
                {
                    AddMapPartEquipment(connection, mapPart, userMapCameraId);
                }
            }
        }

        /// <summary>
        /// ユーザー追加　トランザクション管理版(特一連携)
        /// </summary>
        /// <date>2012/04/05</date>
        /// <param name="connection">SQLite接続情報</param>
        /// <date>2011/11/01</date>
        public void AddUserDataExecTrans2(SQLiteDBConnection connection)
        {
            // Writes the T_MUSER2 half of a new account and must follow AddUserDataExecTrans on
            // the same instance. USER_SEQ, INS_DATETIME and PC_INFO are read from _user2DataModel,
            // which only that method fills. Called first, the _user2DataModel reads throw
            // NullReferenceException.
            APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.AddUserDataExecTrans2()");
            
            // パスワード暗号化と文字コードの変換をします
            String encodePassword = null;
            // The plain NewPassword is encoded by AsDB.DBCommon.StringToTDes. Only the encoded
            // text is bound to PASSWORD.
            AsDB.DBCommon.StringToTDes(UserDataModels.NewPassword, out encodePassword);

            // OPERATE_LEVEL and ADMIN_FLG are integers concatenated into the text. Every string
            // value goes in as a named parameter.
            String sql = "INSERT INTO T_MUSER2 " +
                            "(" +
                                "USER_SEQ,USER_ID,PASSWORD,OPERATE_LEVEL,ADMIN_FLG,INS_DATETIME,PC_INFO" +
                            ")" +
                            "VALUES " +
                            "(" +
                                 "@UserSeq," +
                                 "@UserId," +
                                 "@TDesPassword," +
                                 UserDataModels.OperateLevel + "," +
                                 UserDataModels.AdminFlag + "," +
                                 "datetime(@InsDateTime)" + "," +
                                 "@PcInfo" +
                            ")";

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            SQLiteCommand cmd = new SQLiteCommand(sql);
            // USER_SEQ is bound as text. SQLite stores it according to the column's declared type
            // affinity, so it links to the T_MUSER row of the same number.
            cmd.Parameters.Add("@UserSeq", DbType.String).Value = Convert.ToString(_user2DataModel.UserSeq);
            // A null ID, password or PC info is stored as an empty string rather than NULL.
            cmd.Parameters.Add("@UserId", DbType.String).Value = UserDataModels.UserId ?? String.Empty;
            cmd.Parameters.Add("@TDesPassword", DbType.String).Value = encodePassword ?? String.Empty;
            // The insert time is formatted as "yyyy-MM-dd HH:mm:ss" and passed through SQLite
            // datetime(), so T_MUSER2 gets the T_MUSER insert time to the second. Any fractional
            // seconds are dropped.
            cmd.Parameters.Add("@InsDateTime", DbType.String).Value = _user2DataModel.InsDateTime.ToString("yyyy-MM-dd HH:mm:ss");
            cmd.Parameters.Add("@PcInfo", DbType.String).Value = _user2DataModel.PcInfo ?? String.Empty;

            // ExecCommand runs the insert without returning rows. Nothing is read back for
            // T_MUSER2.
            connection.ExecCommand(cmd);
        }

        /// <summary>
        /// ユーザー情報更新　トランザクション管理版
        /// </summary>
        /// <param name="connection">SQLite接続情報</param>
        /// <date>2011/11/01</date>
        public void UpdateUserDataExecTrans(SQLiteDBConnection connection)
        {
            // Rewrites one account from UserDataModels. It validates the start keys, updates
            // T_MUSER and T_MUSER2 in one command, and rewrites each part's ALL_ENABLED_FLG. For
            // each part it then deletes the allowed-item rows and inserts the current list if the
            // part is not all-enabled. The part keys themselves are never changed here.
            APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.UpdateUserDataExecTrans()");

            //スタートモニタSEQによる存在確認
            if (_userDataModel.StartMonitorSequence != 0)
            {
                //存在しなかったら、エラー処理を行う
                if (new SqlSequenceSetting().ConfirmSequenceInfo(_userDataModel.StartMonitorSequence, connection) == 0)
                {
                    // Same existence checks as in AddUserDataExecTrans. Both run before any row is
                    // changed.
                    throw new ArgumentException("スタートモニタシーケンスSEQがシーケンスグループに存在しません");
                }
            }

            if (_userDataModel.StartMonitorGroup != 0)
            {
                //モニタグループに存在確認
                if (new SqlGroupSetting().ConfirmGroupInfo(_userDataModel.StartMonitorGroup, connection) == 0)
                {
                    // A nonzero start group missing from the groups ends the update before the
                    // command is built.
                    throw new ArgumentException("スタートモニタグループSEQがカメラグループに存在しません");
                }
            }


            // パスワード暗号化と文字コードの変換をします
            String encodePassword = null;
            // NewPassword is re-encoded on every update, so it must hold the full plain password
            // even when unchanged. The readers leave it in that state.
            AsDB.DBCommon.StringToTDes(UserDataModels.NewPassword, out encodePassword);

             // The shared command is cleared first. Otherwise each call would append another set
             // of same-named parameters to the previous ones.
             sqlUpdateUsrtInfo.Parameters.Clear();
             sqlUpdateUsrtInfo.Parameters.Add("@UserId", DbType.String).Value = UserDataModels.UserId;
             sqlUpdateUsrtInfo.Parameters.Add("@TDesPassword", DbType.String).Value = encodePassword;
             sqlUpdateUsrtInfo.Parameters.Add("@AccessLevel", DbType.Int32).Value = UserDataModels.AccessLevel;
             sqlUpdateUsrtInfo.Parameters.Add("@OperateLevel", DbType.Int32).Value = UserDataModels.OperateLevel;     
             sqlUpdateUsrtInfo.Parameters.Add("@StartMonitorStatus", DbType.Int32).Value = UserDataModels.StartMonitorStatus;
             sqlUpdateUsrtInfo.Parameters.Add("@StartMonitorGroup", DbType.Int32).Value = UserDataModels.StartMonitorGroup;
             sqlUpdateUsrtInfo.Parameters.Add("@StartMonitorSequence", DbType.Int32).Value = UserDataModels.StartMonitorSequence;
             sqlUpdateUsrtInfo.Parameters.Add("@UpdatePassDateTime", DbType.DateTime).Value = UserDataModels.UpdatePassDateTime; 
             sqlUpdateUsrtInfo.Parameters.Add("@UserSeq", DbType.Int32).Value = UserDataModels.UserSeq;
             // USER_CLASSIFICATION, ADMIN_FLG and INDIVIDUAL_GROUP_SETTING are bound as
             // DbType.Byte, so their values must fit in 0 to 255.
             sqlUpdateUsrtInfo.Parameters.Add("@UserClassification", DbType.Byte).Value = UserDataModels.UserClassification;
             sqlUpdateUsrtInfo.Parameters.Add("@opeMonitorMax", DbType.Int32).Value = UserDataModels.MaxMonitorInfo.OpeMonitorMax;
             sqlUpdateUsrtInfo.Parameters.Add("@liveMonitorMax", DbType.Int32).Value = UserDataModels.MaxMonitorInfo.LiveMonitorMax;
             sqlUpdateUsrtInfo.Parameters.Add("@live1MonitorMax", DbType.Int32).Value = UserDataModels.MaxMonitorInfo.Live1MonitorMax;
             sqlUpdateUsrtInfo.Parameters.Add("@live2MonitorMax", DbType.Int32).Value = UserDataModels.MaxMonitorInfo.Live2MonitorMax;
             sqlUpdateUsrtInfo.Parameters.Add("@live3MonitorMax", DbType.Int32).Value = UserDataModels.MaxMonitorInfo.Live3MonitorMax;
             sqlUpdateUsrtInfo.Parameters.Add("@AdminFlag", DbType.Byte).Value = UserDataModels.AdminFlag;
             sqlUpdateUsrtInfo.Parameters.Add("@IndividualGroupSetting", DbType.Byte).Value = UserDataModels.IndividualGroupSetting;
            // The T_MUSER statement has no part key columns, so CAMERA_PART_SEQ and the others
            // keep pointing at the same part rows.
            String sql = "UPDATE T_MUSER SET ACCESS_LEVEL = @AccessLevel," +
                        "OPERATE_LEVEL = @OperateLevel," +
                        "START_MONITOR_STATUS = @StartMonitorStatus," +
                        "START_GROUP_SEQ = @StartMonitorGroup," +
                        "START_SEQUENCE_SEQ = @StartMonitorSequence," +
                        "UPD_PASS_DATETIME = @UpdatePassDateTime," +
                        "USER_CLASSIFICATION = @UserClassification," +
                        "OPE_MONITOR_MAX = @opeMonitorMax," +
                        "LIVE_MONITOR_MAX = @liveMonitorMax," +
                        "LIVE_MONITOR1_MAX = @live1MonitorMax," +
                        "LIVE_MONITOR2_MAX = @live2MonitorMax," +
                        "LIVE_MONITOR3_MAX = @live3MonitorMax," +
                        "INDIVIDUAL_GROUP_SETTING = @IndividualGroupSetting " +
                        "WHERE USER_SEQ = @UserSeq;";
            // The T_MUSER2 statement runs in the same command and changes only rows with ADMIN_FLG
            // 0 or 2. For any other flag value the ID, password, operate level and flag stay
            // unchanged, while the T_MUSER settings are still updated.
            sql+= "UPDATE T_MUSER2 SET USER_ID = @UserId,PASSWORD = @TDesPassword,OPERATE_LEVEL = @OperateLevel,ADMIN_FLG = @AdminFlag " +
                        "WHERE USER_SEQ = @UserSeq AND (ADMIN_FLG = 0 OR ADMIN_FLG = 2)";
            // The text is replaced on each call, while the command object and its connection
            // property persist.
            sqlUpdateUsrtInfo.CommandText = sql;

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // After the user rows, the four part flags are rewritten. Each Update...PartMaster
            // excludes part key 1, so an account on part 1 keeps that part's flag whatever it
            // sends.
            connection.ExecCommand(sqlUpdateUsrtInfo);
          
           
    
            //カメラ権限管理マスタ　更新
            UpdateCameraPartMaster(connection, UserDataModels.CameraPartSeq, UserDataModels.AllEnabledFlag);

            //カメラグループ更新
            UpdateGroupPartMaster(connection, UserDataModels.GroupPartSeq, UserDataModels.AllGroupEnabledFlag);

            //シーケンスグループ更新
            UpdateSequencePartMaster(connection, UserDataModels.SequencePartSeq, UserDataModels.AllSequenceEnabledFlag);

            //マップ更新
            UpdateMapPartMaster(connection, UserDataModels.MapPartSeq, UserDataModels.AllMapEnabledFlag);

           //カメラ権限管理マスタ　機器　更新前の削除
            DeleteCameraPartData(connection, Convert.ToString(UserDataModels.CameraPartSeq));

            //機器利用範囲が全てフラグ立っていない場合


            if (UserDataModels.AllEnabledFlag == false)
            {
                // Lists are rebuilt, not merged. DeleteCameraPartData has already removed this
                // part's T_MENABLE_EQUIP_INFO rows unconditionally, and they are re-inserted only
                // when the part is not all-enabled. Switching a part to all-enabled therefore
                // leaves it without equipment rows.
                foreach (UserDataCameraPartition userDataCameraPart in UserDataModels.CameraPartInfo)
                {

                    //カメラ権限管理マスタ　機器　マスタ追加
                    AddCameraPartEquipment(connection, UserDataModels.CameraPartSeq, userDataCameraPart.CameraPartEquip);

                    // Read right after each equipment insert, so the camera rows below link to
                    // that new T_MENABLE_EQUIP_INFO row.
                    int maxEnableEquiSeq = GetMaxEnableEquipSeq(connection);

                    //カメラ権限管理マスタ　カメラ　マスタ追加
                    foreach (int cameraId in userDataCameraPart.CameraPartCameraID)
                    {
                        AddCameraPartCameraId(connection, UserDataModels.CameraPartSeq, maxEnableEquiSeq, cameraId);
                    }
                }
            }


            //グループ　マスタ　機器　更新前の削除
            DeleteGroupPartData(connection, Convert.ToString(UserDataModels.GroupPartSeq));

            //機器グループがすべてフラグ立たないとき
            if (UserDataModels.AllGroupEnabledFlag == false)
            {
                // Same delete-then-insert pattern: DeleteGroupPartData has cleared the group list,
                // and it is refilled from GroupPartInfo. Sequences and maps follow in the same
                // way.
                foreach (int userGroupCameraId in UserDataModels.GroupPartInfo)
                {
                    AddGroupPartEquipment(connection, UserDataModels.GroupPartSeq, userGroupCameraId);
                }
            }

            //シーケンス　マスタ　機器　更新前の削除
            DeleteSequencePartData(connection, Convert.ToString(UserDataModels.SequencePartSeq));

            //シーケンスグループがすべてフラグ立たないとき
            if (UserDataModels.AllSequenceEnabledFlag == false)
            {
                foreach (int userSequenceCameraId in UserDataModels.SequencePartInfo)

                {
                    // Rows are inserted in the order of SequencePartInfo, with no check for
                    // duplicate values.
                    AddSequencePartEquipment(connection, UserDataModels.SequencePartSeq, userSequenceCameraId);
                }
            }

            //マップ　マスタ　機器　更新前の削除
            DeleteMapPartData(connection, Convert.ToString(UserDataModels.MapPartSeq));

            //マップがすべてフラグ立たないとき
            if (UserDataModels.AllMapEnabledFlag == false)
            {
                foreach (int userMapCameraId in UserDataModels.MapPartInfo)
                {
                    // Map rows go under the account's existing MAP_PART_SEQ, just as they did
                    // before the delete.
                    AddMapPartEquipment(connection, UserDataModels.MapPartSeq, userMapCameraId);
                }
            }
        }
        /// <summary>
        /// ユーザー削除　トランザクション管理版
        /// </summary>
        /// <param name="connection">SQLite接続情報</param>
        /// <date>2011/11/01</date>
        public void DeleteUserDataExecTrans(SQLiteDBConnection connection)
        {
            // Acts on every model in CollectionUserDataModel. If one of them is the auto-login
            // user, auto-login moves to USER_SEQ 1. Then each of the four part master tables is
            // cleared of their rows, provided IsDeletable finds a row there with DELETE_ENABLE_FLG
            // 1. The statements touch only those part tables and T_MSYSTEM_SETTING.
            APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.DeleteUserDataExecTrans()");

            int i = 1;
            String arrayDeleteUser = null;
            String arrayDeleteCameraPart = null;
            String arrayDeleteGroupPart = null;
            String arrayDeleteSequencePart = null;
            String arrayDeleteMapPart = null;
            // The count decides the separator: every model except the last gets a trailing comma.
            int iCnt = CollectionUserDataModel.Count;

            foreach (UserSettingDataModel userDataModel in CollectionUserDataModel)
            {
                // Example with UserSeq 5, 7 and 9, so iCnt is 3. For the first two, i is 1 and 2,
                // which gives "5,7,". The third model appends "9", giving "5,7,9". The four part
                // lists are built the same way and in the same order.
                if (i < iCnt)
                {
                    arrayDeleteUser = arrayDeleteUser + userDataModel.UserSeq + ",";
                    arrayDeleteCameraPart = arrayDeleteCameraPart + userDataModel.CameraPartSeq + ",";
                    arrayDeleteGroupPart = arrayDeleteGroupPart + userDataModel.GroupPartSeq + ",";
                    arrayDeleteSequencePart = arrayDeleteSequencePart + userDataModel.SequencePartSeq + ",";
                    arrayDeleteMapPart = arrayDeleteMapPart + userDataModel.MapPartSeq + ",";
                }
                else
                {
                    arrayDeleteUser = arrayDeleteUser + userDataModel.UserSeq;
                    arrayDeleteCameraPart = arrayDeleteCameraPart + userDataModel.CameraPartSeq;
                    arrayDeleteGroupPart = arrayDeleteGroupPart + userDataModel.GroupPartSeq;
                    arrayDeleteSequencePart = arrayDeleteSequencePart + userDataModel.SequencePartSeq;
                    arrayDeleteMapPart = arrayDeleteMapPart + userDataModel.MapPartSeq; 
                }
                i++;
            }

            //自動ログイン利用ユーザを削除されないかチェック
            if (ConfirmAutoLoginCheck(connection, arrayDeleteUser) == 1)
            {
                //削除されてしまう場合は、Seq1のユーザを自動ログインに設定
                UpdateAutoLoginUser(connection);
            }

            //機器利用範囲SEQを削除
            String sql = "DELETE FROM T_MCAMERA_PART WHERE CAMERA_PART_SEQ IN (" + arrayDeleteCameraPart + ") AND DELETE_ENABLE_FLG = 1 ";

            // The auto-login check has already run before any delete. If a listed user holds
            // auto-login, every T_MSYSTEM_SETTING row now points at USER_SEQ 1.
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // IsDeletable and the DELETE use the same IN list. The DELETE repeats
            // DELETE_ENABLE_FLG = 1, so flag-0 rows survive even when another listed row lets the
            // statement run. Example: parts 3 (flag 0) and 4 (flag 1) make IsDeletable true, and
            // only part 4 is removed.
            if (IsDeletable(connection, "T_MCAMERA_PART", "CAMERA_PART_SEQ IN (" + arrayDeleteCameraPart + ")"))
            {
                connection.ExecCommand(sql);
            }
            //機器グループSEQを削除
            sql = "DELETE FROM T_MGROUP_PART WHERE GROUP_PART_SEQ IN (" + arrayDeleteGroupPart + ") AND DELETE_ENABLE_FLG = 1 ";

            // Same two-step rule for the group parts: check for a deletable row, then delete only
            // the rows whose flag is 1.
            if (IsDeletable(connection, "T_MGROUP_PART", "GROUP_PART_SEQ IN (" + arrayDeleteGroupPart + ")"))
            {
                connection.ExecCommand(sql);
            }

            //シーケンスグループSEQを削除
            sql = "DELETE FROM T_MSEQUENCE_PART WHERE SEQUENCE_PART_SEQ IN (" + arrayDeleteSequencePart + ") AND DELETE_ENABLE_FLG = 1 ";

            // Same rule for the sequence parts.
            if (IsDeletable(connection, "T_MSEQUENCE_PART", "SEQUENCE_PART_SEQ IN (" + arrayDeleteSequencePart + ")"))
            {
                connection.ExecCommand(sql);
            }

            //マップSEQを削除
            sql = "DELETE FROM T_MMAP_PART WHERE MAP_PART_SEQ IN (" + arrayDeleteMapPart + ") AND DELETE_ENABLE_FLG = 1 ";

            // Same rule for the map parts, the last of the four tables.
            if (IsDeletable(connection, "T_MMAP_PART", "MAP_PART_SEQ IN (" + arrayDeleteMapPart + ")"))
            {
                connection.ExecCommand(sql);
            }
        }



        /// <summary>
        /// 削除可能なレコードかをチェックする
        /// </summary>
        /// <param name="connection">SQLite接続情報</param>
        /// <param name="tableName">チェックするテーブル名</param>
        /// <param name="where">SQLのWHERE文</param>
        /// <returns>削除可能な場合は真</returns>
        /// <date>2011/11/15</date>
        private bool IsDeletable(SQLiteDBConnection connection, string tableName, string where)
        {
            // Returns true if any row matching the WHERE text has DELETE_ENABLE_FLG 1. The loop
            // still reads to the end once true is found. No matching rows, or all flags 0, give
            // false. Table name and condition are inserted into the text as given.
            APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.IsDeletable() " + tableName);

            bool result = false;

            //引数列の検索実行
            String exec = "SELECT * FROM " + tableName + " WHERE " + where;
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
               SQLiteCommand cmd = new SQLiteCommand(exec);
            SQLiteDataReader sqlDataReader = connection.ExecQuery(cmd);

            //レコードが存在するかどうか
            if (sqlDataReader.HasRows)
            {
                while (sqlDataReader.Read())
                {
                    //削除可能フラグが１であればTrueを返す
                    if (Convert.ToInt32(sqlDataReader["DELETE_ENABLE_FLG"]) == 1)
                    {
                        // Once true, result stays true. Later flag-0 rows do not reset it.
                        result = true;
                    }
                }
            }
            sqlDataReader.Close();
            APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.IsDeletable()");
            return result;
        }

        /// <summary>
        /// 自動ログインに設定されているユーザを削除されないかチェック　トランザクション管理版
        /// </summary>
        /// <param name="connection">SQLite接続情報</param>
        /// <date>2011/11/01</date>
        public void ConfirmAutoLogOnCheckExecTrans(SQLiteDBConnection connection)
        {
            // Counts the T_MSYSTEM_SETTING rows that name one of the users in
            // CollectionUserDataModel as auto-login user and stores the count in RepetitionCount.
            // A nonzero count means the selection includes the auto-login user. The database is
            // not changed.
            APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.CameraGroupExecTrans()");
           
            String arrayDelete = null;
            int iCnt = _collectionUserDataModel.Count;
            int i = 1;

            //検索条件用のカンマ区切り文字列の作成
            foreach (UserDataModel st in _collectionUserDataModel)
            {
                // Builds the same comma list as DeleteUserDataExecTrans. For example, UserSeq 2
                // and 4 give "2,4".
                if (i < iCnt)
                {
                    arrayDelete = arrayDelete + Convert.ToString(st.UserSeq) + ",";
                }
                else
                {
                    arrayDelete = arrayDelete + Convert.ToString(st.UserSeq);
                }
                i++;
            }

            //引数列の検索実行
            String exec = "SELECT COUNT (*) AS COUNT FROM T_MSYSTEM_SETTING WHERE AUTO_LOGIN_USER_SEQ IN (" + arrayDelete + ")";
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
               SQLiteCommand cmd = new SQLiteCommand(exec);
            SQLiteDataReader reader = connection.ExecQuery(cmd);

            //レコードが存在するかどうか
            if (reader.HasRows)
            {
                while (reader.Read())
                {
                    // COUNT(*) without GROUP BY returns exactly one row, so RepetitionCount is set
                    // on every call, to 0 when no user matches.
                    _repetitionCount = Convert.ToInt32(reader["COUNT"]);
                }
            }
            reader.Close();
        }

        /// <summary>
        /// ユーザーID重複チェック　トランザクション管理版
        /// </summary>
        /// <param name="connection">SQLite接続情報</param>
        /// <date>2011/11/01</date>

        public void RepetitionUserIdCheckExecTrans(SQLiteDBConnection connection)
        {
            // Counts the T_MUSER2 rows that use the same USER_ID as UserDataModels under a
            // different USER_SEQ. RepetitionCount 0 means the ID is free. Excluding the model's
            // own USER_SEQ lets an unchanged ID pass during an update. A UserSeq that matches no
            // row, such as 0, compares the ID against every row.
            APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.CameraGroupExecTrans()");
            
            // SQL Injection Countermeasure
            //  ConvertSingleQuoteの実施
            string convertUserId = AsDB.DBCommon.ConvertSingleQuote(UserDataModels.UserId);
            
            
            // The ID passes through AsDB.DBCommon.ConvertSingleQuote before it is placed between
            // single quotes. UserSeq is concatenated as a number.
            String sql = "SELECT COUNT(*) COUNT FROM T_MUSER2 WHERE USER_ID = '" + convertUserId + "' AND USER_SEQ <> " + UserDataModels.UserSeq;
            
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
               SQLiteCommand cmd = new SQLiteCommand(sql);
            SQLiteDataReader sqlDataReader = connection.ExecQuery(cmd);

            // CollectionUserDataModel is replaced by an empty list as part of this check, so any
            // selection stored there beforehand is gone afterwards.
            _collectionUserDataModel = new Collection<UserSettingDataModel>();
            if (sqlDataReader.HasRows)
            {
                // mdbDataReader内の全レコードを読み込む
                while (sqlDataReader.Read())
                {
                    // The single COUNT row always arrives, so RepetitionCount is refreshed on
                    // every call.
                    _repetitionCount = Convert.ToInt32(sqlDataReader["COUNT"]);
                }
            }
            sqlDataReader.Close();
        }

        /// <summary>
        /// アカウント機器の利用状況を取得する処理
        /// </summary>
        /// <param name="dbConnect">SQLite接続情報</param>
        /// <date>2012/04/15</date>
        public void GetCameraUsageFromEnableCamera(SQLiteDBConnection dbConnect)
        {
            // Sets EquipmentUsage for EquipmentId. It stays NotUse unless T_MENABLE_EQUIP_INFO
            // holds at least one row for that equipment, in which case it becomes
            // UsedByEnableCamera.
            APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlEquipmentSetting.GetCameraUsageFromPart()");

            this._equipmentUsage = EquipmentUsageStatus.NotUse;
            // command and enableCamera are parallel arrays: check i yields status i. The loop
            // stops at the first check with a positive count, so earlier entries win. A new check
            // needs an entry in both arrays at the same index.
            SQLiteCommand[] command = {  this.sqlGetEnableEquipUsage};
            EquipmentUsageStatus[] enableCamera = {EquipmentUsageStatus.UsedByEnableCamera};
                
            //利用確認および応答値の設定
            for (int i = 0; i < command.Length; i++)
            {
                // The parameter object is shared by the prepared command, so only its value
                // changes between calls.
                command[i].Parameters["@EQUIPMENT_ID"].Value = this._equipmentId;
                using (SQLiteDataReader reader = dbConnect.ExecQuery(command[i]))
                {
                    try
                    {
                        // COUNT(*) returns exactly one row, so a single Read reaches USAGES.
                        reader.Read();
                        if (Convert.ToInt32(reader["USAGES"]) > 0)
                        {
                            this._equipmentUsage = enableCamera[i];
                            break;
                        }
                    }
                    finally
                    {
                        reader.Close();
                    }
                }
            }
        }


        /// <summary>
        /// アカウント機器のエリア監視対象機器を削除する
        /// </summary>
        /// <param name="dbConnect">SQLite接続情報</param>
        /// <date>2012/04/15</date>
        public void DeleteEnableFishEyeCamera(SQLiteDBConnection dbConnect)
        {
            // Removes CameraId from every camera part's allowed list in T_MENABLE_CAMERA_INFO with
            // one statement. The command array holds a single entry, so the loop body runs once.
            APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.DeleteEnableFishEyeCamera()");

            SQLiteCommand[] command = { this.sqlDeleteEnableCameraInfo };
                
            for (int i = 0; i < command.Length; i++)
            {
                command[i].Parameters["@CAMERA_ID"].Value = this._cameraId;
                SQLiteCommand cmd = command[i];
                {
                    try
                    {
                        // No rows deleted is not an error. The statement simply affects nothing.
                        dbConnect.ExecCommand(cmd);
                    }
                    finally
                    {
                    }
                }
            }
        }

        /// <summary>
        /// アカウント機器のエリア監視対象機器を追加する
        /// </summary>
        /// <param name="dbConnect">SQLite接続情報</param>
        /// <date>2012/04/15</date>
        public void AddEnableFishEyeCamera(SQLiteDBConnection dbConnect)
        {
            // Adds CameraId under every allowed-equipment row of EquipmentId. Each
            // T_MENABLE_EQUIP_INFO row for that equipment gets one T_MENABLE_CAMERA_INFO row with
            // the same CAMERA_PART_SEQ and ENABLE_EQUIP_SEQ. Rows are buffered and the reader
            // closed before the inserts run.
            this.sqlGetEnableEquipInfo.Parameters["@EQUIPMENT_ID"].Value = this._equipmentId;
            SQLiteDataReader reader = dbConnect.ExecQuery(this.sqlGetEnableEquipInfo);
            int count = 0;
            // The two dictionaries are keyed by read order 0, 1, 2 and so on, and hold each row's
            // equipment key and part key under the same index. The insert loop depends on the keys
            // running consecutively from 0.
            Dictionary<int, int> enableEquipSeq = new Dictionary<int, int>();
            Dictionary<int, int> cameraPartSeq = new Dictionary<int, int>();
            try
            {
                while (reader.Read())
                {
                    int equipSeq = Convert.ToInt32(reader["ENABLE_EQUIP_SEQ"]);
                    enableEquipSeq.Add(count, equipSeq);
                    int camSeq = Convert.ToInt32(reader["CAMERA_PART_SEQ"]);
                    cameraPartSeq.Add(count, camSeq);
                    count++;
                }
            }
            finally
            {
                // The finally block closes the reader even if a conversion throws midway. Any rows
                // already buffered are then not inserted.
                reader.Close();
            }

            // No matching equipment rows means count stays 0 and nothing is inserted.
            for (int i = 0; i < enableEquipSeq.Count; i++)
            {
                int equipSeq = enableEquipSeq[i];
                int camSeq = cameraPartSeq[i];
                // Each camera row is tied to both the part and the exact equipment row it was read
                // with.
                AddCameraPartCameraId(dbConnect, camSeq, equipSeq, this._cameraId);
            }
        }

        /// <summary>
        /// アカウント機器のエリア監視対象機器と登録カメラを比較する
        /// </summary>
        /// <param name="dbConnect">SQLite接続情報</param>
        /// <date>2012/04/15</date>
        public void CompareEnableCameraAndRegiCamera(SQLiteDBConnection dbConnect)
        {
            //登録カメラ数
            SQLiteDataReader reader = dbConnect.ExecQuery(this.sqlCountCamera);
            // For each camera part of EquipmentId, decides whether its allowed-camera list now
            // matches a target count. A matching part is marked all-enabled and its equipment list
            // cleared. The target is the T_MCAMERA count minus three for every T_MEQUIPMENT row
            // whose FOUR_STREAM_MODE is 2.
            int registerCameraCount = 0;
            try
            {
                reader.Read();
                registerCameraCount = Convert.ToInt32(reader["USAGES"]);
            }
            finally
            {
                // Closed in finally so the next query starts with no reader open, even after a
                // failed Read.
                reader.Close();
            }

            //機器管理「機器カメラ通信モード」カメラ対応の機器
            this.sqlCountFourStreamModeEquip.Parameters["@FOUR_STREAM_MODE"].Value = 2;
            // The parameter set just above selects equipment whose FOUR_STREAM_MODE is 2.
            reader = dbConnect.ExecQuery(this.sqlCountFourStreamModeEquip);
            int cameraEquipment = 0;
            try
            {
                reader.Read();
                cameraEquipment = Convert.ToInt32(reader["USAGES"]);
            }
            finally
            {
                reader.Close();
            }

            //アカウント機器のエリア監視対象機器情報を取得(機器IDから取得)
            this.sqlGetEnableEquipInfo.Parameters["@EQUIPMENT_ID"].Value = this._equipmentId;
            // Lists the parts that hold EquipmentId. Each part is then checked separately.
            reader = dbConnect.ExecQuery(this.sqlGetEnableEquipInfo);
            int count = 0;
            List<int> enableEquipCameraPart = new List<int>();
            try
            {
                while (reader.Read())
                {
                    int camSeq = Convert.ToInt32(reader["CAMERA_PART_SEQ"]);
                    enableEquipCameraPart.Add(camSeq);
                    count++;
                }
            }
            finally
            {
                reader.Close();
            }

            //エリア監視対象機器数を取得してカウントする(カメラ登録有りかで判定)
            foreach (int cameraPartSeq in enableEquipCameraPart)
            {
                // Each part's T_MENABLE_CAMERA_INFO count is compared against the same target.
                this.sqlCountEnableCameraUsage.Parameters["@CAMERA_PART_SEQ"].Value = cameraPartSeq;
                reader = dbConnect.ExecQuery(this.sqlCountEnableCameraUsage);
                int enableCameraCount = 0;
                try
                {
                    reader.Read();
                    enableCameraCount = Convert.ToInt32(reader["USAGES"]);
                }
                finally
                {
                    reader.Close();
                }

                //カメラ登録有りを比較して同じならアカウント機器管理「機器利用範囲」を「全て」にする
                bool allEnabledFlag = false;
                // Example: 20 registered cameras and 2 equipment rows in mode 2 give a target of
                // 20 − 2 × 3 = 14. A part with 14 allowed-camera rows becomes all-enabled, and one
                // with 13 does not.
                if (enableCameraCount == (registerCameraCount - (cameraEquipment * 3)))
                {
                    // On a match the part's flag is written as 1 and its T_MENABLE_EQUIP_INFO rows
                    // are deleted. Without a match the flag is still written, as 0. Neither write
                    // changes part key 1, which UpdateCameraPartMaster excludes.
                    allEnabledFlag = true;
                }

                //カメラ登録数と一致したら
                if (allEnabledFlag == true)
                {
                    //アカウント機器管理「機器利用範囲」を「全て」に変更
                    UpdateCameraPartMaster(dbConnect, cameraPartSeq, allEnabledFlag);
                    //中間テーブルの機器を全削除
                    DeleteCameraPartData(dbConnect, Convert.ToString(cameraPartSeq));
                }
                else
                {
                    //変更なし
                    UpdateCameraPartMaster(dbConnect, cameraPartSeq, allEnabledFlag);
                }
            }
        }
        #endregion

        #region " Private領域 "

        #region アカウント設定画面用
        /// <summary>
        /// カメラグループ利用権限（機器利用範囲）すべてを選択するかを確認
        /// </summary>
        /// <param name="connection">SQLite接続情報</param>
        /// <param name="CameraPartSeq">カメラグループ利用権限マスタ.カメラ利用権限ＳＥＱ</param>
        /// <returns>すべてを選択するかの可否</returns>
        /// <date>2011/11/01</date>
        private static bool GetAllEnabledFlag(SQLiteDBConnection connection, int CameraPartSeq)
        {
            // Returns the ALL_ENABLED_FLG of one T_MCAMERA_PART row, or false when no row has that
            // key. The direct (bool) cast needs the provider to return the column as a Boolean.
            APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.GetAllEnabledFlag()");
            
            String sql = "SELECT ALL_ENABLED_FLG FROM T_MCAMERA_PART WHERE CAMERA_PART_SEQ = " + CameraPartSeq;

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
               SQLiteCommand cmd = new SQLiteCommand(sql);
            SQLiteDataReader sqlDataReader = connection.ExecQuery(cmd);
            bool result = false;
            if (sqlDataReader.HasRows)
            {
                // mdbDataReader内の全レコードを読み込む
                while (sqlDataReader.Read())
                {
                    // Keys are unique in use, so the loop assigns at most once in practice. With
                    // several matches the last one would decide.
                    result = (bool)sqlDataReader["ALL_ENABLED_FLG"];
                }
            }
            sqlDataReader.Close();
            return result;
        }

        /// <summary>
        /// カメラグループ利用権限（機器グループ利用範囲）すべてを選択するかを確認
        /// </summary>
        /// <param name="connection">SQLite接続情報</param>
        /// <param name="CameraPartSeq">カメラグループ利用権限マスタ.カメラ利用権限ＳＥＱ</param>
        /// <returns>すべてを選択するかの可否</returns>
        /// <date>2011/11/01</date>
        private static bool GetAllGroupEnabledFlag(SQLiteDBConnection connection, int CameraPartSeq)
        {
            // Same lookup against T_MGROUP_PART, keyed by GROUP_PART_SEQ. Callers pass the
            // account's GroupPartSeq, and a missing row gives false.
            APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.GetAllEnabledFlag()");

            String sql = "SELECT ALL_ENABLED_FLG FROM T_MGROUP_PART WHERE GROUP_PART_SEQ = " + CameraPartSeq;

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
               SQLiteCommand cmd = new SQLiteCommand(sql);
            SQLiteDataReader sqlDataReader = connection.ExecQuery(cmd);

            bool result = false;
            if (sqlDataReader.HasRows)
            {
                // mdbDataReader内の全レコードを読み込む
                while (sqlDataReader.Read())
                {
                    result = (bool)sqlDataReader["ALL_ENABLED_FLG"];
                }
            }
            sqlDataReader.Close();
            return result;
        }

        /// <summary>
        /// カメラグループ利用権限（シーケンスグループ利用範囲）すべてを選択するかを確認
        /// </summary>
        /// <param name="connection">SQLite接続情報</param>
        /// <param name="CameraPartSeq">カメラグループ利用権限マスタ.カメラ利用権限ＳＥＱ</param>
        /// <returns>すべてを選択するかの可否</returns>
        /// <date>2011/11/01</date>
        private static bool GetAllSequenceEnabledFlag(SQLiteDBConnection connection, int CameraPartSeq)
        {
            // Same lookup against T_MSEQUENCE_PART, keyed by SEQUENCE_PART_SEQ, returning false
            // when the key has no row.
            APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.GetAllEnabledFlag()");

            String sql = "SELECT ALL_ENABLED_FLG FROM T_MSEQUENCE_PART WHERE SEQUENCE_PART_SEQ = " + CameraPartSeq;

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            SQLiteCommand cmd = new SQLiteCommand(sql);
            SQLiteDataReader sqlDataReader = connection.ExecQuery(cmd);

            bool result = false;
            if (sqlDataReader.HasRows)
            {
                // mdbDataReader内の全レコードを読み込む
                while (sqlDataReader.Read())
                {
                    result = (bool)sqlDataReader["ALL_ENABLED_FLG"];
                }
            }
            sqlDataReader.Close();
            return result;
        }

        /// <summary>
        /// カメラグループ利用権限（マップ利用範囲）すべてを選択するかを確認
        /// </summary>
        /// <param name="connection">SQLite接続情報</param>
        /// <param name="CameraPartSeq">カメラグループ利用権限マスタ.カメラ利用権限ＳＥＱ</param>
        /// <returns>すべてを選択するかの可否</returns>
        /// <date>2011/11/01</date>
        private static bool GetAllMapEnabledFlag(SQLiteDBConnection connection, int CameraPartSeq)
        {
            // Same lookup against T_MMAP_PART, keyed by MAP_PART_SEQ, returning false when the key
            // has no row.
            APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.GetAllEnabledFlag()");

            String sql = "SELECT ALL_ENABLED_FLG FROM T_MMAP_PART WHERE MAP_PART_SEQ = " + CameraPartSeq;

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            SQLiteCommand cmd = new SQLiteCommand(sql);
            SQLiteDataReader sqlDataReader = connection.ExecQuery(cmd);

            bool result = false;
            if (sqlDataReader.HasRows)
            {
                // mdbDataReader内の全レコードを読み込む
                while (sqlDataReader.Read())
                {
                    result = (bool)sqlDataReader["ALL_ENABLED_FLG"];
                }
            }
            sqlDataReader.Close();
            return result;
        }

        /// <summary>
        /// カメラグループ利用権限＜機器利用範囲＞機器情報リスト取得
        /// </summary>
        /// <param name="connection">SQLite接続情報</param>
        /// <returns>機器情報リスト</returns>
        /// <date>2011/11/01</date>
        private static Collection<UserDataCameraPartition> GetCameraPartInfo(SQLiteDBConnection connection)
        {
            // Used for all-enabled camera parts and returns every equipment with its cameras. The
            // LEFT OUTER JOIN keeps equipment that has no camera, with an empty camera list.
            // Sorting by EQUIPMENT_ID is required because MakeCameraPartCollection groups
            // consecutive rows.
            APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.UserDataExecTrans()");
              
            String sql = "SELECT e.EQUIPMENT_ID,CAMERA_ID FROM T_MEQUIPMENT e LEFT OUTER JOIN T_MCAMERA c ON e.EQUIPMENT_ID = c.EQUIPMENT_ID ORDER BY e.EQUIPMENT_ID";

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            SQLiteCommand cmd = new SQLiteCommand(sql);
            // MakeCameraPartCollection closes the reader it receives, so no close is needed here.
            return MakeCameraPartCollection(connection.ExecQuery(cmd));
        }

        /// <summary>
        /// カメラグループ利用権限＜機器利用範囲＞機器情報リスト取得
        /// </summary>
        /// <param name="connection">SQLite接続情報</param>
        /// <returns>機器情報リスト</returns>
        /// <date>2012/04/05</date>
        private static Collection<UserDataCameraPartition> GetCameraPartInfo(SQLiteDBConnection connection, int userCamearPart)
        {
            // For a restricted part, this takes the equipment rows of that part from
            // T_MENABLE_EQUIP_INFO and joins their camera rows through ENABLE_EQUIP_SEQ. The
            // result is sorted by EQUIPMENT_ID for the same grouping.
            APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.UserDataExecTrans()");
                
            String sql = "SELECT e.EQUIPMENT_ID,CAMERA_ID FROM T_MENABLE_EQUIP_INFO e LEFT OUTER JOIN T_MENABLE_CAMERA_INFO c ON e.ENABLE_EQUIP_SEQ = c.ENABLE_EQUIP_SEQ WHERE e.CAMERA_PART_SEQ = " + userCamearPart + " ORDER BY e.EQUIPMENT_ID";

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            SQLiteCommand cmd = new SQLiteCommand(sql);
            return MakeCameraPartCollection(connection.ExecQuery(cmd));
        }

        /// <summary>
        /// カメラグループ利用権限＜機器グループ利用範囲＞機器情報リスト取得
        /// </summary>
        /// <param name="connection">SQLite接続情報</param>
        /// <returns>機器情報リスト</returns>
        /// <date>2011/11/01</date>
        private static Collection<int> GetGroupPartInfo(SQLiteDBConnection connection, int userGroupPart)
        {
            // Returns the GROUP_SEQ values listed for one group part, ascending. An exception
            // while reading is logged and swallowed, and the values read so far are returned. The
            // finally block closes the reader if it is still open.
            APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.GetGroupPartInfo()");

            String sql = "SELECT GROUP_SEQ FROM T_MENABLE_GROUP_INFO WHERE GROUP_PART_SEQ = " + userGroupPart + " ORDER BY GROUP_SEQ";

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            SQLiteCommand cmd = new SQLiteCommand(sql);
            SQLiteDataReader sqlDataReader = connection.ExecQuery(cmd);
            Collection<int> ret = new Collection<int>();

            try
            {
                if (sqlDataReader.HasRows)
                {
                    // mdbDataReader内の全レコードを読み込む
                    while (sqlDataReader.Read())
                    {
                        // Convert.ToInt32 accepts the stored integer whatever numeric type the
                        // provider returns.
                        ret.Add(System.Convert.ToInt32(sqlDataReader["GROUP_SEQ"]));
                    }
                }

            }
            catch (Exception ex)
            {
                APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.GetGroupPartInfo() Error = " + ex);
            }
            finally
            {
                if (!(sqlDataReader.IsClosed))
                {
                    sqlDataReader.Close();
                }
            }

            return ret;
        }

        /// <summary>
        /// カメラグループ利用権限＜シーケンスグループ利用範囲＞情報リスト取得
        /// </summary>
        /// <param name="connection">SQLite接続情報</param>
        /// <returns>機器情報リスト</returns>
        /// <date>2011/11/01</date>
        private static Collection<int> GetSequencePartInfo(SQLiteDBConnection connection, int userSequencePart)
        {
            // Returns the SEQUENCE_SEQ values of one sequence part, ascending. It follows the same
            // swallow-and-log error handling as GetGroupPartInfo.
            APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.GetSequencePartInfo()");

            String sql = "SELECT SEQUENCE_SEQ FROM T_MENABLE_SEQUENCE_INFO WHERE SEQUENCE_PART_SEQ = " + userSequencePart + " ORDER BY SEQUENCE_SEQ";

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            SQLiteCommand cmd = new SQLiteCommand(sql);
            SQLiteDataReader sqlDataReader = connection.ExecQuery(cmd);
            Collection<int> ret = new Collection<int>();

            try
            {
                if (sqlDataReader.HasRows)
                {
                    // mdbDataReader内の全レコードを読み込む
                    while (sqlDataReader.Read())
                    {
                        ret.Add(System.Convert.ToInt32(sqlDataReader["SEQUENCE_SEQ"]));
                    }
                }

            }
            catch (Exception ex)
            {
                APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.GetSequencePartInfo() Error = " + ex);
            }
            finally
            {
                if (!(sqlDataReader.IsClosed))
                {
                    sqlDataReader.Close();
                }
            }

            return ret;
        }

        /// <summary>
        /// カメラグループ利用権限＜マップ利用範囲＞マップ情報リスト取得
        /// </summary>
        /// <param name="connection">SQLite接続情報</param>
        /// <param name="userMapPart">カメラグループ利用権限ＳＥＱ</param>
        /// <returns>機器情報リスト</returns>
        /// <date>2011/11/01</date>
        private static Collection<int> GetMapPartInfo(SQLiteDBConnection connection, int userMapPart)
        {
            // Returns the MAP_SEQ values of one map part, ascending, with the same error handling.
            // An empty part returns an empty collection.
            APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.GetGroupPartInfo()");

            String sql = "SELECT MAP_SEQ FROM T_MENABLE_MAP_INFO WHERE MAP_PART_SEQ = " + userMapPart + " ORDER BY MAP_SEQ";

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            SQLiteCommand cmd = new SQLiteCommand(sql);
            SQLiteDataReader sqlDataReader = connection.ExecQuery(cmd);
            Collection<int> ret = new Collection<int>();

            try
            {
                if (sqlDataReader.HasRows)
                {
                    // mdbDataReader内の全レコードを読み込む
                    while (sqlDataReader.Read())
                    {
                        ret.Add(System.Convert.ToInt32(sqlDataReader["MAP_SEQ"]));
                    }
                }

            }
            catch (Exception ex)
            {
                APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.GetMapPartInfo() Error = " + ex);
            }
            finally
            {
                if (!(sqlDataReader.IsClosed))
                {
                    sqlDataReader.Close();
                }
            }

            return ret;
        }

        /// <summary>
        /// カメラ利用権限＜機器利用範囲＞レコードセットクリエイト
        /// </summary>
        /// <param name="reader">カメラ利用権限＜機器利用範囲＞レコードセット</param>
        /// <returns>カメラ可用検索範囲機器情報</returns>
        /// <date>2011/08/31</date>
        private static Collection<UserDataCameraPartition> MakeCameraPartCollection(SQLiteDataReader reader)
        {

            // Groups rows sorted by EQUIPMENT_ID into one UserDataCameraPartition per equipment.
            // preid holds the previous row's ID. A higher ID closes the current group, except
            // before the first group while preid is still 0, and opens a new one. An equal ID adds
            // its camera to the open group.
            Collection<UserDataCameraPartition> ret = new Collection<UserDataCameraPartition>();
            Collection<int> camPartID = new Collection<int>();
            UserDataCameraPartition userCam;
            int equipid = 0;
            int preid = 0;

            if (reader.HasRows)
            {
                userCam = new UserDataCameraPartition();
                while (reader.Read())
                {
              
                    equipid = System.Convert.ToInt32(reader["EQUIPMENT_ID"]);
                    // Example: rows (1,10), (1,11), (2,NULL), (3,20) yield equipment 1 with
                    // cameras 10 and 11, equipment 2 with none, and equipment 3 with camera 20.
                    // The group for 1 is added when 2 arrives, the group for 2 when 3 arrives, and
                    // the group for 3 after the loop.
                    if (preid < equipid)
                    {
                        if (preid != 0)
                        {
                            userCam.CameraPartCameraID = camPartID;
                            ret.Add(userCam);
                        }
                        if (reader["EQUIPMENT_ID"] != null)
                        {
                            userCam = new UserDataCameraPartition();
                            userCam.CameraPartEquip = System.Convert.ToInt32(reader["EQUIPMENT_ID"]);
                            camPartID = new Collection<int>();
                            // A NULL CAMERA_ID from the outer join marks equipment with no camera.
                            // The group then starts with an empty list instead of a value.
                            if (reader["CAMERA_ID"] != System.DBNull.Value)
                            {
                                camPartID.Add(System.Convert.ToInt32(reader["CAMERA_ID"]));
                            }
                        }
                    }
                    else
                    {
                        if (reader["CAMERA_ID"] != System.DBNull.Value)
                        {
                            camPartID.Add(System.Convert.ToInt32(reader["CAMERA_ID"]));
                        }
                    }
                    // The comparison uses the previous row's ID, which is why input must arrive
                    // sorted by EQUIPMENT_ID. Unsorted input would split one equipment across
                    // groups.
                    preid = equipid;
                }
                // The last open group is added after the loop because no higher ID follows to
                // close it. An empty reader skips this block and returns an empty collection.
                userCam.CameraPartCameraID = camPartID;
                ret.Add(userCam);
            }
            // The reader passed in is closed here. Callers hand it over and must not use it
            // afterwards.
            reader.Close();
            return ret;
        }

        /// <summary>
        /// カメラ権限管理マスタ　カメラ　マスタ追加
        /// </summary>
        /// <param name="connection">SQLite接続情報</param>
        /// <param name="cameraPartSeq">カメラ権限管理マスタ　カメラ　マスタのシーケンス</param>
        /// <param name="cameraPartEquipId">カメラ権限管理マスタ　機器　マスタのid</param>
        /// <date>2011/09/01</date>
        private static void AddCameraPartEquipment(SQLiteDBConnection connection, int cameraPartSeq, int cameraPartEquipId)
        {
            // Adds one allowed equipment to a camera part. The new ENABLE_EQUIP_SEQ is not
            // returned, so callers read it next with GetMaxEnableEquipSeq.
            APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.AddCameraPartEquipment()");

            String sql = "INSERT INTO T_MENABLE_EQUIP_INFO (CAMERA_PART_SEQ,EQUIPMENT_ID)" +
                            "VALUES(" +
                            cameraPartSeq + "," + cameraPartEquipId + ")";

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            connection.ExecCommand(sql);
        }

        /// <summary>
        /// カメラ権限管理マスタ　カメラ　マスタ追加
        /// </summary>
        /// <param name="connection">SQLite接続情報</param>
        /// <param name="cameraPartSeq">カメラ権限管理マスタ　カメラ　マスタのシーケンス</param>
        /// <param name="cameraId">カメラ権限管理マスタ　カメラ　マスタのカメラId</param>
        /// <date>2011/09/01</date>
        private static void AddCameraPartCameraId(SQLiteDBConnection connection,  int cameraPartSeq, int maxEnableEquiSeq, int cameraId)
        {
            // Links one camera to a camera part and to the equipment row whose ENABLE_EQUIP_SEQ is
            // passed in. Callers pass either the value just read by GetMaxEnableEquipSeq or one
            // read through sqlGetEnableEquipInfo.
            APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.AddCameraPartCameraId()");

            String sql = "INSERT INTO T_MENABLE_CAMERA_INFO (CAMERA_PART_SEQ,ENABLE_EQUIP_SEQ,CAMERA_ID) " +
                          "VALUES (" + cameraPartSeq + "," + maxEnableEquiSeq + "," + cameraId + ")";

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            connection.ExecCommand(sql);
        }

        /// <summary>
        /// カメラグループ利用権限マスタ　機器＜機器グループ利用範囲＞機器情報登録
        /// </summary>
        /// <param name="connection">SQLite接続情報</param>
        /// <param name="grpPartSeq">カメラグループ利用権限マスタ　機器＜機器グループ利用範囲＞機器情報シーケンス</param>
        /// <param name="grpPartId">カメラグループ利用権限マスタ　機器＜機器グループ利用範囲＞機器情報ID</param>
        /// <date>2011/09/01</date>
        private static void AddGroupPartEquipment(SQLiteDBConnection connection, int grpPartSeq, int grpPartId)
        {
            // Adds one GROUP_SEQ to a group part's allowed list. Values are concatenated as
            // integers.
            APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.AddCameraPartEquipment()");

            String sql = "INSERT INTO T_MENABLE_GROUP_INFO (GROUP_PART_SEQ,GROUP_SEQ)" +
                            "VALUES(" +
                            grpPartSeq + "," + grpPartId + ")";

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            connection.ExecCommand(sql);
        }

        /// <summary>
        /// カメラグループ利用権限マスタ　機器＜シーケンスグループ利用範囲＞機器情報登録
        /// </summary>
        /// <param name="connection">SQLite接続情報</param>
        /// <param name="seqPartSeq">カメラグループ利用権限マスタ　機器＜シーケンスグループ利用範囲＞機器情報シーケンス</param>
        /// <param name="seqPartId">カメラグループ利用権限マスタ　機器＜シーケンスグループ利用範囲＞機器情報ID</param>
        /// <date>2011/09/01</date>
        private static void AddSequencePartEquipment(SQLiteDBConnection connection, int seqPartSeq, int seqPartId)
        {
            // Adds one SEQUENCE_SEQ to a sequence part's allowed list.
            APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.AddCameraPartEquipment()");

            String sql = "INSERT INTO T_MENABLE_SEQUENCE_INFO (SEQUENCE_PART_SEQ,SEQUENCE_SEQ)" +
                            "VALUES(" +
                            seqPartSeq + "," + seqPartId + ")";

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            connection.ExecCommand(sql);
        }

        /// <summary>
        /// カメラグループ利用権限マスタ　機器＜マップ利用範囲＞機器情報登録
        /// </summary>
        /// <param name="connection">SQLite接続情報</param>
        /// <param name="mapPartSeq">カメラグループ利用権限マスタ　機器＜マップ利用範囲＞機器情報シーケンス</param>
        /// <param name="mapPartId">カメラグループ利用権限マスタ　機器＜マップ利用範囲＞機器情報ID</param>
        /// <date>2011/09/01</date>
        private static void AddMapPartEquipment(SQLiteDBConnection connection, int mapPartSeq, int mapPartId)
        {
            // Adds one MAP_SEQ to a map part's allowed list.
            APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.AddCameraPartEquipment()");

            String sql = "INSERT INTO T_MENABLE_MAP_INFO (MAP_PART_SEQ,MAP_SEQ)" +
                            "VALUES(" +
                            mapPartSeq + "," + mapPartId + ")";

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            connection.ExecCommand(sql);
        }

        /// <summary>
        ///カメラ権限管理マスタ　機器　マスタ
        /// </summary>
        /// <param name="connection">SQLite接続情報</param>
        /// <param name="allEnabledFlg">すべての機器を使用可能にするフラグ</param>
        /// <date>2011/09/01</date>
        private static int AddCameraPartMaster(SQLiteDBConnection connection, bool allEnabledFlg)
        {
            // Inserts a camera part row with ALL_ENABLED_FLG 1 or 0, from Convert.ToInt32 of the
            // bool. It returns the table's largest CAMERA_PART_SEQ, taken to be the new row's key.
            APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.AddCameraPartCameraId()");

            String sql = "INSERT INTO T_MCAMERA_PART (ALL_ENABLED_FLG) VALUES (" + Convert.ToInt32(allEnabledFlg) + ")";

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            connection.ExecCommand(sql);
            // The key is read back by MAX after the insert rather than returned by the insert, so
            // the insert and this read belong together.
            return MaxCameraPartSeq(connection);


        }

        /// <summary>
        ///カメラグループ利用権限マスタ　機器　マスタ
        /// </summary>
        /// <param name="connection">SQLite接続情報</param>
        /// <param name="allEnabledFlg">すべての機器を使用可能にするフラグ</param>
        /// <date>2011/09/01</date>
        private static int AddGroupPartMaster(SQLiteDBConnection connection, bool allEnabledFlg)
        {
            // Same insert-then-MAX pattern for a group part row.
            APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.AddGroupPartMaster()");

            String sql = "INSERT INTO T_MGROUP_PART (ALL_ENABLED_FLG) VALUES (" + Convert.ToInt32(allEnabledFlg) + ")";

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            connection.ExecCommand(sql);
            return MaxGroupPartSeq(connection);
        }

        /// <summary>
        ///カメラグループ利用権限マスタ　機器　マスタ
        /// </summary>
        /// <param name="connection">SQLite接続情報</param>
        /// <param name="allEnabledFlg">すべての機器を使用可能にするフラグ</param>
        /// <date>2011/09/01</date>
        private static int AddSequencePartMaster(SQLiteDBConnection connection, bool allEnabledFlg)
        {
            // Same pattern for a sequence part row.
            APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.AddSequencePartMaster()");

            String sql = "INSERT INTO T_MSEQUENCE_PART (ALL_ENABLED_FLG) VALUES (" + Convert.ToInt32(allEnabledFlg) + ")";

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            connection.ExecCommand(sql);
            return MaxSequencePartSeq(connection);
        }

        /// <summary>
        ///カメラグループ利用権限マスタ　機器　マスタ
        /// </summary>
        /// <param name="connection">SQLite接続情報</param>
        /// <param name="allEnabledFlg">すべての機器を使用可能にするフラグ</param>
        /// <date>2011/09/01</date>
        private static int AddMapPartMaster(SQLiteDBConnection connection, bool allEnabledFlg)
        {
            // Same pattern for a map part row. The returned key becomes the account's
            // MAP_PART_SEQ.
            APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.AddMapPartMaster()");

            String sql = "INSERT INTO T_MMAP_PART (ALL_ENABLED_FLG) VALUES (" + Convert.ToInt32(allEnabledFlg) + ")";

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            connection.ExecCommand(sql);
            return MaxMapPartSeq(connection);
        }

        /// <summary>
        /// カメラグループ利用権限マスタの機器利用範囲ＳＥＱの最大値
        /// </summary>
        /// <param name="connection">SQLite接続情報</param>
        /// <returns>カメラグループ利用権限マスタの機器利用範囲ＳＥＱの最大値</returns>
        /// <date>2011/09/01</date>
        private static int MaxCameraPartSeq(SQLiteDBConnection connection)
        {
            // Returns the largest CAMERA_PART_SEQ, or 0 when the table is empty. In that case MAX
            // yields NULL and the DBNull test skips it.
            APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.MaxCameraPartSeq()");

            String sql = "SELECT MAX(CAMERA_PART_SEQ) AS MAXID FROM T_MCAMERA_PART";

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            SQLiteCommand cmd = new SQLiteCommand(sql);
            SQLiteDataReader sqlDataReader = connection.ExecQuery(cmd);
            int ret = 0;

            if (sqlDataReader.HasRows)
            {
                // mdbDataReader内の全レコードを読み込む
                while (sqlDataReader.Read())
                {
                    if (sqlDataReader["MAXID"] != System.DBNull.Value)
                    {
                        ret = System.Convert.ToInt32(sqlDataReader["MAXID"]);
                    }
                }
            }
            sqlDataReader.Close();
            return ret;

        }

        /// <summary>
        /// カメラグループ利用権限マスタの機器利用範囲ＳＥＱの最大値
        /// </summary>
        /// <param name="connection">SQLite接続情報</param>
        /// <returns>カメラグループ利用権限マスタの機器利用範囲ＳＥＱの最大値</returns>
        /// <date>2011/09/01</date>
        private static int MaxGroupPartSeq(SQLiteDBConnection connection)
        {
            // Largest GROUP_PART_SEQ, with 0 for an empty table.
            APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.MaxGroupPartSeq()");

            String sql = "SELECT MAX(GROUP_PART_SEQ) AS MAXID FROM T_MGROUP_PART";

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            SQLiteCommand cmd = new SQLiteCommand(sql);
            SQLiteDataReader sqlDataReader = connection.ExecQuery(cmd);
            int ret = 0;

            if (sqlDataReader.HasRows)
            {
                // mdbDataReader内の全レコードを読み込む
                while (sqlDataReader.Read())
                {
                    if (sqlDataReader["MAXID"] != System.DBNull.Value)
                    {
                        ret = System.Convert.ToInt32(sqlDataReader["MAXID"]);
                    }
                }
            }
            sqlDataReader.Close();
            return ret;

        }

        /// <summary>
        /// カメラグループ利用権限マスタの機器利用範囲ＳＥＱの最大値
        /// </summary>
        /// <param name="connection">SQLite接続情報</param>
        /// <returns>カメラグループ利用権限マスタの機器利用範囲ＳＥＱの最大値</returns>
        /// <date>2011/09/01</date>
        private static int MaxSequencePartSeq(SQLiteDBConnection connection)
        {
            // Largest SEQUENCE_PART_SEQ, with 0 for an empty table.
            APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.MaxSequencePartSeq()");

            String sql = "SELECT MAX(SEQUENCE_PART_SEQ) AS MAXID FROM T_MSEQUENCE_PART";

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            SQLiteCommand cmd = new SQLiteCommand(sql);
            SQLiteDataReader sqlDataReader = connection.ExecQuery(cmd);
            int ret = 0;

            if (sqlDataReader.HasRows)
            {
                // mdbDataReader内の全レコードを読み込む
                while (sqlDataReader.Read())
                {
                    if (sqlDataReader["MAXID"] != System.DBNull.Value)
                    {
                        ret = System.Convert.ToInt32(sqlDataReader["MAXID"]);
                    }
                }
            }
            sqlDataReader.Close();
            return ret;

        }

        /// <summary>
        /// カメラグループ利用権限マスタの機器利用範囲ＳＥＱの最大値
        /// </summary>
        /// <param name="connection">SQLite接続情報</param>
        /// <returns>カメラグループ利用権限マスタの機器利用範囲ＳＥＱの最大値</returns>
        /// <date>2011/09/01</date>
        private static int MaxMapPartSeq(SQLiteDBConnection connection)
        {
            // Largest MAP_PART_SEQ, with 0 for an empty table.
            APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.MaxMapPartSeq()");

            String sql = "SELECT MAX(MAP_PART_SEQ) AS MAXID FROM T_MMAP_PART";

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            SQLiteCommand cmd = new SQLiteCommand(sql);
            SQLiteDataReader sqlDataReader = connection.ExecQuery(cmd);
            int ret = 0;

            if (sqlDataReader.HasRows)
            {
                // mdbDataReader内の全レコードを読み込む
                while (sqlDataReader.Read())
                {
                    if (sqlDataReader["MAXID"] != System.DBNull.Value)
                    {
                        ret = System.Convert.ToInt32(sqlDataReader["MAXID"]);
                    }
                }
            }
            sqlDataReader.Close();
            return ret;

        }

        /// <summary>
        /// カメラグループ利用権限マスタ更新処理
        /// </summary>
        /// <param name="connection">SQLite接続情報</param>
        /// <param name="cameraPartSeq">カメラグループ利用権限ＳＥＱ</param>
        /// <param name="allEnabledFlg">すべての機器を使用可能にするフラグ</param>
        /// <date>2011/09/01</date>
        private static void UpdateCameraPartMaster(SQLiteDBConnection connection, int cameraPartSeq, bool allEnabledFlg)
        {
            // Writes the flag as the quoted text '0' or '1'. The extra condition means part key 1
            // is never updated by this method, so a call with cameraPartSeq 1 changes nothing.
            APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.UpdateCameraPartMaster()");

            String sql = "UPDATE T_MCAMERA_PART SET ALL_ENABLED_FLG = '" + Convert.ToInt32(allEnabledFlg) + "' WHERE CAMERA_PART_SEQ = " + cameraPartSeq +
            " AND CAMERA_PART_SEQ <> 1";
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            connection.ExecCommand(sql);
        }

        private static void UpdateGroupPartMaster(SQLiteDBConnection connection, int grpPartSeq, bool allEnabledFlg)
        {
            // Same flag write for group parts. GROUP_PART_SEQ 1 is excluded.
            APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.UpdateCameraPartMaster()");

            String sql = "UPDATE T_MGROUP_PART SET ALL_ENABLED_FLG = '" + Convert.ToInt32(allEnabledFlg) + "' WHERE GROUP_PART_SEQ = " + grpPartSeq +
            " AND GROUP_PART_SEQ <> 1";
              if (connection == null)
              {
                  throw new ArgumentNullException("connection");
              }
            connection.ExecCommand(sql);
        }

        private static void UpdateSequencePartMaster(SQLiteDBConnection connection, int seqPartSeq, bool allEnabledFlg)
        {
            // Same flag write for sequence parts. SEQUENCE_PART_SEQ 1 is excluded.
            APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.UpdateCameraPartMaster()");

            String sql = "UPDATE T_MSEQUENCE_PART SET ALL_ENABLED_FLG = '" + Convert.ToInt32(allEnabledFlg) + "' WHERE SEQUENCE_PART_SEQ = " + seqPartSeq +
            " AND SEQUENCE_PART_SEQ <> 1";
              if (connection == null)
              {
                  throw new ArgumentNullException("connection");
              }
            connection.ExecCommand(sql);
        }

        private static void UpdateMapPartMaster(SQLiteDBConnection connection, int mapPartSeq, bool allEnabledFlg)
        {
            // Same flag write for map parts. MAP_PART_SEQ 1 is excluded.
            APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.UpdateCameraPartMaster()");

            String sql = "UPDATE T_MMAP_PART SET ALL_ENABLED_FLG = '" + Convert.ToInt32(allEnabledFlg) + "' WHERE MAP_PART_SEQ = " + mapPartSeq +
            " AND MAP_PART_SEQ <> 1";

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            
            connection.ExecCommand(sql);
        }

        /// <summary>
        /// カメラグループ利用権限マスタ　機器　削除処理
        /// </summary>
        /// <param name="connection">SQLite接続情報</param>
        /// <param name="deleteCameraPart">機器グループSEQ</param>
        /// <date>2011/09/01</date>
        private static void DeleteCameraPartData(SQLiteDBConnection connection, string deleteCameraPart)
        {
            // Takes one key or a comma list as text and deletes the matching T_MENABLE_EQUIP_INFO
            // rows. T_MENABLE_CAMERA_INFO is not touched by this statement.
            APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.DeleteCameraPartEquipmentData()");
              
              if (connection == null)
              {
                  throw new ArgumentNullException("connection");
              }

            String sql = "DELETE FROM T_MENABLE_EQUIP_INFO WHERE CAMERA_PART_SEQ IN (" + deleteCameraPart + ") ";

            connection.ExecCommand(sql);
        }

        /// <summary>
        /// カメラグループ利権限マスタ　機器　削除処理
        /// </summary>
        /// <param name="connection">SQLite接続情報</param>
        /// <param name="deleteGroupPart">機器グループSEQ</param>
        /// <date>2011/09/01</date>
        private static void DeleteGroupPartData(SQLiteDBConnection connection, string deleteGroupPart)
        {
            // Deletes a group part's T_MENABLE_GROUP_INFO rows. The key arrives as text for the IN
            // list.
            APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.DeleteCameraPartEquipmentData()");
              
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            String sql = "DELETE FROM T_MENABLE_GROUP_INFO WHERE GROUP_PART_SEQ IN (" + deleteGroupPart + ") ";

            connection.ExecCommand(sql);
        }

        /// <summary>
        /// カメラグループ利権限マスタ　機器　削除処理
        /// </summary>
        /// <param name="connection">SQLite接続情報</param>
        /// <param name="deleteSequencePart">機器グループSEQ</param>
        /// <date>2011/09/01</date>
        private static void DeleteSequencePartData(SQLiteDBConnection connection, string deleteSequencePart)
        {
            // Deletes a sequence part's T_MENABLE_SEQUENCE_INFO rows.
            APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.DeleteCameraPartEquipmentData()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            String sql = "DELETE FROM T_MENABLE_SEQUENCE_INFO WHERE SEQUENCE_PART_SEQ IN (" + deleteSequencePart + ") ";

            connection.ExecCommand(sql);
        }

        /// <summary>
        /// カメラグループ利権限マスタ　機器　削除処理
        /// </summary>
        /// <param name="connection">SQLite接続情報</param>
        /// <param name="deleteMapPart">機器グループSEQ</param>
        /// <date>2011/09/01</date>
        private static void DeleteMapPartData(SQLiteDBConnection connection, string deleteMapPart)
        {
            // Deletes a map part's T_MENABLE_MAP_INFO rows.
            APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.DeleteCameraPartEquipmentData()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            String sql = "DELETE FROM T_MENABLE_MAP_INFO WHERE MAP_PART_SEQ IN (" + deleteMapPart + ") ";

            connection.ExecCommand(sql);
        }

        /// <summary>
        /// 自動ログインに設定されているユーザを削除されないかチェック
        /// </summary>
        /// <param name="connection">SQLite接続情報</param>
        /// <param name="deleteUsers">ユーザシーケンス</param>
        /// <returns>該当レコードがあれば1、なければ2</returns>
        /// <date>2011/11/01</date>
        private static int ConfirmAutoLoginCheck(SQLiteDBConnection connection, string deleteUsers)
        {
            // Returns 1 if any T_MSYSTEM_SETTING row names one of the comma-listed users as
            // auto-login user, otherwise 2. Only HasRows is tested and no row is read.
            APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.CameraGroupExecTrans()");
              
            int ret = 2;

            //引数列の検索実行
            String sql = "SELECT AUTO_LOGIN_USER_SEQ FROM T_MSYSTEM_SETTING WHERE AUTO_LOGIN_USER_SEQ IN (" + deleteUsers + ")";
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            SQLiteCommand cmd = new SQLiteCommand(sql);
            SQLiteDataReader reader = connection.ExecQuery(cmd);

            if (reader.HasRows)
            {
                ret = 1;
                
            }

            reader.Close();
            return ret;
        }

        /// <summary>
        /// 自動ログインに設定されているユーザを削除されたときにSeq1のadminをログインSeqの設定に移す　トランザクション管理版
        /// </summary>
        /// <param name="connection">SQLite接続情報</param>
        /// <date>2011/11/01</date>
        private static void UpdateAutoLoginUser(SQLiteDBConnection connection)
        {
            // Sets AUTO_LOGIN_USER_SEQ to 1 in every T_MSYSTEM_SETTING row, since the UPDATE has
            // no WHERE clause.
            APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.UpdateAutoLoginCheckExecTrans()");
              
            String sql = "UPDATE T_MSYSTEM_SETTING SET AUTO_LOGIN_USER_SEQ = 1";

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            
            connection.ExecCommand(sql);
        }

        /// <summary>
        /// 監視有効機器ＳＥＱの最大値取得
        /// </summary>
        /// <param name="connection">SQLite接続情報</param>
        /// <date>2011/08/31</date>
        private static int GetMaxEnableEquipSeq(SQLiteDBConnection connection)
        {
            // Returns the largest ENABLE_EQUIP_SEQ in T_MENABLE_EQUIP_INFO. The add and update
            // flows call it right after AddCameraPartEquipment to learn that row's key.
            APLog.Print(APLog.Level.TRACE, APLog.LogLevel.INFO, "SqlUserSetting.UpdateAutoLoginCheckExecTrans()");
               
              //引数列の検索実行
            String sql = "SELECT MAX(ENABLE_EQUIP_SEQ) AS ENABLE_EQUIP_SEQ FROM T_MENABLE_EQUIP_INFO";
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            SQLiteCommand cmd = new SQLiteCommand(sql);
            SQLiteDataReader reader = connection.ExecQuery(cmd);
               
            int ret = 0;

            if (reader.HasRows)
            {
                while (reader.Read())
                {
                    ret = Convert.ToInt32(reader["ENABLE_EQUIP_SEQ"]);
                }
            }

            reader.Close();
            return ret;
        }





        #endregion

        #endregion

        #region " SQLiteのプロパティ "

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container"></param>
        public SqlUserSetting(System.ComponentModel.IContainer container)
        {
            // Registers the component with the container so it is sited and disposed along with
            // it. It then builds the same commands as the parameterless constructor.
            if (container == null)
            {
                throw new System.ArgumentNullException("container");
            }
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// Creates the prepared commands and binds each one to sqlConnection1. The public methods
        /// set only parameter values and pass the commands to SQLiteDBConnection. The parameter
        /// names declared here must match the names those methods look up.
        /// </summary>
        private void InitializeComponent()
        {
            this.sqlUpdateUsrtInfo = new System.Data.SQLite.SQLiteCommand();
            this.sqlConnection1 = new System.Data.SQLite.SQLiteConnection();
            this.sqlDeleteEnableCameraInfo = new System.Data.SQLite.SQLiteCommand();
            this.sqlGetEnableEquipUsage = new System.Data.SQLite.SQLiteCommand();
            this.sqlGetEnableEquipInfo = new System.Data.SQLite.SQLiteCommand();
            this.sqlCountEnableCameraUsage = new System.Data.SQLite.SQLiteCommand();
            this.sqlCountCamera = new System.Data.SQLite.SQLiteCommand();
            this.sqlCountFourStreamModeEquip = new System.Data.SQLite.SQLiteCommand();
            // 
            // sqlUpdateUsrtInfo
            // 
            this.sqlUpdateUsrtInfo.Connection = this.sqlConnection1;
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=(local)\\ASM200;Initial Catalog=ASDB";
            // 
            // sqlDeleteEnableCameraInfo
            // 
            this.sqlDeleteEnableCameraInfo.CommandText = @"DELETE FROM T_MENABLE_CAMERA_INFO
WHERE           (CAMERA_ID = @CAMERA_ID)";
            this.sqlDeleteEnableCameraInfo.Connection = this.sqlConnection1;
            this.sqlDeleteEnableCameraInfo.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@CAMERA_ID", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CAMERA_ID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlGetEnableEquipUsage
            // 
            this.sqlGetEnableEquipUsage.CommandText = @"SELECT          COUNT(*) AS USAGES
FROM            T_MENABLE_EQUIP_INFO
WHERE           (EQUIPMENT_ID = @EQUIPMENT_ID)";
            this.sqlGetEnableEquipUsage.Connection = this.sqlConnection1;
            this.sqlGetEnableEquipUsage.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_ID", System.Data.DbType.Int32, 4, "EQUIPMENT_ID")});
            // 
            // sqlGetEnableEquipInfo
            // 
            this.sqlGetEnableEquipInfo.CommandText = @"SELECT          ENABLE_EQUIP_SEQ, CAMERA_PART_SEQ
FROM            T_MENABLE_EQUIP_INFO
WHERE           (EQUIPMENT_ID = @EQUIPMENT_ID)";
            this.sqlGetEnableEquipInfo.Connection = this.sqlConnection1;
            this.sqlGetEnableEquipInfo.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_ID", System.Data.DbType.Int32, 4, "EQUIPMENT_ID")});
            // 
            // sqlCountEnableCameraUsage
            // 
            this.sqlCountEnableCameraUsage.CommandText = @"SELECT          COUNT(*) AS USAGES
FROM            T_MENABLE_CAMERA_INFO
WHERE           (CAMERA_PART_SEQ = @CAMERA_PART_SEQ)";
            this.sqlCountEnableCameraUsage.Connection = this.sqlConnection1;
            this.sqlCountEnableCameraUsage.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@CAMERA_PART_SEQ", System.Data.DbType.Int32, 4, "CAMERA_PART_SEQ")});
            // 
            // sqlCountCamera
            // 
            this.sqlCountCamera.CommandText = @"SELECT          COUNT(*) AS USAGES
FROM            T_MCAMERA";
            this.sqlCountCamera.Connection = this.sqlConnection1;
            // 
            // sqlCountFourStreamModeEquip
            // 
            this.sqlCountFourStreamModeEquip.CommandText = @"SELECT          COUNT(*) AS USAGES
FROM            T_MEQUIPMENT
WHERE           (FOUR_STREAM_MODE = @FOUR_STREAM_MODE)";
            this.sqlCountFourStreamModeEquip.Connection = this.sqlConnection1;
            this.sqlCountFourStreamModeEquip.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@FOUR_STREAM_MODE", System.Data.DbType.Int32, 4, "FOUR_STREAM_MODE")});
        }
        #endregion
    }
}
