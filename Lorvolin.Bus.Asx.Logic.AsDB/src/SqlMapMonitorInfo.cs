/*
 * Reads map and camera-placement data from a SQLite store through the SQLiteDBConnection wrapper
 * and keeps the results on the component. Callers first set MapSequence on DataMapMonitorInfo or
 * CameraArrangeSeq on DataMapMonitorInfoCamera. They then call MapImageExecTrans or
 * IconImageExecTrans, which write the fetched image back onto that same model. MapInfoExecTrans
 * runs one UNION query over maps, their placed map icons and their placed cameras, and folds the
 * rows into one model per map name. It then rebuilds that list, looks up the source map name of
 * each icon, and publishes it through MapMonitorInfoModels; camera details come from DBDataTable
 * or a Camera instance.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;

using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using System.Data.SQLite;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// マップ情報取得処理
    /// </summary>
    public class SqlMapMonitorInfo : System.ComponentModel.Component
    {
        #region フィールド変数
        /// <summary>
        /// マップ情報
        /// </summary>
        private Collection<MapMonitorInfoModel> _mapMonitorInfoModels;

        /// <summary>
        /// マップ情報Model
        /// </summary>
        private MapMonitorInfoModel _dataMapInfo;

        /// <summary>
        /// マップ情報カメラModel
        /// </summary>
        private MapMonitorInfoCameraModel _dataMapInfoCamera;

        /// <summary>
        /// マップ登録クエリ
        /// </summary>
        private System.Data.SQLite.SQLiteCommand sqlMapRegister;

        /// <summary>
        /// DB接続用コネクション
        /// </summary>
        private System.Data.SQLite.SQLiteConnection sqlConnection1;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SqlMapMonitorInfo()
        {
            // Both constructors end in InitializeComponent, so the insert command and its
            // connection object exist whichever constructor is used.
            InitializeComponent();
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// マップ情報プロパティ
        /// </summary>
        public Collection<MapMonitorInfoModel> MapMonitorInfoModels
        {
            get
            {
                // Stays null until MapInfoExecTrans has run once; each later run replaces it with
                // a new collection, so references taken earlier keep the old list.
                return this._mapMonitorInfoModels;
            }
        }


        /// <summary>
        /// マップ登録データプロパティ
        /// </summary>
        public MapMonitorInfoModel DataMapMonitorInfo
        {
            get
            {
                // Created lazily so callers can set MapSequence on the getter's result without
                // assigning a model first; MapImageExecTrans reads the key from and writes the
                // image to this same instance.
                if (this._dataMapInfo == null)
                {
                    this._dataMapInfo = new MapMonitorInfoModel();
                }
                return this._dataMapInfo;
            }
            set
            {
                this._dataMapInfo = value;
            }
        }

        /// <summary>
        /// カメラ配置情報プロパティ
        /// </summary>
        public MapMonitorInfoCameraModel DataMapMonitorInfoCamera
        {
            get
            {
                // Same lazy pattern as DataMapMonitorInfo; IconImageExecTrans reads
                // CameraArrangeSeq from and stores IconImage on this instance.
                if (this._dataMapInfoCamera == null)
                {
                    this._dataMapInfoCamera = new MapMonitorInfoCameraModel();
                }
                return this._dataMapInfoCamera;
            }
            set
            {
                this._dataMapInfoCamera = value;
            }
        }


        #endregion

        #region パブリックメソッド

        /// <summary>
        /// マップの画像データ取得処理
        /// </summary>
        /// <param name="connection">SQLコネクション</param>
        public void MapImageExecTrans(SQLiteDBConnection connection)
        {
            APLog.Print("AsDB", APLog.LogLevel.INFO, "SqlMapMonitorInfo.MapImageExecTrans()");

            // The key is taken from the model before the query is built, so MapSequence must
            // already be set when this method is called.
            System.String mapSeq = Convert.ToString(DataMapMonitorInfo.MapSequence, null);

            // コマンドを作成する Start
            System.Data.SQLite.SQLiteCommand cmd = new SQLiteCommand("SELECT MAP_IMAGE FROM T_MMAP WHERE MAP_SEQ = :MAP_SEQ");
            cmd.Parameters.Add(":MAP_SEQ", DbType.Int64).Value = mapSeq;
            // コマンドを作成する End

            if (connection == null)
            {
                // The check comes after the command is built, so a null connection fails here
                // before any query is sent.
                throw new ArgumentNullException("connection");
            }

            System.Data.SQLite.SQLiteDataReader reader = connection.ExecQuery(cmd, 0, 1000);

            // If several rows match, each one overwrites MapImage and the last row wins; with no
            // matching row MapImage keeps whatever value it had before the call.
            if (reader.HasRows)
            {
                // リーダー読込み
                while (reader.Read())
                {
                    if (reader["MAP_IMAGE"] != System.DBNull.Value)
                    {
                        // The blob is wrapped in a MemoryStream over the returned byte array so
                        // consumers read it as a stream; a NULL column clears MapImage instead.
                        DataMapMonitorInfo.MapImage = new System.IO.MemoryStream((byte[])reader["MAP_IMAGE"]);
                    }
                    else
                    {
                        DataMapMonitorInfo.MapImage = null;
                    }
                }
            }

            reader.Close();

        }

        /// <summary>
        /// カメラ情報のアイコン画像データ取得処理
        /// </summary>
        /// <param name="connection">SQLコネクション</param>
        public void IconImageExecTrans(SQLiteDBConnection connection)
        {
            APLog.Print("AsDB", APLog.LogLevel.INFO, "SqlMapMonitorInfo.IconImageExecTrans()");

            // CameraArrangeSeq must be set on DataMapMonitorInfoCamera first; it selects the
            // T_MCAMERA_ARRANGE row whose icon is read.
            System.String cameraArrSeq = Convert.ToString(DataMapMonitorInfoCamera.CameraArrangeSeq, null);

            // コマンドを作成する Start
            System.Data.SQLite.SQLiteCommand cmd = new SQLiteCommand("SELECT CAMERA_ICON_IMAGE FROM T_MCAMERA_ARRANGE WHERE CAMERA_ARRANGE_SEQ = :CAMERA_ARRANGE_SEQ");
            cmd.Parameters.Add(":CAMERA_ARRANGE_SEQ", DbType.Int64).Value = cameraArrSeq;
            // コマンドを作成する End

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            System.Data.SQLite.SQLiteDataReader reader = connection.ExecQuery(cmd, 0, 1000);

            if (reader.HasRows)
            {
                // リーダー読込み
                while (reader.Read())
                {
                    if (reader["CAMERA_ICON_IMAGE"] != System.DBNull.Value)
                    {
                        // Unlike MapImageExecTrans, the icon is kept as the raw byte array rather
                        // than a stream; a NULL column sets IconImage to null, and no matching row
                        // leaves it unchanged.
                        DataMapMonitorInfoCamera.IconImage = (byte[])reader["CAMERA_ICON_IMAGE"];
                    }
                    else
                    {
                        DataMapMonitorInfoCamera.IconImage = null;
                    }
                }
            }
            reader.Close();

        }

        /// <summary>
        /// マップ更新データ一覧取得処理
        /// </summary>
        /// <param name="connection">SQLコネクション</param>
        public void MapInfoExecTrans(SQLiteDBConnection connection)
        {
            APLog.Print("AsDB", APLog.LogLevel.INFO, "SqlMapMonitorInfo.MapInfoExecTrans()");

            // コマンドを作成する Start
            SQLiteCommand cmd = new SQLiteCommand("SELECT m.MAP_NAME AS MAP_NAME, m.MAP_DETAIL AS MAP_DETAIL, m.MAP_SEQ AS MAP_SEQ, m.CAMERA_SCALE AS CAMERA_SCALE, m.MAP_ORDER AS MAP_ORDER, CASE WHEN a.ORIGIN_MAP_SEQ IS NULL THEN 0 ELSE a.ORIGIN_MAP_SEQ END ORIGIN_SEQ, CASE WHEN a.MAP_ICON_STATUS IS NULL THEN 0 ELSE a.MAP_ICON_STATUS END ICON_STATUS,CASE WHEN a.MAP_X_COORDINATES IS NULL THEN 0 ELSE a.MAP_X_COORDINATES END X_COORDINATES,CASE WHEN a.MAP_Y_COORDINATES IS NULL THEN 0 ELSE a.MAP_Y_COORDINATES END Y_COORDINATES,CASE WHEN a.MAP_LIST_OF_ORDER IS NULL THEN 0 ELSE a.MAP_LIST_OF_ORDER END LIST_OF_ORDER,CASE WHEN a.MAP_ARRANGE_SEQ IS NULL THEN 0 ELSE a.MAP_ARRANGE_SEQ END ARRANGE_SEQ,'0' AS KIND FROM T_MMAP m LEFT OUTER JOIN T_MMAP_ARRANGE a ON m.MAP_SEQ = a.PARENT_MAP_SEQ UNION SELECT m.MAP_NAME AS MAP_NAME, m.MAP_DETAIL AS MAP_DETAIL, m.MAP_SEQ AS MAP_SEQ, m.CAMERA_SCALE AS CAMERA_SCALE, m.MAP_ORDER AS MAP_ORDER, CASE WHEN c.ORIGIN_CAMERA_ID IS NULL THEN 0 ELSE c.ORIGIN_CAMERA_ID END ORIGIN_SEQ,CASE WHEN c.CAMERA_ICON_STATUS IS NULL THEN 0 ELSE c.CAMERA_ICON_STATUS END ICON_STATUS,CASE WHEN c.CAMERA_X_COORDINATES IS NULL THEN 0 ELSE c.CAMERA_X_COORDINATES END X_COORDINATES,CASE WHEN c.CAMERA_Y_COORDINATES IS NULL THEN 0 ELSE c.CAMERA_Y_COORDINATES END Y_COORDINATES,CASE WHEN c.CAMERA_LIST_OF_ORDER IS NULL THEN 0 ELSE c.CAMERA_LIST_OF_ORDER END LIST_OF_ORDER,CASE WHEN c.CAMERA_ARRANGE_SEQ IS NULL THEN 0 ELSE c.CAMERA_ARRANGE_SEQ END ARRANGE_SEQ,'1' AS KIND FROM T_MMAP m LEFT OUTER JOIN T_MCAMERA_ARRANGE c ON m.MAP_SEQ = c.PARENT_MAP_SEQ ORDER BY m.MAP_NAME,m.MAP_SEQ ");
            // コマンドを作成する End

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // The first half of the UNION pairs each T_MMAP row with its T_MMAP_ARRANGE placements
            // as KIND '0' (map icons), the second with its T_MCAMERA_ARRANGE placements as KIND
            // '1' (cameras). LEFT OUTER JOIN keeps maps with no placements, and the CASE
            // expressions turn their missing columns into 0. Rows are sorted by MAP_NAME then
            // MAP_SEQ, so all rows of one map name arrive together.
            System.Data.SQLite.SQLiteDataReader reader = connection.ExecQuery(cmd, 0, 1000);

            Collection<MapMonitorInfoModel> MapList = new Collection<MapMonitorInfoModel>();
            // Holds the name from the previous row; null means no row has been read yet, so the
            // first row starts a new map without adding anything to MapList.
            System.String beforeMapName = null;
            System.String afterMapName = null;

            // With no rows MapList stays empty, and the published collection ends up empty rather
            // than null; with rows, the last map is added after the loop because no name change
            // follows it.
            if (reader.HasRows)
            {
                // mapData is the map currently being filled and only reaches MapList when the name
                // changes or the loop ends.
                MapMonitorInfoModel mapData = new MapMonitorInfoModel();
                MapMonitorInfoCameraModel cameraMapData = new MapMonitorInfoCameraModel();
                MapIconDataModel iconData = new MapIconDataModel();

                // リーダー読込み
                while (reader.Read())
                {
                    // Reset on every row so a camera from an earlier row is not added again;
                    // iconData is not reset, but it is only added on KIND 0 rows, where both
                    // branches below have just reassigned it.
                    cameraMapData = new MapMonitorInfoCameraModel();
                    afterMapName = Convert.ToString(reader["MAP_NAME"], null);

                    // A change of MAP_NAME closes the previous map, which depends on the ORDER BY;
                    // rows of maps sharing one name are grouped into a single model.
                    if (beforeMapName != afterMapName)
                    {
                        // 2件目以降でマップが変わる場合に操作
                        if (beforeMapName != null)
                        {
                            // マップカメラリスト作成
                            // ここでリスト作成を行う
                            MapList.Add(mapData);
                        }

                        // マップ設定リストをクリアする
                        mapData = new MapMonitorInfoModel();

                        // マップ下層アイテムリスト内容を空にする
                        mapData.MapCameraData = new Collection<MapMonitorInfoCameraModel>();
                        // Fresh collections for each map, so items from the previous map do not
                        // carry over.
                        mapData.MapIconData = new Collection<MapIconDataModel>();

                        // マップ内容設定
                        mapData.MapName = (System.String)reader["MAP_NAME"];
                        mapData.MapSequence = Convert.ToInt32(reader["MAP_SEQ"], null);

                        // Column index 1 is MAP_DETAIL in the SELECT list; a NULL detail leaves
                        // MapDetail at the model's default.
                        if (!reader.IsDBNull(1))
                        {
                            mapData.MapDetail = (System.String)reader["MAP_DETAIL"];
                        }
                        // CAMERA_SCALE and MAP_ORDER are converted without a NULL check, so a NULL
                        // in either would make Convert throw.
                        mapData.CameraScale = Convert.ToDouble(reader["CAMERA_SCALE"], null);
                        mapData.MapOrder = Convert.ToInt32(reader["MAP_ORDER"], null);

                        // カメラ設定内容判定
                        if (Convert.ToInt32(reader["KIND"], null) == 1)
                        {
                            // カメラ情報取得及び設定メソッド呼出し
                            cameraMapData = MapCameraInfoSet(reader);
                        }
                        else
                        {
                            // マップアイコン情報取得及び設定メソッド呼出し
                            iconData = MapIconInfoSet(reader);
                        }
                    }
                    else if (beforeMapName.Equals(afterMapName))
                    {
                        // Rows after the first for the same map take this branch, and here the
                        // camera lookup receives the open connection; the first-row branch calls
                        // the overload without one.
                        if (Convert.ToInt32(reader["KIND"], null) == 1)
                        {
                            // カメラ情報取得及び設定メソッド呼出し
                            cameraMapData = MapCameraInfoSet(reader, connection);
                        }
                        else
                        {
                            // マップアイコン情報取得及び設定メソッド呼出し
                            iconData = MapIconInfoSet(reader);
                        }
                    }

                    // Updated before the add step so the next row is compared against this one.
                    beforeMapName = afterMapName;

                    // マップ配下アイテムリストのアイテム取得(途中経過用)
                    if (Convert.ToInt32(reader["KIND"], null) == 1)
                    {
                        // カメラ配下リスト作成
                        if (cameraMapData.CameraId != 0)
                        {
                            // A filled camera model has CameraId equal to the nonzero ORIGIN_SEQ.
                            // A KIND 1 row with ORIGIN_SEQ 0, as the LEFT OUTER JOIN produces for
                            // a map without cameras, gets back an unfilled model from
                            // MapCameraInfoSet.
                            mapData.MapCameraData.Add(cameraMapData);
                        }
                    }
                    else
                    {
                        // アイコン配下リストリスト作成
                        if (iconData.MapIconSeq != 0)
                        {
                            // Same test for icons: MapIconSeq is set to ORIGIN_SEQ only when that
                            // value is nonzero.
                            mapData.MapIconData.Add(iconData);
                        }
                    }
                }
                // 最終マップ配下アイテムリスト作成
                MapList.Add(mapData);
            }

            reader.Close();

            // MapMonitorInfoModelsへデータを格納する
            this._mapMonitorInfoModels = new Collection<MapMonitorInfoModel>();


            // A second pass copies each map into a new model; icon items are copied one by one so
            // ParentMapName can be filled.
            MapMonitorInfoModel wkMapLData = new MapMonitorInfoModel();
            MapIconDataModel wkMapIconData = new MapIconDataModel();

            foreach (MapMonitorInfoModel data in MapList)
            {
                wkMapLData = new MapMonitorInfoModel();

                //親マップなし（なくてもホルダは必要なので）
                wkMapLData.MapIconData = new Collection<MapIconDataModel>();
                wkMapLData.MapCameraData = new Collection<MapMonitorInfoCameraModel>();

                // Replaces the collection created just above with data's own collection, so the
                // published model and the intermediate one share one camera list.
                wkMapLData.MapCameraData = data.MapCameraData;
                wkMapLData.MapSequence = data.MapSequence;
                wkMapLData.MapName = data.MapName;
                wkMapLData.MapDetail = data.MapDetail;
                wkMapLData.CameraScale = data.CameraScale;
                wkMapLData.MapOrder = data.MapOrder;

                foreach (MapIconDataModel iconItem in data.MapIconData)
                {
                    wkMapIconData = new MapIconDataModel();

                    // MapIconSeq carries ORIGIN_MAP_SEQ from T_MMAP_ARRANGE, so this runs one
                    // extra query per icon to get the name of the map the icon refers to; a
                    // sequence with no T_MMAP row yields an empty string.
                    wkMapIconData.ParentMapName = GetMapName(connection, iconItem.MapIconSeq);

                    wkMapIconData.MapIcon = iconItem.MapIcon;
                    wkMapIconData.MapXPosition = iconItem.MapXPosition;
                    wkMapIconData.MapYPosition = iconItem.MapYPosition;
                    wkMapIconData.MapIconSeq = iconItem.MapIconSeq;
                    wkMapIconData.MapDisplayOrder = iconItem.MapDisplayOrder;

                    wkMapLData.MapIconData.Add(wkMapIconData);
                }

                this._mapMonitorInfoModels.Add(wkMapLData);
            }

        }

        /// <summary>
        /// マップカメラ取得データのセット
        /// </summary>
        /// <param name="reader">リーダー</param>
        /// <returns></returns>
        private static MapMonitorInfoCameraModel MapCameraInfoSet(SQLiteDataReader reader)
        {
            // Returned unfilled when ORIGIN_SEQ is 0, which is the case for the placeholder rows
            // of maps without cameras.
            MapMonitorInfoCameraModel wkCameraData = new MapMonitorInfoCameraModel();

            if (Convert.ToInt32(reader["ORIGIN_SEQ"], null) != 0)
            {
                // 取得したカメラＩＤでカメラ情報の取得処理呼出し
                Camera wkCamera = new Camera();

                System.Data.DataTable dataTable;
                // When DBDataTable reports Initialized, the camera row comes from it; otherwise a
                // Camera instance fetches it, here with a null connection argument.
                if(DBDataTable.Initialized)
                {
                    DBDataTable.GetCameraInfo(Convert.ToInt32(reader["ORIGIN_SEQ"], null), out dataTable);
                }
                else
                {
                    wkCamera.GetCameraInfo(Convert.ToInt32(reader["ORIGIN_SEQ"], null), out dataTable, null);
                }

                //カメラ情報取得
                wkCameraData.CameraName = dataTable.Rows[0]["CAMERA_NAME"].ToString();
                // Only the first row of the returned table is read, so the lookup must return at
                // least one row for the camera id or indexing Rows[0] throws.
                wkCameraData.ChannelId = Convert.ToInt32(dataTable.Rows[0]["CHANNEL_ID"],null);
                wkCameraData.EquipmentId = Convert.ToInt32(dataTable.Rows[0]["EQUIPMENT_ID"],null);
                wkCameraData.CatalogName = dataTable.Rows[0]["CATALOG_NAME"].ToString();
                wkCameraData.VersionNo = dataTable.Rows[0]["VERSION_NO"].ToString();
                wkCameraData.GetTarget = Convert.ToInt32(dataTable.Rows[0]["GET_TARGET"],null);
                wkCameraData.PanTiltType = Convert.ToInt32(dataTable.Rows[0]["PAN_TILT_TYPE"],null);
                wkCameraData.CompressType = Convert.ToInt32(dataTable.Rows[0]["COMPRESS_TYPE"],null);

                // Placement fields come from the current reader row, whose aliases hold the camera
                // columns of the second UNION half.
                wkCameraData.CameraId = Convert.ToInt32(reader["ORIGIN_SEQ"], null);
                wkCameraData.CameraIcon = Convert.ToInt32(reader["ICON_STATUS"], null);
                wkCameraData.XPosition = Convert.ToInt32(reader["X_COORDINATES"], null);
                wkCameraData.YPosition = Convert.ToInt32(reader["Y_COORDINATES"], null);
                wkCameraData.CameraArrangeSeq = Convert.ToInt32(reader["ARRANGE_SEQ"], null);
                wkCameraData.CameraDisplayOrder = Convert.ToInt32(reader["LIST_OF_ORDER"], null);

                // The Camera instance is disposed once the table has been read, whichever path
                // supplied the table.
                wkCamera.Dispose();
                wkCamera = null;
            }

            return wkCameraData;
        }

        /// <summary>
        /// マップカメラ取得データのセット
        /// </summary>
        /// <param name="reader">リーダー</param>
        /// <param name="conn">SQLiteコネクション</param>
        /// <returns></returns>
        private static MapMonitorInfoCameraModel MapCameraInfoSet(SQLiteDataReader reader, SQLiteDBConnection conn)
        {
            // Works like the one-argument overload, except that conn is passed to
            // Camera.GetCameraInfo when DBDataTable is not initialized; MapInfoExecTrans uses this
            // overload for every row of a map after the first.
            MapMonitorInfoCameraModel wkCameraData = new MapMonitorInfoCameraModel();

            if (Convert.ToInt32(reader["ORIGIN_SEQ"], null) != 0)
            {
                // 取得したカメラＩＤでカメラ情報の取得処理呼出し
                Camera wkCamera = new Camera();

                System.Data.DataTable dataTable;
                if(DBDataTable.Initialized)
                {
                    DBDataTable.GetCameraInfo(Convert.ToInt32(reader["ORIGIN_SEQ"], null), out dataTable);
                }
                else
                {
                    wkCamera.GetCameraInfo(Convert.ToInt32(reader["ORIGIN_SEQ"], null), out dataTable, conn);
                }

                //カメラ情報取得
                wkCameraData.CameraName = dataTable.Rows[0]["CAMERA_NAME"].ToString();
                wkCameraData.ChannelId = Convert.ToInt32(dataTable.Rows[0]["CHANNEL_ID"],null);
                wkCameraData.EquipmentId = Convert.ToInt32(dataTable.Rows[0]["EQUIPMENT_ID"],null);
                wkCameraData.CatalogName = dataTable.Rows[0]["CATALOG_NAME"].ToString();
                wkCameraData.VersionNo = dataTable.Rows[0]["VERSION_NO"].ToString();
                wkCameraData.GetTarget = Convert.ToInt32(dataTable.Rows[0]["GET_TARGET"],null);
                wkCameraData.PanTiltType = Convert.ToInt32(dataTable.Rows[0]["PAN_TILT_TYPE"],null);
                wkCameraData.CompressType = Convert.ToInt32(dataTable.Rows[0]["COMPRESS_TYPE"],null);

                wkCameraData.CameraId = Convert.ToInt32(reader["ORIGIN_SEQ"], null);
                wkCameraData.CameraIcon = Convert.ToInt32(reader["ICON_STATUS"], null);
                wkCameraData.XPosition = Convert.ToInt32(reader["X_COORDINATES"], null);
                wkCameraData.YPosition = Convert.ToInt32(reader["Y_COORDINATES"], null);
                wkCameraData.CameraArrangeSeq = Convert.ToInt32(reader["ARRANGE_SEQ"], null);
                wkCameraData.CameraDisplayOrder = Convert.ToInt32(reader["LIST_OF_ORDER"], null);

                wkCamera.Dispose();
                wkCamera = null;
            }
            return wkCameraData;
        }

        /// <summary>
        /// マップアイコン取得データのセット
        /// </summary>
        /// <param name="reader">リーダー</param>
        /// <returns>マップアイコンデータ</returns>
        private static MapIconDataModel MapIconInfoSet(SQLiteDataReader reader)
        {
            MapIconDataModel wkMapIconData = new MapIconDataModel();

            // Placeholder rows with ORIGIN_SEQ 0 leave the model unfilled.
            if (Convert.ToInt32(reader["ORIGIN_SEQ"], null) != 0)
            {
                //アイコン情報取得
                wkMapIconData.MapIconSeq = Convert.ToInt32(reader["ORIGIN_SEQ"], null);
                // In the KIND 0 half these aliases hold the T_MMAP_ARRANGE columns, so MapIconSeq
                // is the origin map sequence and MapIcon its icon status.
                wkMapIconData.MapIcon = Convert.ToInt32(reader["ICON_STATUS"], null);
                wkMapIconData.MapXPosition = Convert.ToInt32(reader["X_COORDINATES"], null);
                wkMapIconData.MapYPosition = Convert.ToInt32(reader["Y_COORDINATES"], null);
                wkMapIconData.MapDisplayOrder = Convert.ToInt32(reader["LIST_OF_ORDER"], null);
            }

            return wkMapIconData;
        }

        /// <summary>
        /// マップ名取得処理
        /// </summary>
        /// <param name="connection">SQLコネクション</param>
        /// <param name="mapSeq">マップシーケンス</param>
        /// <returns>配置マップ名</returns>
        private static System.String GetMapName(SQLiteDBConnection connection, int mapSeq)
        {
            // Starts empty so a sequence with no matching row returns an empty string rather than
            // null; the caller passes the connection that MapInfoExecTrans has already checked.
            String mapName = "";

            // コマンドを作成する Start
            SQLiteCommand cmd = new SQLiteCommand("SELECT MAP_NAME FROM T_MMAP WHERE MAP_SEQ = :MAP_SEQ");
            cmd.Parameters.Add(":MAP_SEQ", DbType.Int64).Value = mapSeq;
            // コマンドを作成する End

            System.Data.SQLite.SQLiteDataReader reader = connection.ExecQuery(cmd, 0, 1000);

            if (reader.HasRows)
            {
                // リーダー読込み
                while (reader.Read())
                {
                    // If several rows matched, the name from the last one would be returned.
                    mapName = Convert.ToString(reader["MAP_NAME"], null);
                }
            }
            reader.Close();

            return mapName;
        }

        #endregion

        #region デザイナ用


        /// <summary>
        /// デザイナ用コンストラクタ
        /// </summary>
        /// <param name="container"></param>
        public SqlMapMonitorInfo(System.ComponentModel.IContainer container)
        {
            ///
            /// Windows フォーム デザイナ サポートに必要です。
            ///
            if (container == null) { throw new System.ArgumentNullException("container"); }
            // Adding itself to the container sites the component so it is disposed along with the
            // container; a null container is rejected first.
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// クライアントの登録処理
        /// </summary>
        private void InitializeComponent()
        {
            this.sqlMapRegister = new System.Data.SQLite.SQLiteCommand();
            this.sqlConnection1 = new System.Data.SQLite.SQLiteConnection();
            // 
            // MAPRegister
            // 
            this.sqlMapRegister.CommandText = "INSERT INTO T_MMAP\r\n                      (MAP_NAME, MAP_IMAGE, UPD_DATETIME)\r\nVALUES         (@MAPNAME,@MAPIMAGE, GETDATE())";
            this.sqlMapRegister.Connection = this.sqlConnection1;
            this.sqlMapRegister.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@MAPNAME", System.Data.DbType.String, 50, "MAP_NAME"),
            new System.Data.SQLite.SQLiteParameter("@MAPIMAGE", System.Data.DbType.Binary, 2147483647, "MAP_IMAGE")});
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=(local)\\ASM200;Initial Catalog=ASDB;Persist Security Info=True";

        }

        #endregion
    }
}
