/*
 * Reads camera master data from SQLite through one shared command and stores the results on this
 * component's properties rather than returning them. GetCameraInfoExecTrans, GetAllocID and
 * GetCameraID build SELECTs on T_MCAMERA whose WHERE clause comes from the nonzero ids in
 * DataCameraModel (joined by SetSQLConditionPhrase). Callers set that model first, then read
 * CameraInfoTable, AllocID or CameraID. CameraGroupExecTrans, with AddGroupIdData and
 * AddCameraIds, turns joined group rows into one CameraGroupModel per group name holding a
 * fixed-size slot list. GetCatalogNameList fills CatalogNameModels with every camera's catalog
 * names.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.Text;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// カメラ情報をDBから取得する
    /// </summary>
    public partial class SqlCamera : System.ComponentModel.Component
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <remarks></remarks>
        public SqlCamera()
        {
            //この呼び出しはコンポーネント デザイナで必要です。
            InitializeComponent();
        }

        #region プロパティ

        /// <summary>
        /// Backing field for DataCameraModel; the query methods read their filter ids from it.
        /// </summary>
        private CameraModel _dataCameraModel;

        /// <summary>
        /// カメラ情報モデルデータ
        /// </summary>
        /// <value></value>
        /// <remarks></remarks>
        public CameraModel DataCameraModel
        {
            get
            {
                // Lazily created so the getter never returns null, letting the query builders read
                // DataCameraModel ids without null checks; assigning null just makes the next read
                // create a fresh default model.
                if (_dataCameraModel == null)
                {
                    _dataCameraModel = new CameraModel();
                }
                return _dataCameraModel;
            }
            set
            {
                _dataCameraModel = value;
            }
        }

        private CameraGroupModel _dataCameraGroupModel;

        /// <summary>
        /// カメラグループ情報モデルデータ
        /// </summary>
        /// <value></value>
        /// <remarks></remarks>
        public CameraGroupModel DataCameraGroupModel
        {
            get
            {
                // Same lazy creation as DataCameraModel, so this getter also never returns null.
                if (_dataCameraGroupModel == null)
                {
                    _dataCameraGroupModel = new CameraGroupModel();
                }
                return _dataCameraGroupModel;
            }
            set
            {
                _dataCameraGroupModel = value;
            }
        }

        private CameraGroupModel _dataModel;

        /// <summary>
        /// カメラグループ情報モデルデータ
        /// </summary>
        /// <value></value>
        /// <remarks></remarks>
        public CameraGroupModel CameraGroupData
        {
            get
            {
                return _dataModel;
            }
            set
            {
                _dataModel = value;
            }
        }



        /// <summary>
        /// Replaced with a new collection on every CameraGroupExecTrans call, so a reference taken
        /// earlier keeps the old groups.
        /// </summary>
        private Collection<CameraGroupModel> _cameraGroupModels;

        /// <summary>
        /// カメラグループ情報モデルデータ
        /// </summary>
        /// <value></value>
        /// <remarks></remarks>
        public Collection<CameraGroupModel> CameraGroupModels
        {
            get
            {
                return _cameraGroupModels;
            }
            set
            {
                _cameraGroupModels = value;
            }
        }

        private Collection<CameraGroupDataModel> _cameraGroupDataModels;

        /// <summary>
        /// カメラグループ情報モデルデータ
        /// </summary>
        /// <value></value>
        /// <remarks></remarks>
        public Collection<CameraGroupDataModel> CameraGroupDataModels
        {
            get
            {
                return _cameraGroupDataModels;
            }
            set
            {
                _cameraGroupDataModels = value;
            }
        }

        /// <summary>
        /// Set by GetCameraInfoExecTrans only when rows are found; that method and also GetAllocID
        /// and GetCameraID reset it to null first.
        /// </summary>
        private DataTable _cameraInfoTable;

        /// <summary>
        /// カメラ情報テーブル 
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public DataTable CameraInfoTable
        {
            get
            {
                return _cameraInfoTable;
            }
            set
            {
                _cameraInfoTable = value;
            }
        }

        /// <summary>
        /// カメラリソース割振 
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public Int32 AllocID { get; set; } = 0;

        /// <summary>
        /// カメラ識別番号
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public Int32 CameraID { get; set; } = 0;

        /// <summary>
        /// GetCatalogNameList reuses and clears this same instance, so a reference a caller already
        /// holds sees its contents replaced.
        /// </summary>
        private Collection<CatalogNameModel> _catalogNameModels;

        /// <summary>
        /// カタログ名リスト
        /// </summary>
        /// <value></value>
        /// <remarks></remarks>
        public Collection<CatalogNameModel> CatalogNameModels
        {
            get
            {
                return _catalogNameModels;
            }
            set
            {
                _catalogNameModels = value;
            }
        }

        #endregion プロパティ

        #region 一覧TABLE取得

        /// <summary>
        /// カメラ情報テーブルを取得する
        /// </summary>
        /// <param name="dbConnect"></param>
        /// <remarks></remarks>
        public void GetCameraInfoExecTrans(SQLiteDBConnection dbConnect)
        {
            APLog.Print("AsDB", APLog.LogLevel.Trace, "SqlCamera.GetCameraInfoExecTrans()");

            // Empty until SetSQLConditionPhrase turns it into " WHERE " on the first active filter
            // and " AND " on later ones.
            string andCondition = "";
            StringBuilder sqlBuilder = new StringBuilder();

            // カメラ情報をテーブルにｾｯﾄ
            CameraInfoTable = null;
            // The designer-created command is shared by all four query methods; each clears its
            // parameters and overwrites CommandText, so calls on one instance must not overlap.
            SQLiteCommand cmd = sqlGetCameraInfo;
            cmd.Parameters.Clear();
            sqlBuilder.Append(" SELECT ");
            sqlBuilder.Append("CAMERA_ID, CAMERA_NAME, CHANNEL_ID, EQUIPMENT_ID, ");
            sqlBuilder.Append("CATALOG_NAME, DISP_CATALOG_NAME, ENC_CHANNEL_ID,VERSION_NO, ");
            sqlBuilder.Append("CAMERA_LOG_ID, CAMERA_LOG_PASS, IP_ADDRESS,HTTP_PORT_NO, FTP_PORT_NO, ");
            sqlBuilder.Append("GET_TARGET, PAN_TILT_TYPE, TIME_ZONE,RESOLUTION_TYPE, FRAME_RATE,COMPRESS_TYPE,");
            sqlBuilder.Append("AUDIO_BIT_RATE,AUDIO_INTERVAL,STREAM_TYPE,INTERNET_MODE_TYPE,SSL,CIPHER,CIPHER_KEY,AUTO_TRACKING, ");
            sqlBuilder.Append("FOUR_STREAM_MODE,FOUR_STREAM_CHANNEL_NAME, ");
            sqlBuilder.Append("MIKAMI, ");
            sqlBuilder.Append("PCMOR_ENABLE_FLG, ");
            sqlBuilder.Append("PCMOR_INITIAL_LEARN, ");
            sqlBuilder.Append("PCMOR_NORMAL_LEARN ");
            sqlBuilder.Append(", ALLOC_ID ");
            sqlBuilder.Append(", AUTHENTICATION ");
            sqlBuilder.Append(", BASE_CATALOG_NAME ");
            sqlBuilder.Append(", AI_PRIVACY_GUARD ");
            sqlBuilder.Append(", AI_PRIVACY_GUARD_CH ");
            sqlBuilder.Append("FROM T_MCAMERA ");

            // Each filter applies only when its id is nonzero, so zero means "any". Example:
            // EquipmentId 2, CameraId 0, ChannelId 5 yields " WHERE EQUIPMENT_ID = @equipmentId
            // AND CHANNEL_ID = @channelId ".
            if (DataCameraModel.EquipmentId != 0)
            {
                cmd.Parameters.Add("@equipmentId", System.Data.DbType.Int32).Value = DataCameraModel.EquipmentId;
                SetSQLConditionPhrase(ref andCondition);
                sqlBuilder.Append(andCondition);
                // No trailing space is needed here because any following connector is " AND ",
                // which starts with a space.
                sqlBuilder.Append("EQUIPMENT_ID = @equipmentId");
            }

            if (DataCameraModel.CameraId != 0)
            {
                cmd.Parameters.Add("@cameraId", System.Data.DbType.Int32).Value = DataCameraModel.CameraId;
                SetSQLConditionPhrase(ref andCondition);
                sqlBuilder.Append(andCondition);
                sqlBuilder.Append("CAMERA_ID = @cameraId ");
            }

            if (DataCameraModel.ChannelId != 0)
            {
                cmd.Parameters.Add("@channelId", System.Data.DbType.Int32).Value = DataCameraModel.ChannelId;
                SetSQLConditionPhrase(ref andCondition);
                sqlBuilder.Append(andCondition);
                sqlBuilder.Append("CHANNEL_ID = @channelId ");
            }

            sqlBuilder.Append(" ORDER BY EQUIPMENT_ID,CHANNEL_ID");

            cmd.CommandText = sqlBuilder.ToString();

            // The check comes after the shared command has already been given new parameters and
            // text, so a null connection still leaves it modified.
            if (dbConnect == null)
            {
                throw new ArgumentNullException(nameof(dbConnect));
            }

            DataSet resultDataSet = dbConnect.ExecLoadTable("CAMERAINFO", cmd);

            // With zero rows CameraInfoTable stays null rather than becoming an empty table, so
            // callers must test for null.
            if (resultDataSet.Tables["CAMERAINFO"].Rows.Count != 0)
            {
                CameraInfoTable = resultDataSet.Tables["CAMERAINFO"];
            }
        }
        #endregion

        #region SQL文編集

        /// <summary>
        /// 記述文取得
        /// </summary>
        /// <param name="targetSql"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private static void SetSQLConditionPhrase(ref string targetSql)
        {
            APLog.Print("AsDB", APLog.LogLevel.Trace, "SqlCamera.SetSQLConditionPhrase()");

            // The caller's string records whether a condition was already written: empty means
            // this is the first condition. The caller must append the result after every call for
            // the next call to choose correctly.
            if (targetSql.Length == 0)
            {
                targetSql = " WHERE ";
            }
            else
            {
                targetSql = " AND ";
            }
        }

        #endregion

        #region カメラグループ情報 取得
        /// <summary>
        /// カメラグループ情報 取得
        /// </summary>
        /// <param name="connection"></param>
        /// <remarks></remarks>
        /// <returns></returns>
        public void CameraGroupExecTrans(SQLiteDBConnection connection)
        {
            APLog.Print("AsDB", APLog.LogLevel.Trace, "SqlCamera.CameraGroupExecTrans()");
            // The LEFT OUTER JOIN keeps groups that have no slot rows; for them the CASE
            // expressions give CAMERA_ID and AREA_NO of 0 instead of NULL. Ordering by GROUP_NAME
            // makes the rows of one group adjacent, which the grouping loop below depends on.
            string sqlCameraGroup = "SELECT m.GROUP_SEQ,CASE WHEN t.CAMERA_ID IS NULL THEN 0 ELSE t.CAMERA_ID END 'CAMERA_ID',CASE WHEN t.AREA_NO IS NULL THEN 0 ELSE t.AREA_NO END 'AREA_NO',m.GROUP_NAME ,m.SCREEN_COUNT, m.GROUP_DETAIL FROM T_MCAMERA_GRP m LEFT OUTER JOIN T_MCAMERA_GRP_INFO t ON t.GROUP_SEQ = m.GROUP_SEQ ORDER BY m.GROUP_NAME,m.GROUP_SEQ,AREA_NO";

            if (connection == null)
            {
                throw new ArgumentNullException(nameof(connection));
            }

            SQLiteCommand cmd = new SQLiteCommand(sqlCameraGroup);

            SQLiteDataReader reader = connection.ExecQuery(cmd, 0, 1000);

            try
            {
                _cameraGroupModels = new Collection<CameraGroupModel>();

                string strGroupName = null, buf = null;

                if (reader.HasRows)
                {
                    CameraGroupModel cgm = new CameraGroupModel();

                    while (reader.Read())
                    {
                        // A NULL GROUP_NAME would make this cast throw.
                        buf = (string)reader["GROUP_NAME"];

                        // A change of name marks a new group: the finished previous group is
                        // stored, unless this is the first row, and a new model with empty slots
                        // is built from this row.
                        if (strGroupName != buf)
                        {
                            if (strGroupName != null)
                            {
                                _cameraGroupModels.Add(cgm);
                            }

                            cgm = AddGroupIdData(reader);

                            cgm = AddCameraIds(cgm, connection, reader);
                        }
                        else if (strGroupName.Equals(buf))
                        {
                            // A further row of the same group only fills another slot of the
                            // current model.
                            cgm = AddCameraIds(cgm, connection, reader);
                        }

                        strGroupName = buf;
                    }

                    // Groups are stored only when the name changes, so the last group has to be
                    // added after the loop.
                    _cameraGroupModels.Add(cgm);
                }
            }
            finally
            {
                // Closed in finally so the reader is released even when row conversion throws.
                reader.Close();
            }
        }

        #endregion

        /// <summary>
        /// カメラ情報（グループ情報部分）データ追加
        /// </summary>
        /// <param name="reader"></param>
        /// <remarks></remarks>
        private static CameraGroupModel AddGroupIdData(SQLiteDataReader reader)
        {
            CameraGroupModel cgm = new CameraGroupModel();

            // Slot list size comes from GetScreenCount on SCREEN_COUNT, not from SCREEN_COUNT
            // itself. Every slot starts as the same placeholder object with AreaNo 0.
            cgm.CameraGroupData = new Collection<CameraGroupDataModel>();
            var cgdm = new CameraGroupDataModel();
            cgdm.AreaNo = 0;

            cgm.GroupSeq = Convert.ToInt32(reader["GROUP_SEQ"]);
            cgm.GroupName = (string)reader["GROUP_NAME"];
            cgm.ScreenCount = Convert.ToInt32(reader["SCREEN_COUNT"]);

            // Index 5 is GROUP_DETAIL in the SELECT's column order; reordering that query breaks
            // this check. When the column is NULL, GroupDetail is left unset.
            if (reader.IsDBNull(5) == false)
            {
                cgm.GroupDetail = (string)reader["GROUP_DETAIL"];
            }

            var len = SqlControllerNumberInfo.GetScreenCount(Convert.ToInt32(reader["SCREEN_COUNT"]));

            for (var i = 0; i < len; i++)
            {
                // AddCameraIds replaces slots with new objects rather than changing this shared
                // placeholder, so filling one slot never affects the others.
                cgm.CameraGroupData.Add(cgdm);
            }

            return cgm;
        }

        /// <summary>
        /// カメラ情報（カメラ情報部分）データ追加
        /// </summary>
        /// <param name="cgm"></param>
        /// <param name="conn"></param>
        /// <param name="reader"></param>
        /// <remarks></remarks>
        private static CameraGroupModel AddCameraIds(CameraGroupModel cgm, SQLiteDBConnection conn, SQLiteDataReader reader)
        {
            int areaNo = Convert.ToInt32(reader["AREA_NO"]);

            // AREA_NO 0 comes from a group with no slot rows (see the CASE in the query), so
            // nothing is filled and the placeholders stay.
            if (areaNo > 0)
            {
                CameraGroupDataModel data = new CameraGroupDataModel();
                data.GroupSeq = Convert.ToInt32(reader["GROUP_SEQ"]);
                data.AreaNo = areaNo;
                data.CameraId = Convert.ToInt32(reader["CAMERA_ID"]);

                // A slot with camera id 0 is an assigned but empty position; it gets blank text
                // and zero ids instead of a lookup.
                if (Convert.ToInt32(reader["CAMERA_ID"]) > 0)
                {
                    Camera camera = new Camera();

                    DataTable tempcamera;
                    // Camera details come from DBDataTable when it reports Initialized, otherwise
                    // from a Camera query on the given connection.
                    if (DBDataTable.Initialized)
                    {
                        DBDataTable.GetCameraInfo(Convert.ToInt32(reader["CAMERA_ID"]), out tempcamera);
                    }
                    else
                    {
                        camera.GetCameraInfo(Convert.ToInt32(reader["CAMERA_ID"]), out tempcamera, conn);
                    }

                    // Only the first row is read, so the lookup must return at least one row for
                    // this camera id.
                    data.CameraName = tempcamera.Rows[0]["CAMERA_NAME"].ToString();
                    data.ChannelId = Convert.ToInt32(tempcamera.Rows[0]["CHANNEL_ID"]);
                    data.EquipmentId = Convert.ToInt32(tempcamera.Rows[0]["EQUIPMENT_ID"]);
                    data.CatalogName = tempcamera.Rows[0]["CATALOG_NAME"].ToString();
                    data.VersionNo = tempcamera.Rows[0]["VERSION_NO"].ToString();
                    data.GetTarget = Convert.ToInt32(tempcamera.Rows[0]["GET_TARGET"]);
                    data.PanTiltType = Convert.ToInt32(tempcamera.Rows[0]["PAN_TILT_TYPE"]);
                    data.CompressType = Convert.ToInt32(tempcamera.Rows[0]["COMPRESS_TYPE"]);
                    // The Camera helper is disposed as soon as its table has been copied into the
                    // slot.
                    camera.Dispose();
                    camera = null;
                }
                else
                {
                    data.CameraName = "";
                    data.ChannelId = 0;
                    data.EquipmentId = 0;
                    data.CatalogName = "";
                    data.VersionNo = "";
                    data.GetTarget = 0;
                    data.PanTiltType = 0;
                    data.CompressType = 0;
                }

                // AREA_NO is 1-based and the list 0-based. Example: with 4 slots and rows (AREA_NO
                // 1, camera 12) and (AREA_NO 3, camera 0), slot 0 gets camera 12's details, slot 2
                // gets blank data, and slots 1 and 3 keep the placeholder. An AREA_NO above the
                // slot count makes RemoveAt throw.
                cgm.CameraGroupData.RemoveAt(areaNo - 1);
                cgm.CameraGroupData.Insert(areaNo - 1, data);

            }

            return cgm;
        }

        /// <summary>
        /// カメラリソース割振 
        /// </summary>
        /// <param name="dbConnect"></param>
        /// <remarks></remarks>
        public void GetAllocID(SQLiteDBConnection dbConnect)
        {
            APLog.Print("AsDB", APLog.LogLevel.Trace, "SqlCamera.GetAllocID()");
            string andCondition = "";
            StringBuilder sqlBuilder = new StringBuilder();

            // Clears CameraInfoTable even though this query does not fill it, so an earlier
            // GetCameraInfoExecTrans result is lost.
            CameraInfoTable = null;
            SQLiteCommand cmd = sqlGetCameraInfo;
            cmd.Parameters.Clear();
            sqlBuilder.Append(" SELECT ");
            sqlBuilder.Append(" ALLOC_ID ");
            sqlBuilder.Append("FROM T_MCAMERA ");

            // With CameraId 0 there is no WHERE clause and every camera row is read.
            if (DataCameraModel.CameraId != 0)
            {
                cmd.Parameters.Add("@cameraId", System.Data.DbType.Int32).Value = DataCameraModel.CameraId;
                SetSQLConditionPhrase(ref andCondition);
                sqlBuilder.Append(andCondition);
                sqlBuilder.Append("CAMERA_ID = @cameraId ");
            }

            cmd.CommandText = sqlBuilder.ToString();

            if (dbConnect == null)
            {
                throw new ArgumentNullException(nameof(dbConnect));
            }

            SQLiteDataReader reader = null;

            try
            {

                reader = dbConnect.ExecQuery(cmd, 0, 1000);

                if (reader.HasRows == true)
                {
                    // Each row overwrites AllocID, so it ends up as the last row's value; with no
                    // rows it keeps whatever value it had before.
                    while (reader.Read() == true)
                    {
                        this.AllocID = Convert.ToInt32(reader["ALLOC_ID"]);
                    }
                }
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// カメラ識別番号
        /// </summary>
        /// <param name="dbConnect"></param>
        /// <remarks></remarks>
        public void GetCameraID(SQLiteDBConnection dbConnect)
        {
            APLog.Print("AsDB", APLog.LogLevel.Trace, "SqlCamera.GetCameraID()");
            string andCondition = "";
            StringBuilder sqlBuilder = new StringBuilder();

            CameraInfoTable = null;
            SQLiteCommand cmd = sqlGetCameraInfo;
            cmd.Parameters.Clear();
            sqlBuilder.Append(" SELECT ");
            sqlBuilder.Append(" CAMERA_ID ");
            sqlBuilder.Append("FROM T_MCAMERA ");

            // Filters by DataCameraModel.AllocID, the reverse lookup of GetAllocID; with 0 all
            // rows are read.
            if (DataCameraModel.AllocID != 0)
            {
                cmd.Parameters.Add("@allocId", System.Data.DbType.Int32).Value = DataCameraModel.AllocID;
                SetSQLConditionPhrase(ref andCondition);
                sqlBuilder.Append(andCondition);
                sqlBuilder.Append("ALLOC_ID = @allocId ");
            }
            
            cmd.CommandText = sqlBuilder.ToString();

            if (dbConnect == null)
            {
                throw new ArgumentNullException(nameof(dbConnect));
            }

            SQLiteDataReader reader = null;

            try
            {

                reader = dbConnect.ExecQuery(cmd, 0, 1000);

                if (reader.HasRows == true)
                {
                    // As in GetAllocID, CameraID ends up as the last row read and stays unchanged
                    // when nothing matches.
                    while (reader.Read() == true)
                    {
                        this.CameraID = Convert.ToInt32(reader["CAMERA_ID"]);
                    }
                }
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary> 
        /// カタログ名リスト取得
        /// </summary> 
        /// <param name="dbConnect"></param>
        /// <remarks></remarks>
        public void GetCatalogNameList(SQLiteDBConnection dbConnect)
        {
            APLog.Print("AsDB", APLog.LogLevel.Trace, "SqlCamera.GetCatalogNameList()");

            if (dbConnect == null)
            {
                throw new ArgumentNullException(nameof(dbConnect));
            }

            // The collection is created once and then cleared on every call, so the list never
            // carries over entries from an earlier call.
            if (_catalogNameModels == null)
            {
                _catalogNameModels = new Collection<CatalogNameModel>();
            }

            _catalogNameModels.Clear();

            StringBuilder sqlBuilder = new StringBuilder();

            SQLiteCommand cmd = sqlGetCameraInfo;
            cmd.Parameters.Clear();

            // No WHERE clause and no DISTINCT: one entry per camera row, duplicates included, with
            // no filter from DataCameraModel.
            sqlBuilder.Append("SELECT ");
            sqlBuilder.Append("DISP_CATALOG_NAME, ");
            sqlBuilder.Append("BASE_CATALOG_NAME ");
            sqlBuilder.Append("FROM T_MCAMERA ");

            cmd.CommandText = sqlBuilder.ToString();

            SQLiteDataReader reader = null;

            try
            {
                reader = dbConnect.ExecQuery(cmd, 0, 1000);

                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        CatalogNameModel catalogName = new CatalogNameModel();
                        // Convert.ToString turns a NULL column into an empty string instead of
                        // throwing.
                        catalogName.DispCatalogName = Convert.ToString(reader["DISP_CATALOG_NAME"]);
                        catalogName.BaseCatalogName = Convert.ToString(reader["BASE_CATALOG_NAME"]);

                        _catalogNameModels.Add(catalogName);
                    }
                }
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }
    }
}
