/*
 * Reads and writes the T_MMIC_LINKAGE table, in which each row links a network mic id to a camera
 * id and holds an AV timing revision flag. All SQLite commands are built once in
 * InitializeComponent, which the constructors run, and are reused for every call. Callers first
 * set the input properties (SearchId, or NetworkMicModelInfo), then call a method with an
 * SQLiteDBConnection, then read the outcome from ColNetworkMic, NetworkMicModelInfo,
 * CameraModelInfo or Count. Each method binds its inputs onto a shared command and runs it through
 * ExecQuery or ExecCommand. Readers are closed in finally blocks.
 */
using System;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

/******************************************************************************/
/// <summary>
/// T_MMIC_LINKAGE設定情報を扱うクラスです。
/// </summary>
/******************************************************************************/
namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// A designer component, so it can be placed in an IContainer. Its inputs and results are
    /// instance fields, and parameter values stay bound on the shared commands between calls.
    /// </summary>
    public class SqlNetworkMicSetting : System.ComponentModel.Component
    {
        ///<summary>ネットワークマイク登録情報を保持するプロパティ</summary>
        private System.Collections.ObjectModel.Collection<NetworkMicModel> _colNetworkMic = null;

        /// <summary>ネットワークマイク設定情報を保持するプロパティ</summary>
        private NetworkMicModel _networkMic = null;
        
        /// <summary>カメラ検索情報を保持するプロパティ</summary>
        private CameraModel _cameraModel = null;

        ///<summary>検索マイクID</summary>
        private int _searchId = 0;

        ///<summary>件数を保持するプロパティ</summary>
        private int _count = 0;
        
        /******************************************************************************/
        /// <summary>
        /// ネットワークマイク登録情報を保持するプロパティです
        /// </summary>
        /******************************************************************************/
        public System.Collections.ObjectModel.Collection<NetworkMicModel> ColNetworkMic 
        { 
            // Stores the reference itself, so the caller and this object share one collection
            // until the next read method replaces it.
            set { _colNetworkMic = value; }
            get { return _colNetworkMic; } 
        }

        /******************************************************************************/
        /// <summary>
        /// 検索マイクIDを保持するプロパティです。
        /// </summary>
        /******************************************************************************/
        public int SearchId { set { _searchId = value; } get { return _searchId; } }

        /******************************************************************************/
        /// <summary>
        /// カメラ検索情報を保持するプロパティです。
        /// </summary>
        /******************************************************************************/
        public CameraModel CameraModelInfo { set { _cameraModel = value; } get { return _cameraModel; } }
        
        /******************************************************************************/
        /// <summary>
        /// ネットワークマイク設定情報を保持するプロパティです。
        /// </summary>
        /******************************************************************************/
        public NetworkMicModel NetworkMicModelInfo { set { _networkMic = value; } get { return _networkMic; } }      
 
        /******************************************************************************/
        /// <summary>
        /// 件数を保持するプロパティです
        /// </summary>
        /******************************************************************************/
        public int Count { set { _count = value; } get { return _count; } }

        /******************************************************************************/
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /******************************************************************************/
        public SqlNetworkMicSetting()
            : base()
        {
            // Must run before any data method, because every command field is null until it is
            // created here.
            this.InitializeComponent();
        }

        /******************************************************************************/
        /// <summary>
        /// コンストラクタです。
        /// 指定されたContainerに直接Addされる場合に使用されます。
        /// </summary>
        /// <param name="container">IComponentパラメータ</param>
        /******************************************************************************/
        public SqlNetworkMicSetting(System.ComponentModel.IContainer container)
            : base()
        {
            // Adding to the container means disposing the container also disposes this component.
            // A null container throws here, before the commands are built.
            container.Add(this);
            this.InitializeComponent();
        }

        /******************************************************************************/
        /// <summary>
        /// カメラ情報を取得するメソッドです
        /// </summary>
        /// <param name="dbConnect">SQLiteDBConnectionクラス</param>
        /// <exception cref="ArgumentNullException">dbConnectがnull参照</exception>
        /******************************************************************************/
        internal void GetNetworkMicCameraInfo(SQLiteDBConnection dbConnect)
        {
            // 実行ログ
            APLog.Print("TRACE", APLog.LogLevel.INFO, "SqlNetworkMicSetting.GetNetworkMicCameraInfo()");

            // The check comes after the trace log, so a call with a null connection is still
            // logged before the exception.
            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            System.Data.SQLite.SQLiteDataReader reader = null;
            try
            {
                // SearchId is used as the camera id. The value stays on the shared command after
                // the call.
                this.getNetworkMicCameraInfo.Parameters["@cameraId"].Value = this._searchId;
                reader = dbConnect.ExecQuery(this.getNetworkMicCameraInfo, 0, 1000);

                // A fresh model is created before the row check, so a camera id with no match
                // leaves CameraModelInfo as a default object, not null and not the previous
                // result.
                this.CameraModelInfo = new CameraModel();
                if (reader.HasRows)
                {
                    // The break after the first row means only the first matching row is copied,
                    // even if the query returns several.
                    while (reader.Read())
                    {
                        // Convert.ToInt32 throws InvalidCastException on a DBNull column, while
                        // Convert.ToString returns an empty string for one. A NULL name or address
                        // therefore comes through as "", but a NULL id or port aborts the read.
                        int camId = Convert.ToInt32(reader["CAMERA_ID"]);
                        string camName = Convert.ToString(reader["CAMERA_NAME"]);
                        int equipId = Convert.ToInt32(reader["EQUIPMENT_ID"]);
                        string catalogName = Convert.ToString(reader["CATALOG_NAME"]);
                        string dCatalogName = Convert.ToString(reader["DISP_CATALOG_NAME"]);
                        string ipAddress = Convert.ToString(reader["IP_ADDRESS"]);
                        int portNo = Convert.ToInt32(reader["HTTP_PORT_NO"]);
                        string baseCatalogName = Convert.ToString(reader["BASE_CATALOG_NAME"]);

                        this.CameraModelInfo.CameraId = camId;
                        this.CameraModelInfo.CameraName = camName;
                        this.CameraModelInfo.EquipmentId = equipId;
                        this.CameraModelInfo.CatalogName = catalogName;
                        this.CameraModelInfo.DispCatalogName = dCatalogName;
                        this.CameraModelInfo.IPAddress = ipAddress;
                        this.CameraModelInfo.HttpPortNo = portNo;
                        this.CameraModelInfo.BaseCatalogName = baseCatalogName;
                        break;
                    }
                }
            }
            finally
            {
                // The reader is still null if binding or ExecQuery threw, so there is nothing to
                // close in that case.
                if (reader != null)
                {
                    reader.Close();
                }
            }
            
        }

        /******************************************************************************/
        /// <summary>
        /// マイク情報を取得するメソッドです
        /// </summary>
        /// <param name="dbConnect">SQLiteDBConnectionクラス</param>
        /// <exception cref="ArgumentNullException">dbConnectがnull参照</exception>
        /******************************************************************************/
        public void GetNetworkMicSettingExecTrans(SQLiteDBConnection dbConnect)
        {
            // 実行ログ
            APLog.Print("TRACE", APLog.LogLevel.INFO, "SqlNetworkMicSetting.GetNetworkMicSettingExecTrans()");

            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            // 検索用コレクション作成
            this._colNetworkMic = new Collection<NetworkMicModel>();
            System.Data.SQLite.SQLiteDataReader reader = null;
            try
            {
                // The collection was already emptied above, so if this query throws, ColNetworkMic
                // is left empty rather than holding the earlier result.
                reader = dbConnect.ExecQuery(this.getNetworkMicSettingInfo, 0, 1000);
                // After the loop this points at the last row's model, which is also the last
                // element of the collection. With no rows it is a default model that is not in the
                // collection.
                this.NetworkMicModelInfo = new NetworkMicModel();
                if (reader.HasRows)
                {
                    int micId = 0;
                    int camId = 0;
                    bool avTiming = false;
                    while (reader.Read())
                    {
                        // A new model per row keeps the collection elements distinct. Reusing one
                        // object would make every element show the last row.
                        NetworkMicModel nMicModel = new NetworkMicModel();

                        micId = Convert.ToInt32(reader["NETWORK_MIC_ID"]);
                        camId = Convert.ToInt32(reader["LINKAGE_CAMERA_ID"]);
                        
                        // Only the value 1 maps to true. Any other integer, such as 0 or 2, maps
                        // to false, and a NULL column throws from Convert.ToInt32.
                        if (Convert.ToInt32(reader["AV_TIMING_REVISION"]) == 1)
                        {
                            avTiming = true;
                        }
                        else
                        {
                            avTiming = false;
                        }

                        nMicModel.NetworkMicId = micId;
                        nMicModel.LinkageCameraId = camId;
                        nMicModel.AVTimingRevision = avTiming;

                        // Example: rows for mic 1 (camera 4) and mic 2 (camera 0) give a
                        // collection of two models, and NetworkMicModelInfo ends as the mic 2
                        // model.
                        NetworkMicModelInfo = nMicModel;
                        this._colNetworkMic.Add(this.NetworkMicModelInfo);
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
            return;
        }

        /******************************************************************************/
        /// <summary>
        /// 特定のマイク情報を取得するメソッドです
        /// </summary>
        /// <param name="dbConnect">SQLiteDBConnectionクラス</param>
        /// <exception cref="ArgumentNullException">dbConnectがnull参照</exception>
        /******************************************************************************/
        public void GetSelectNetworkMicSettingExecTrans(SQLiteDBConnection dbConnect)
        {
            // 実行ログ
            APLog.Print("TRACE", APLog.LogLevel.INFO, "SqlNetworkMicSetting.GetSelectNetworkMicSettingExecTrans()");

            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            // 検索用コレクション作成
            this._colNetworkMic = new Collection<NetworkMicModel>();
            // The collection set just above stays empty, because this method writes its result
            // only into NetworkMicModelInfo.
            System.Data.SQLite.SQLiteDataReader reader = null;
            try
            {
                // NetworkMicModelInfo must be set with the wanted mic id before this call. If it
                // is null, this throws NullReferenceException inside the try, and the finally
                // skips Close because the reader is still null.
                this.getSelectNetworkMicSettingInfo.Parameters["@networkMicId"].Value = _networkMic.NetworkMicId;

                reader = dbConnect.ExecQuery(this.getSelectNetworkMicSettingInfo, 0, 1000);
                // The id is bound before this replacement, so the query uses the caller's id. The
                // caller's own object is left unchanged, and the rows are copied into this new
                // one. With no match, the new object keeps its default values.
                this.NetworkMicModelInfo = new NetworkMicModel();
                if (reader.HasRows)
                {
                    // If several rows share the id, the last one read wins.
                    while (reader.Read())
                    {
                        this._networkMic.NetworkMicId = Convert.ToInt32(reader["NETWORK_MIC_ID"]);
                        this._networkMic.LinkageCameraId = Convert.ToInt32(reader["LINKAGE_CAMERA_ID"]);

                        if (Convert.ToInt32(reader["AV_TIMING_REVISION"]) == 1)
                        {
                            this._networkMic.AVTimingRevision = true;
                        }
                        else
                        {
                            this._networkMic.AVTimingRevision = false;
                        }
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
            return;
        }

        /******************************************************************************/
        /// <summary>
        /// ネットワークマイク情報を追加するメソッドです
        /// </summary>
        /// <param name="dbConnect">SQLiteDBConnectionクラス</param>
        /// <exception cref="ArgumentNullException">dbConnectがnull参照</exception>
        /******************************************************************************/
        public void AddNetworkMicSettingInfo(SQLiteDBConnection dbConnect)
        {
            // 実行ログ
            APLog.Print("TRACE", APLog.LogLevel.INFO, "SqlNetworkMicSetting.AddNetworkMicSettingInfo()");
            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            // NetworkMicModelInfo must be non-null here. Its three values become the new row.
            int micId = NetworkMicModelInfo.NetworkMicId;
            int cameraId = NetworkMicModelInfo.LinkageCameraId;
            // Convert.ToInt32 on a bool gives 1 for true and 0 for false. This matches the read
            // side, which treats 1 as true.
            int avTimingRevision = Convert.ToInt32(NetworkMicModelInfo.AVTimingRevision);
            
            this.NetworkMicSettingInsertSql.Parameters["@networkMicId"].Value = micId;
            this.NetworkMicSettingInsertSql.Parameters["@cameraId"].Value = cameraId;
            this.NetworkMicSettingInsertSql.Parameters["@avTimingRevision"].Value = avTimingRevision;
            
            // The three bound values remain on NetworkMicSettingInsertSql after execution.
            dbConnect.ExecCommand(this.NetworkMicSettingInsertSql, 0, 1000);
            return;
        }

        /******************************************************************************/
        /// <summary>
        /// ネットワークマイク情報を更新するメソッドです
        /// </summary>
        /// <param name="dbConnect">SQLiteDBConnectionクラス</param>
        /// <exception cref="ArgumentNullException">dbConnectがnull参照</exception>
        /******************************************************************************/
        public void UpdateNetworkMicSettingInfo(SQLiteDBConnection dbConnect)
        {            
            // 実行ログ
            APLog.Print("TRACE", APLog.LogLevel.INFO, "SqlNetworkMicSetting.UpdateNetworkMicSettingInfo()");
            
            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }
          
            // Same inputs and conversion as AddNetworkMicSettingInfo. The UPDATE text itself is
            // loaded from the component's resources in InitializeComponent.
            int micId = NetworkMicModelInfo.NetworkMicId;
            int cameraId = NetworkMicModelInfo.LinkageCameraId;
            int avTimingRevision = Convert.ToInt32(NetworkMicModelInfo.AVTimingRevision);

            NetworkMicSettingUpdateSql.Parameters["@networkMicId"].Value = micId;
            NetworkMicSettingUpdateSql.Parameters["@cameraId"].Value = cameraId;
            NetworkMicSettingUpdateSql.Parameters["@avTimingRevision"].Value = avTimingRevision;
            
            // Which rows change depends on the resource SQL text, which binds the same three
            // parameters.
            dbConnect.ExecCommand(NetworkMicSettingUpdateSql, 0, 1000);
            return;
        }

        /******************************************************************************/
        /// <summary>
        /// カメラ紐付け情報をクリアします
        /// </summary>
        /// <param name="dbConnect">SQLiteDBConnectionクラス</param>
        /// <exception cref="ArgumentNullException">dbConnectがnull参照</exception>
        /******************************************************************************/
        public void InitializeCameraIdSpecifiedCamera(SQLiteDBConnection dbConnect)
        {
            // 実行ログ
            APLog.Print("TRACE", APLog.LogLevel.INFO, "SqlNetworkMicSetting.InitializeCameraIdSpecifiedCamera()");

            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            // Every row linked to this camera is reset to camera 0. Example: mics 3 and 5 linked
            // to camera 7 with SearchId 7 both end with LINKAGE_CAMERA_ID 0.
            int camId = this.SearchId;

            this.sqlInitializeCameraIdSpecifiedCamera.Parameters["@cameraId"].Value = camId;

            dbConnect.ExecCommand(this.sqlInitializeCameraIdSpecifiedCamera, 0, 1000);
            return;
        }

        /******************************************************************************/
        /// <summary>
        /// カメラ紐付け情報をクリアします
        /// </summary>
        /// <param name="dbConnect">SQLiteDBConnectionクラス</param>
        /// <exception cref="ArgumentNullException">dbConnectがnull参照</exception>
        /******************************************************************************/
        public void InitializeCameraIdSpecifiedMic(SQLiteDBConnection dbConnect)
        {
            // 実行ログ
            APLog.Print("TRACE", APLog.LogLevel.INFO, "SqlNetworkMicSetting.InitializeCameraIdSpecifiedMic()");

            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            // Here SearchId is a mic id. Only that mic's row has its camera link reset to 0, and
            // its AV timing flag is kept.
            int micId = this.SearchId;
            this.sqlInitializeCameraIdSpecifiedMic.Parameters["@micId"].Value = micId;

            dbConnect.ExecCommand(this.sqlInitializeCameraIdSpecifiedMic, 0, 1000);
            return;
        }

        /******************************************************************************/
        /// <summary>
        /// 指定したマイクIDのデータ件数を取得するメソッドです
        /// </summary>
        /// <param name="dbConnect">SQLiteDBConnectionクラス</param>
        /// <exception cref="ArgumentNullException">dbConnectがnull参照</exception>
        /******************************************************************************/
        public void CheckMicId(SQLiteDBConnection dbConnect)
        {
            // 実行ログ
            APLog.Print("TRACE", APLog.LogLevel.INFO, "SqlNetworkMicSetting.CheckMicId()");

            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            // Count ends as the number of rows for this mic id. Because the table keys rows by
            // NETWORK_MIC_ID in the other queries, callers can compare it with 0 before choosing a
            // write method.
            int micId = this.SearchId;
            this.sqlSpecifiedMicCount.Parameters["@micId"].Value = micId;

            // The reader is obtained outside the try, so if ExecQuery throws, the finally never
            // runs and Count keeps its previous value.
            System.Data.SQLite.SQLiteDataReader reader
                = dbConnect.ExecQuery(this.sqlSpecifiedMicCount, 0, 1000);
            try
            {
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        this.Count = Convert.ToInt32(reader["COUNT"]);
                    }
                }
            }
            finally
            {
                // Closing here keeps the command usable for the next call even if the COUNT column
                // conversion throws.
                reader.Close();
            }

            return;
        }

        /******************************************************************************/
        /// <summary>
        /// 指定したカメラIDのデータ件数を取得するメソッドです
        /// </summary>
        /// <param name="dbConnect">SQLiteDBConnectionクラス</param>
        /// <exception cref="ArgumentNullException">dbConnectがnull参照</exception>
        /******************************************************************************/
        public void CheckCamId(SQLiteDBConnection dbConnect)
        {
            // 実行ログ
            APLog.Print("TRACE", APLog.LogLevel.INFO, "SqlNetworkMicSetting.CheckCamId()");

            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            // The SQL also requires LINKAGE_CAMERA_ID <> 0. So SearchId 0 always yields Count 0,
            // even when rows were cleared to camera 0 by the Initialize methods.
            int camId = this.SearchId;
            this.sqlSpecifiedCamCount.Parameters["@camId"].Value = camId;

            System.Data.SQLite.SQLiteDataReader reader
                = dbConnect.ExecQuery(this.sqlSpecifiedCamCount, 0, 1000);
            try
            {
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        this.Count = Convert.ToInt32(reader["COUNT"]);
                    }
                }
            }
            finally
            {
                // Closed in finally for the same reason as in CheckMicId.
                reader.Close();
            }

            return;
        }

        #region Component Designer generated code
        /// <summary>
        /// Stays null unless something assigns it, so the Dispose check on it normally does
        /// nothing.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Every command below has this connection assigned to it in InitializeComponent.
        /// </summary>
        private System.Data.SQLite.SQLiteConnection sqlConnection;
        private System.Data.SQLite.SQLiteCommand NetworkMicSettingInsertSql;
        private System.Data.SQLite.SQLiteCommand NetworkMicSettingUpdateSql;
        private System.Data.SQLite.SQLiteCommand getNetworkMicSettingInfo;
        private System.Data.SQLite.SQLiteCommand getNetworkMicCameraInfo;
        private System.Data.SQLite.SQLiteCommand sqlDeleteNetworkMic;
        private System.Data.SQLite.SQLiteCommand getSelectNetworkMicSettingInfo;
        private System.Data.SQLite.SQLiteCommand sqlInitializeCameraIdSpecifiedCamera;
        private System.Data.SQLite.SQLiteCommand sqlInitializeCameraIdSpecifiedMic;
        private System.Data.SQLite.SQLiteCommand sqlSpecifiedMicCount;
        private System.Data.SQLite.SQLiteCommand sqlSpecifiedCamCount;

        /// <summary>
        /// Creates every command, sets its SQL text and parameter list, and attaches the shared
        /// connection. Two texts, the UPDATE and the camera lookup, come from the resource file
        /// rather than inline strings.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SqlNetworkMicSetting));
            this.sqlConnection = new System.Data.SQLite.SQLiteConnection();
            this.NetworkMicSettingInsertSql = new System.Data.SQLite.SQLiteCommand();
            this.NetworkMicSettingUpdateSql = new System.Data.SQLite.SQLiteCommand();
            this.getNetworkMicSettingInfo = new System.Data.SQLite.SQLiteCommand();
            this.getNetworkMicCameraInfo = new System.Data.SQLite.SQLiteCommand();
            this.sqlDeleteNetworkMic = new System.Data.SQLite.SQLiteCommand();
            this.getSelectNetworkMicSettingInfo = new System.Data.SQLite.SQLiteCommand();
            this.sqlInitializeCameraIdSpecifiedCamera = new System.Data.SQLite.SQLiteCommand();
            this.sqlInitializeCameraIdSpecifiedMic = new System.Data.SQLite.SQLiteCommand();
            this.sqlSpecifiedMicCount = new System.Data.SQLite.SQLiteCommand();
            this.sqlSpecifiedCamCount = new System.Data.SQLite.SQLiteCommand();
            // 
            // sqlConnection
            // 
            this.sqlConnection.ConnectionString = "Data Source=(local)\\ASM200;Initial Catalog=ASDB;Persist Security Info=True";
            // 
            // NetworkMicSettingInsertSql
            // 
            this.NetworkMicSettingInsertSql.CommandText = "INSERT INTO  T_MMIC_LINKAGE\r\n                        (NETWORK_MIC_ID, LINKAGE_CAME" +
                "RA_ID, AV_TIMING_REVISION)\r\nVALUES          (@networkMicId,@cameraId,@avTimingR" +
                "evision)";
            this.NetworkMicSettingInsertSql.Connection = this.sqlConnection;
            this.NetworkMicSettingInsertSql.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@networkMicId", System.Data.DbType.Int32, 4, "NETWORK_MIC_ID"),
            new System.Data.SQLite.SQLiteParameter("@cameraId", System.Data.DbType.Int32, 4, "LINKAGE_CAMERA_ID"),
            new System.Data.SQLite.SQLiteParameter("@avTimingRevision", System.Data.DbType.Boolean, 1, "AV_TIMING_REVISION")});
            // 
            // NetworkMicSettingUpdateSql
            // 
            this.NetworkMicSettingUpdateSql.CommandText = resources.GetString("NetworkMicSettingUpdateSql.CommandText");
            this.NetworkMicSettingUpdateSql.Connection = this.sqlConnection;
            this.NetworkMicSettingUpdateSql.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@networkMicId", System.Data.DbType.Int32, 4, "NETWORK_MIC_ID"),
            new System.Data.SQLite.SQLiteParameter("@cameraId", System.Data.DbType.Int32, 4, "LINKAGE_CAMERA_ID"),
            new System.Data.SQLite.SQLiteParameter("@avTimingRevision", System.Data.DbType.Boolean, 1, "AV_TIMING_REVISION")});
            // 
            // getNetworkMicSettingInfo
            // 
            this.getNetworkMicSettingInfo.CommandText = "SELECT            NETWORK_MIC_ID, LINKAGE_CAMERA_ID, AV_TIMING_REVISION\r\nFROM      " +
                "        T_MMIC_LINKAGE";
            this.getNetworkMicSettingInfo.Connection = this.sqlConnection;
            // 
            // getNetworkMicCameraInfo
            // 
            this.getNetworkMicCameraInfo.CommandText = resources.GetString("getNetworkMicCameraInfo.CommandText");
            this.getNetworkMicCameraInfo.Connection = this.sqlConnection;
            this.getNetworkMicCameraInfo.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {            
            new System.Data.SQLite.SQLiteParameter("@cameraId", System.Data.DbType.Int32, 4, "CAMERA_ID")});
            // 
            // sqlDeleteNetworkMic
            // 
            this.sqlDeleteNetworkMic.CommandText = "DELETE FROM T_MMIC_LINKAGE\r\nWHERE             (NETWORK_MIC_ID = @networkMicId)";
            this.sqlDeleteNetworkMic.Connection = this.sqlConnection;
            this.sqlDeleteNetworkMic.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@networkMicId", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "NETWORK_MIC_ID", System.Data.DataRowVersion.Original, null)});
            // 
            // getSelectNetworkMicSettingInfo
            // 
            this.getSelectNetworkMicSettingInfo.CommandText = "SELECT            NETWORK_MIC_ID, LINKAGE_CAMERA_ID, AV_TIMING_REVISION\r\nFROM      " +
                "        T_MMIC_LINKAGE\r\nWHERE             (NETWORK_MIC_ID = @networkMicId)";
            this.getSelectNetworkMicSettingInfo.Connection = this.sqlConnection;
            this.getSelectNetworkMicSettingInfo.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@networkMicId", System.Data.DbType.Int32, 4, "NETWORK_MIC_ID")});
            // 
            // sqlInitializeCameraIdSpecifiedCamera
            // 
            this.sqlInitializeCameraIdSpecifiedCamera.CommandText = "UPDATE          T_MMIC_LINKAGE\r\nSET                  LINKAGE_CAMERA_ID = 0\r\n" +
                "WHERE             (LINKAGE_CAMERA_ID = @cameraId)";
            this.sqlInitializeCameraIdSpecifiedCamera.Connection = this.sqlConnection;
            this.sqlInitializeCameraIdSpecifiedCamera.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@cameraId", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "LINKAGE_CAMERA_ID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlInitializeCameraIdSpecifiedMic
            // 
            this.sqlInitializeCameraIdSpecifiedMic.CommandText = "UPDATE          T_MMIC_LINKAGE\r\nSET                  LINKAGE_CAMERA_ID = 0\r\n" +
                "WHERE             (NETWORK_MIC_ID = @micId)";
            this.sqlInitializeCameraIdSpecifiedMic.Connection = this.sqlConnection;
            this.sqlInitializeCameraIdSpecifiedMic.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@micId", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "LINKAGE_CAMERA_ID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlSpecifiedMicCount
            // 
            this.sqlSpecifiedMicCount.CommandText = "SELECT            COUNT(*) AS COUNT\r\nFROM              T_MMIC_LINKAGE\r\nWHERE     " +
                "        (NETWORK_MIC_ID = @micId)";
            this.sqlSpecifiedMicCount.Connection = this.sqlConnection;
            this.sqlSpecifiedMicCount.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@micId", System.Data.DbType.Int32, 4, "NETWORK_MIC_ID")});
            // 
            // sqlSpecifiedCamCount
            // 
            this.sqlSpecifiedCamCount.CommandText = "SELECT            COUNT(*) AS COUNT\r\nFROM              T_MMIC_LINKAGE\r\nWHERE     " +
                "        (LINKAGE_CAMERA_ID = @camId) AND (LINKAGE_CAMERA_ID <> 0)";
            this.sqlSpecifiedCamCount.Connection = this.sqlConnection;
            this.sqlSpecifiedCamCount.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@camId", System.Data.DbType.Int32, 4, "LINKAGE_CAMERA_ID")});

        }
        #endregion

        #region コンポーネント デザイナで生成されたコードをクリーンアップする
        /// <summary>
        /// リソースが破棄される時、true が渡され、コンポーネント デザイナで
        /// 生成された Dispose メソッドをオーバーライドします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the disposing path releases managed objects. A call with disposing false goes
            // straight to base.Dispose.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            // The base component is disposed before the connection and commands below are
            // released.
            base.Dispose(disposing);
            // Releases the shared connection, then the SELECT-all and INSERT commands, each only
            // when disposing is true and the field is non-null.
            if (disposing && (this.sqlConnection != null))
            {
                this.sqlConnection.Dispose();
            }
            if (disposing && (this.getNetworkMicSettingInfo != null))
            {
                this.getNetworkMicSettingInfo.Dispose();
            }
            if (disposing && (this.NetworkMicSettingInsertSql != null))
            {
                this.NetworkMicSettingInsertSql.Dispose();
            }
        }
        #endregion
    }
}
