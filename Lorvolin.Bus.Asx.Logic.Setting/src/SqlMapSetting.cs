/*
 * Loads, inserts, updates, reorders and deletes map settings kept in SQLite tables: maps in
 * T_MMAP, camera placements in T_MCAMERA_ARRANGE and sub-map placements in T_MMAP_ARRANGE. A
 * caller first fills MapSettingCollection or MapSeqCollection, then calls one operation with an
 * SQLiteDBConnection, and afterwards reads the outcome from MapSettingCollection, DataConfirmation
 * or GetImageArray. Each operation sets values on one of the SQLiteCommand fields prepared in
 * InitializeComponent and runs it through the connection's ExecQuery or ExecCommand. Insert and
 * update run a map-name duplicate check first and report a clash as DataConfirmation 2.
 * ConfirmMapArangeInfo reports as 1 whether any given map is placed inside another map.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Text;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// マップ設定SQLの定義
    /// </summary>
    public class SqlMapSetting : Component
    {
        /// <summary>アイコンイメージ格納用配列</summary>
        byte[] _imageArray;

        /// <summary>
        /// データ確認用変数(
        /// 0:表示する、1:この地図配下に未削除のカメラ情報・地図対応情報があります。それでも削除しますか？　2:同じ地図名のデータが存在します。）
        /// </summary>
        int _dataConfirmation;

        /// <summary>必要なデザイナ変数</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// These commands get their SQL text and parameter lists once in InitializeComponent. The
        /// public methods only assign parameter values and run them, so a command keeps the values
        /// from its last use until they are overwritten.
        /// </summary>
        private System.Data.SQLite.SQLiteCommand mapSqlCommand;
        /// <summary>
        /// InitializeComponent sets each command's Connection to this object, and Dispose disposes
        /// it together with the commands.
        /// </summary>
        private System.Data.SQLite.SQLiteConnection sqlConnection;
        private System.Data.SQLite.SQLiteCommand mapInsertSql;
        private System.Data.SQLite.SQLiteCommand mapSelectSql;
        private System.Data.SQLite.SQLiteCommand cameraArrangeInsertSql;
        private System.Data.SQLite.SQLiteCommand mapArrangeInsertSql;
        private System.Data.SQLite.SQLiteCommand mapImageSelectSql;
        private System.Data.SQLite.SQLiteCommand mapUpdateSql;
        private System.Data.SQLite.SQLiteCommand cameraArrangeDeleteSql;
        private System.Data.SQLite.SQLiteCommand mapArrangeDeleteSql;
        /// <summary>
        /// This command has only placeholder text until ConfirmMapArangeInfo writes the real SELECT
        /// into it for the current MapSeqCollection.
        /// </summary>
        private System.Data.SQLite.SQLiteCommand mapSeqSelectSql;
        /// <summary>
        /// This command gets no CommandText in InitializeComponent. DeleteMapSettingInfo assigns
        /// the DELETE statement before each run.
        /// </summary>
        private System.Data.SQLite.SQLiteCommand MapSeqDeleteSql;
        /// <summary>
        /// Reads MAP_SEQ and MAP_NAME of every row in T_MMAP without a filter. It is used only by
        /// repeatCheck.
        /// </summary>
        private System.Data.SQLite.SQLiteCommand repeatCheckSql;
        /// <summary>
        /// Looks up one camera placement's icon by CAMERA_ARRANGE_SEQ, not by map sequence.
        /// </summary>
        private System.Data.SQLite.SQLiteCommand iconImageSelectSql;
        private System.Data.SQLite.SQLiteCommand mapOrderUpdateSql;
        public System.Data.SQLite.SQLiteCommand mapCameraIconImageUpdateSql;

        /// <summary>マップ設定モデルコレクション</summary>
        Collection<MapSettingModel> _mapSettingCollection = new Collection<MapSettingModel>();
        /// <summary>更新対象シーケンスコレクション</summary>
        Collection<int> _mapSeqCollection = new Collection<int>();

        #region コンストラクタ
        /// <summary>コンストラクタ</summary>
        public SqlMapSetting()
        {
            // InitializeComponent must run before any operation because it creates every command
            // the methods bind values to.
            InitializeComponent();
        }

        /// <summary>コンストラクタ</summary>
        /// <param name="container">コンテナ</param>
        public SqlMapSetting(IContainer container)
        {
            // Adding the component to the container lets the container dispose it together with
            // its other components.
            container.Add(this);

            // The commands are created after the container registration, so both constructors end
            // with the same prepared command set.
            InitializeComponent();
        }
        #endregion

        #region プロパティ

        /// <summary>マップ設定モデルコレクション</summary>
        public Collection<MapSettingModel> MapSettingCollection
        {
            // This returns the live collection. GetMapSettingExecTrans assigns a new collection
            // instead of clearing this one, so a reference taken earlier keeps the old contents.
            get
            {
                return _mapSettingCollection;
            }
            set
            {
                // AddMapSettingInfo reads only index 0 of this collection, while
                // UpdateMapSettingInfo and UpdateMapOrderInfo walk every entry. A null value makes
                // those methods throw when they index or enumerate it.
                this._mapSettingCollection = value;
            }
        }

        /// <summary>更新対象シーケンスコレクション</summary>
        public Collection<int> MapSeqCollection
        {
            get
            {
                // Holds map sequences for GetMapImageInfo, ConfirmMapArangeInfo and
                // DeleteMapSettingInfo, but a camera placement sequence for GetIconImageInfo. What
                // the numbers mean depends on which method runs next.
                return _mapSeqCollection;
            }
            set
            {
                this._mapSeqCollection = value;
            }
        }

        /// <summary>データ確認用変数</summary>
        public int DataConfirmation
        {
            get
            {
                // The value is 2 after a name clash in AddMapSettingInfo or UpdateMapSettingInfo,
                // 1 or 0 after ConfirmMapArangeInfo, and 0 after a passed name check. Each of
                // those calls overwrites it, so read it straight after the call.
                return _dataConfirmation;
            }
            set
            {
                this._dataConfirmation = value;
            }
        }
        #endregion

        #region アイコンイメージ配列
        /// <summary>アイコンイメージを取得する</summary>
        /// <returns>アイコンイメージバイナリ</returns>
        public byte[] GetImageArray()
        {
            // This returns the image from whichever of GetMapImageInfo and GetIconImageInfo ran
            // last, since both share this one buffer.
            return this._imageArray;
        }
        /// <summary>アイコンイメージを設定する</summary>
        /// <param name="imageData">アイコンイメージバイナリ</param>
        public void SetImageArray(byte[] imageData)
        {
            // Null is a valid value here. The image readers store null when the selected row has
            // no image.
            this._imageArray = imageData;
        }
        #endregion

        #region マップ設定情報のロード
        /// <summary>マップ設定情報の取得</summary>
        /// <param name="dbConnect">DB接続</param>
        public void GetMapSettingExecTrans(SQLiteDBConnection dbConnect)
        {
            // Reads every map row together with its placement rows and rebuilds
            // MapSettingCollection as one model per map, each holding its camera and sub-map
            // placements.
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SqlMapSetting.GetMapSettingExecTrans()");

            // The null check runs before the query, so a missing connection leaves the existing
            // collection in place.
            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            // The reader is declared outside the try block so the finally block can close it even
            // when ExecQuery or a column conversion throws.
            SQLiteDataReader reader = null;
            string prevMapName = "";
            // The -1 start value keeps the first row from flushing an empty model before any map
            // has been read.
            int prevMapSeq = -1;
            // nowMapSeq holds the current row's sequence, while prevMapSeq still holds the
            // previous row's, which is what lets the loop detect the start of a new map.
            int nowMapSeq = -1;

            try
            {
                // Rows are grouped into one model per run of equal MAP_SEQ values, so the query
                // must return all rows of a map consecutively. If a MAP_SEQ shows up again after a
                // different one, a second model with the same sequence is created. For example,
                // rows with sequences 3, 3, 5 give a model for 3 when 5 is read, and a model for 5
                // after the loop.
                reader = dbConnect.ExecQuery(this.mapSqlCommand, 0, 1000);
                // The collection is replaced before reading, so earlier contents are dropped even
                // when the query returns no rows.
                this._mapSettingCollection = new Collection<MapSettingModel>();

                // With no rows the collection stays empty. Without this check, the
                // AddMapSettingModel call after the loop would add a model with an empty name and
                // sequence -1.
                if (reader.HasRows)
                {
                    // A single model collects rows until the sequence changes. It is then stored
                    // and a fresh model is started for the next map.
                    MapSettingModel mapSettingModel = new MapSettingModel();

                    // Example: rows (seq 4, no parent), (seq 4, parent 4, KIND 1), (seq 6, no
                    // parent) give a model for map 4 with one camera placement, stored when seq 6
                    // is read, and then a model for map 6 with no placements, stored after the
                    // loop.
                    while (reader.Read())
                    {
                        // 地図名称
                        string mapName = Convert.ToString(reader["MAP_NAME"], null);

                        // 地図SEQ
                        nowMapSeq = Convert.ToInt32(reader["MAP_SEQ"], null);

                        // 親地図SEQから親かそうでないか判定
                        string parentSeq = Convert.ToString(reader["PARENT_MAP_SEQ"], null);

                        // 取ってきたシーケンスが違ったらモデルに地図を登録
                        if (prevMapSeq != nowMapSeq && prevMapSeq != -1)
                        {
                            // The finished model gets the previous row's name and sequence,
                            // because the current row already belongs to the next map.
                            AddMapSettingModel(mapSettingModel, prevMapName, prevMapSeq);

                            // 格納領域再確保
                            mapSettingModel = new MapSettingModel();
                        }

                        // 親でなければ地図情報を挿入する
                        if (!string.IsNullOrEmpty(parentSeq))
                        {
                            // Convert.ToString turns a database NULL into an empty string, so rows
                            // without a parent sequence only mark the map's presence and add no
                            // placement. A map with no placements therefore still gets a model.
                            AddSettingInfoModel(mapSettingModel, reader);
                        }

                        // 地図SEQ、地図名称を保持しておく
                        prevMapName = mapName;
                        prevMapSeq = nowMapSeq;
                    }

                    // 地図名称、地図SEQを親地図のコレクションパラメータに入れる
                    AddMapSettingModel(mapSettingModel, prevMapName, prevMapSeq);
                }
            }
            catch (Exception)
            {
                // A bare throw rethrows the exception with its original stack trace; the finally
                // block still closes the reader.
                throw;
            }
            finally
            {
                if (reader != null)
                {
                    // Closing the reader here frees it on both the normal and the exception path.
                    reader.Close();
                }
            }
        }
        #endregion

        #region マップ設定情報挿入
        /// <summary>マップ設定情報挿入</summary>
        /// <param name="dbConnect">DB接続</param>
        public void AddMapSettingInfo(SQLiteDBConnection dbConnect)
        {
            // Inserts only the first model as a new T_MMAP row. It then looks up the new row's
            // sequence by name and writes that model's camera and sub-map placements under it.
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SqlMapSetting.AddMapSettingInfo()");

            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            // マップ設定情報モデルコレクションから値を取り出す
            string mapName = MapSettingCollection[0].MapName;
            // Only the first model is inserted, so MapSettingCollection must hold at least one
            // entry. Any further entries are ignored.
            int mapSeq = MapSettingCollection[0].MapSeq;
            string mapDetail = MapSettingCollection[0].MapDetail;
            double cameraScale = MapSettingCollection[0].CameraScale;
            int mapOrder = MapSettingCollection[0].MapOrder;

            // 地図名の重複チェック
            if (this.repeatCheck(mapSeq, mapName, dbConnect))
            {
                // This is reset to 0 so that a 2 left over from an earlier call does not reach the
                // caller.
                this._dataConfirmation = 0;
            }
            else
            {
                // 2 reports a duplicate map name. Returning here means nothing is inserted into
                // any table.
                this._dataConfirmation = 2;
                return;
            }

            // 地図情報   
            this.mapInsertSql.Parameters["@mapName"].Value = mapName;
            this.mapInsertSql.Parameters["@mapDetail"].Value = mapDetail;
            // A database NULL is written as DBNull.Value because a plain null parameter value does
            // not mark a column as NULL.
            if (MapSettingCollection[0].MapImage == null)
            {
                // imageがnullの場合、DBNullを挿入
                this.mapInsertSql.Parameters["@mapImage"].Value = DBNull.Value;
            }
            else
            {
                this.mapInsertSql.Parameters["@mapImage"].Value = MapSettingCollection[0].MapImage;
            }
            this.mapInsertSql.Parameters["@cameraScale"].Value = cameraScale;
            // These values bind to the five columns of the INSERT. MAP_SEQ is absent from it, so
            // the database supplies the new map's sequence.
            this.mapInsertSql.Parameters["@mapOrder"].Value = mapOrder;

            // マップテーブルに挿入
            dbConnect.ExecCommand(this.mapInsertSql, 0, 1000);

            // 挿入時に挿入したシーケンスを取得するため、再度検索をかけてシーケンスを再取得し、追加
            this.mapSelectSql.Parameters["@mapName"].Value = mapName;

            // The same reader-in-finally pattern as the other queries closes the reader even if
            // the lookup fails.
            SQLiteDataReader reader = null;
            // A value of 0 means no sequence was found, and in that case the camera and sub-map
            // placements are not written.
            mapSeq = 0;

            try
            {
                // mapSelectSql returns MAX(MAP_SEQ) for the name. If two rows with sequences 4 and
                // 9 shared the name, 9 would be used as the parent of the placements.
                reader = dbConnect.ExecQuery(this.mapSelectSql, 0, 1000);
                // Only the first row is needed, since the MAX query returns a single row.
                if (reader.HasRows && reader.Read())
                {
                    mapSeq = Convert.ToInt32(reader["MAP_SEQ"], null);
                }
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }

            // 再取得したシーケンスが0でなければ地図配下情報を挿入する
            if (mapSeq != 0)
            {
                // Each camera placement is written with the new map sequence as its parent. The
                // same command object is reused, so every parameter is set again for each
                // placement.
                for (int i = 0; i < MapSettingCollection[0].CameraSettingInfoCollection.Count; i++)
                {
                    // カメラ配置情報
                    this.cameraArrangeInsertSql.Parameters["@mapSeq"].Value = mapSeq;
                    this.cameraArrangeInsertSql.Parameters["@cameraId"].Value = MapSettingCollection[0].CameraSettingInfoCollection[i].OriginCameraId;
                    this.cameraArrangeInsertSql.Parameters["@iconStatus"].Value = MapSettingCollection[0].CameraSettingInfoCollection[i].CameraIconStatus;
                    this.cameraArrangeInsertSql.Parameters["@xCoordinates"].Value = MapSettingCollection[0].CameraSettingInfoCollection[i].CameraXCoordinates;
                    this.cameraArrangeInsertSql.Parameters["@yCoordinates"].Value = MapSettingCollection[0].CameraSettingInfoCollection[i].CameraYCoordinates;
                    // A missing icon is stored as DBNull, the same way as the map image above.
                    if (MapSettingCollection[0].CameraSettingInfoCollection[i].CameraIconImage == null)
                    {
                        // imageがnullの場合、DBNullを挿入
                        this.cameraArrangeInsertSql.Parameters["@iconImage"].Value = DBNull.Value;
                    }
                    else
                    {
                        Byte[] iconImage = MapSettingCollection[0].CameraSettingInfoCollection[i].CameraIconImage;
                        this.cameraArrangeInsertSql.Parameters["@iconImage"].Value = iconImage;
                    }
                    this.cameraArrangeInsertSql.Parameters["@cameraListOfOrder"].Value = MapSettingCollection[0].CameraSettingInfoCollection[i].CameraDisplayOrder;

                    // カメラ配置情報テーブルに挿入
                    dbConnect.ExecCommand(this.cameraArrangeInsertSql, 0, 1000);
                }

                // Sub-map placements follow the camera placements. Each row links the new map, as
                // parent, to the map given by OriginMapSeq.
                for (int i = 0; i < MapSettingCollection[0].MapSettingInfoCollection.Count; i++)
                {
                    // 地図配置情報
                    this.mapArrangeInsertSql.Parameters["@mapSeq"].Value = mapSeq;
                    this.mapArrangeInsertSql.Parameters["@orgMapSeq"].Value = MapSettingCollection[0].MapSettingInfoCollection[i].OriginMapSeq;
                    this.mapArrangeInsertSql.Parameters["@iconStatus"].Value = MapSettingCollection[0].MapSettingInfoCollection[i].MapIconStatus;
                    this.mapArrangeInsertSql.Parameters["@xCoordinates"].Value = MapSettingCollection[0].MapSettingInfoCollection[i].MapXCoordinates;
                    this.mapArrangeInsertSql.Parameters["@yCoordinates"].Value = MapSettingCollection[0].MapSettingInfoCollection[i].MapYCoordinates;
                    this.mapArrangeInsertSql.Parameters["@mapListOfOrder"].Value = MapSettingCollection[0].MapSettingInfoCollection[i].MapDisplayOrder;

                    // 地図配置情報テーブルに挿入
                    dbConnect.ExecCommand(this.mapArrangeInsertSql, 0, 1000);
                }
            }
        }
        #endregion

        #region マップ画像取得SQL
        /// <summary>マップ画像情報の取得</summary>
        /// <param name="dbConnect">DB接続</param>
        public void GetMapImageInfo(SQLiteDBConnection dbConnect)
        {
            // Loads the image of the map whose sequence is MapSeqCollection[0] and stores it
            // through SetImageArray for the caller to read with GetImageArray.
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SqlMapSetting.GetMapImageInfo()");

            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            // MapSeqCollection[0] is used as the map sequence here, so the collection must hold at
            // least one entry.
            this.mapImageSelectSql.Parameters["@mapSeq"].Value = MapSeqCollection[0];

            SQLiteDataReader reader = null;

            try
            {
                // The query selects one column by MAP_SEQ. Only its first row is used.
                reader = dbConnect.ExecQuery(this.mapImageSelectSql, 0, 1000);
                if (reader.HasRows)
                {
                    // 読み込み可能な場合イメージ配列に格納
                    if(reader.Read())
                    {
                        // DBNull converts to an empty string, so a map without an image stores
                        // null rather than failing the cast to byte[]. If no row matches, the
                        // image stored by an earlier call stays unchanged.
                        if (string.IsNullOrEmpty(reader["MAP_IMAGE"].ToString()))
                        {
                            // 取得結果がnullであればImageArrayに格納
                            SetImageArray(null);
                        }
                        else
                        {
                            // 取得結果がnull以外であればImageArrayに格納
                            SetImageArray((Byte[])reader["MAP_IMAGE"]);
                        }
                    }
                }
            }
            finally
            {
                // The reader is closed here whether or not an image was found.
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }
        #endregion

        #region アイコン画像取得SQL
        /// <summary>アイコン画像情報の取得</summary>
        /// <param name="dbConnect">DB接続</param>
        public void GetIconImageInfo(SQLiteDBConnection dbConnect)
        {
            // Loads one camera placement's icon into the same image buffer that GetMapImageInfo
            // uses, so a later call to either method replaces the earlier result.
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SqlMapSetting.GetIconImageInfo()");

            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            // Here MapSeqCollection[0] holds a camera placement sequence (CAMERA_ARRANGE_SEQ), not
            // a map sequence.
            this.iconImageSelectSql.Parameters["@cameraArrangeSeq"].Value = MapSeqCollection[0];

            SQLiteDataReader reader = null;

            try
            {
                // With no matching placement nothing is stored, and GetImageArray keeps returning
                // the previous image.
                reader = dbConnect.ExecQuery(this.iconImageSelectSql, 0, 1000);
                if (reader.HasRows)
                {
                    // 読み込み可能な場合イメージ配列に格納
                    if(reader.Read())
                    {
                        // DBNull converts to an empty string, so a placement without an icon
                        // stores null instead of failing the cast.
                        if (string.IsNullOrEmpty(reader["CAMERA_ICON_IMAGE"].ToString()))
                        {
                            // 取得結果がnullであればImageArrayに格納
                            SetImageArray(null);
                        }
                        else
                        {
                            // 取得結果がnull以外であればImageArrayに格納
                            SetImageArray((Byte[])reader["CAMERA_ICON_IMAGE"]);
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
        }
        #endregion

        #region マップ設定情報更新
        /// <summary>マップ設定情報更新</summary>
        /// <param name="dbConnect">DB接続</param>
        public void UpdateMapSettingInfo(SQLiteDBConnection dbConnect)
        {
            // For each model in MapSettingCollection, updates its T_MMAP row and then replaces all
            // of its camera and sub-map placements by deleting them and inserting them again.
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SqlMapSetting.UpdateMapSettingInfo()");

            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            // Models are processed one after another. If the second of three models has a clashing
            // name, the first is already fully written, the method returns with DataConfirmation
            // 2, and the second and third stay unchanged.
            foreach (MapSettingModel mapSettingModel in MapSettingCollection)
            {
                // マップ設定情報モデルコレクションから値を取り出す
                string mapName = mapSettingModel.MapName;
                // mapSeq selects the row to update and is also passed to repeatCheck so that the
                // map's own current name does not count as a clash.
                int mapSeq = mapSettingModel.MapSeq;
                string mapDetail = mapSettingModel.MapDetail;
                double cameraScale = mapSettingModel.CameraScale;
                int mapOrder = mapSettingModel.MapOrder;

                // 地図名の重複チェック
                if (this.repeatCheck(mapSeq, mapName, dbConnect))
                {
                    this._dataConfirmation = 0;
                }
                else
                {
                    this._dataConfirmation = 2;
                    return;
                }

                // An empty name skips only the T_MMAP update. The placements below are still
                // deleted and rewritten for this sequence.
                if (mapName.Length > 0)
                {
                    // 地図情報を更新
                    this.mapUpdateSql.Parameters["@mapSeq"].Value = mapSeq;
                    this.mapUpdateSql.Parameters["@mapName"].Value = mapName;
                    this.mapUpdateSql.Parameters["@mapDetail"].Value = mapDetail;
                    byte[] imageData = mapSettingModel.MapImage;
                    if (imageData == null)
                    {
                        // imageがnullの場合、DBNullを挿入
                        this.mapUpdateSql.Parameters["@mapImage"].Value = DBNull.Value;
                    }
                    else
                    {
                        this.mapUpdateSql.Parameters["@mapImage"].Value = imageData;
                    }
                    this.mapUpdateSql.Parameters["@cameraScale"].Value = cameraScale;
                    this.mapUpdateSql.Parameters["@mapOrder"].Value = mapOrder;

                    // マップテーブルを更新
                    dbConnect.ExecCommand(this.mapUpdateSql, 0, 1000);
                }

                // カメラ配置情報のレコードを削除する
                this.cameraArrangeDeleteSql.Parameters["@mapSeq"].Value = mapSeq;
                // Deleting before inserting replaces the whole camera placement set, so a model
                // with an empty camera collection leaves that map with no camera placements.
                dbConnect.ExecCommand(this.cameraArrangeDeleteSql, 0, 1000);

                // The inserts take their parent sequence from the model itself, not from a fresh
                // lookup as in AddMapSettingInfo.
                for (int i = 0; i < mapSettingModel.CameraSettingInfoCollection.Count; i++)
                {
                    // カメラ配置情報を挿入する
                    this.cameraArrangeInsertSql.Parameters["@mapSeq"].Value = mapSeq;
                    this.cameraArrangeInsertSql.Parameters["@cameraId"].Value = mapSettingModel.CameraSettingInfoCollection[i].OriginCameraId;
                    this.cameraArrangeInsertSql.Parameters["@iconStatus"].Value = mapSettingModel.CameraSettingInfoCollection[i].CameraIconStatus;
                    this.cameraArrangeInsertSql.Parameters["@xCoordinates"].Value = mapSettingModel.CameraSettingInfoCollection[i].CameraXCoordinates;
                    this.cameraArrangeInsertSql.Parameters["@yCoordinates"].Value = mapSettingModel.CameraSettingInfoCollection[i].CameraYCoordinates;

                    byte[] iconImageData = mapSettingModel.CameraSettingInfoCollection[i].CameraIconImage;
                    if (iconImageData == null)
                    {
                        // imageがnullの場合、DBNullを挿入
                        this.cameraArrangeInsertSql.Parameters["@iconImage"].Value = DBNull.Value;
                    }
                    else
                    {
                        Byte[] iconImage = mapSettingModel.CameraSettingInfoCollection[i].CameraIconImage;
                        this.cameraArrangeInsertSql.Parameters["@iconImage"].Value = iconImage;
                    }

                    this.cameraArrangeInsertSql.Parameters["@cameraListOfOrder"].Value = mapSettingModel.CameraSettingInfoCollection[i].CameraDisplayOrder;

                    // カメラ配置情報テーブルに挿入
                    dbConnect.ExecCommand(this.cameraArrangeInsertSql, 0, 1000);
                }

                // マップ対応情報のレコードを削除する
                this.mapArrangeDeleteSql.Parameters["@mapSeq"].Value = mapSeq;
                // Sub-map placements are replaced the same way. An empty MapSettingInfoCollection
                // removes every sub-map placement of this map.
                dbConnect.ExecCommand(this.mapArrangeDeleteSql, 0, 1000);

                // Each inserted row links this map, as parent, to the map in OriginMapSeq, at the
                // given coordinates and display order.
                for (int i = 0; i < mapSettingModel.MapSettingInfoCollection.Count; i++)
                {
                    // マップ配置情報を挿入する
                    this.mapArrangeInsertSql.Parameters["@mapSeq"].Value = mapSeq;
                    this.mapArrangeInsertSql.Parameters["@orgMapSeq"].Value = mapSettingModel.MapSettingInfoCollection[i].OriginMapSeq;
                    this.mapArrangeInsertSql.Parameters["@iconStatus"].Value = mapSettingModel.MapSettingInfoCollection[i].MapIconStatus;
                    this.mapArrangeInsertSql.Parameters["@xCoordinates"].Value = mapSettingModel.MapSettingInfoCollection[i].MapXCoordinates;
                    this.mapArrangeInsertSql.Parameters["@yCoordinates"].Value = mapSettingModel.MapSettingInfoCollection[i].MapYCoordinates;
                    this.mapArrangeInsertSql.Parameters["@mapListOfOrder"].Value = mapSettingModel.MapSettingInfoCollection[i].MapDisplayOrder;

                    // 地図配置情報テーブルに挿入
                    dbConnect.ExecCommand(this.mapArrangeInsertSql, 0, 1000);
                }
            }
        }
        #endregion

        #region 地図配置情報の登録状態をチェック
        /// <summary>
        /// 地図情報の配置情報登録状態の確認を行います。
        /// </summary>
        /// <param name="dbConnect">DB接続</param>
        public void ConfirmMapArangeInfo(SQLiteDBConnection dbConnect)
        {
            // Checks whether any sequence in MapSeqCollection appears as ORIGIN_MAP_SEQ in
            // T_MMAP_ARRANGE, that is, whether any of those maps is placed inside another map.
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SqlMapSetting.ConfirmMapArangeInfo()");

            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            // 指定したシーケンスが親として登録されていないことを確認する
            string seqString = MakeSeqString();
            // The command text is rebuilt on each call because an IN list of varying length cannot
            // be passed as a single parameter. The placeholder text set in InitializeComponent is
            // never executed.
            this.mapSeqSelectSql.CommandText = MapSeqSelectSqlString(seqString);

            SQLiteDataReader reader = null;

            try
            {
                // Any row means that one of the given maps is placed as a sub-map inside some map.
                // The result is reported as DataConfirmation 1, otherwise 0.
                reader = dbConnect.ExecQuery(this.mapSeqSelectSql, 0, 1000);
                // Only the presence of rows matters here. The returned PARENT_MAP_SEQ values are
                // not read.
                if (reader.HasRows)
                {
                    // 下位の地図が存在している場合はエラー
                    this.DataConfirmation = 1;
                }
                else
                {
                    this.DataConfirmation = 0;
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
        #endregion

        #region マップ設定情報削除
        /// <summary>
        /// マップ設定情報削除
        /// </summary>
        /// <param name="dbConnect">DB接続</param>
        public void DeleteMapSettingInfo(SQLiteDBConnection dbConnect)
        {
            // Deletes the T_MMAP rows whose sequences are listed in MapSeqCollection, in one
            // statement.
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SqlMapSetting.DeleteMapSettingInfo()");

            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            // The sequences become the comma list for the IN clause. For example, [5, 8] gives
            // DELETE ... WHERE (MAP_SEQ IN (5,8)).
            string seqString = MakeSeqString();
            // Only T_MMAP rows whose MAP_SEQ is in MapSeqCollection are deleted here. This method
            // issues no deletes against the camera or map placement tables.
            this.MapSeqDeleteSql.CommandText = MapSeqDeleteSqlString(seqString);
            // The statement has no parameters because the sequences are already part of its text.
            dbConnect.ExecCommand(this.MapSeqDeleteSql, 0, 1000);
        }
        #endregion

        #region マップ表示順更新
        /// <summary>
        /// マップ表示順更新
        /// </summary>
        /// <param name="dbConnect">DB接続</param>
        public void UpdateMapOrderInfo(SQLiteDBConnection dbConnect)
        {
            // Writes only MAP_ORDER for each model in MapSettingCollection. Name, image, scale and
            // placements are left as they are.
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SqlMapSetting.UpdateMapOrderInfo()");

            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            // Only MapSeq and MapOrder are read from each model, so the models need no other
            // fields set for this call.
            foreach (MapSettingModel mapSettingModel in MapSettingCollection)
            {
                // マップ設定情報モデルコレクションから値を取り出す
                int mapSeq = mapSettingModel.MapSeq;
                // MapOrder is written as given. No renumbering or gap check is done here.
                int mapOrder = mapSettingModel.MapOrder;

                // マップ設定情報を更新
                this.mapOrderUpdateSql.Parameters["@mapSeq"].Value = mapSeq;
                // Both parameters are reassigned on each pass because the same command serves
                // every model.
                this.mapOrderUpdateSql.Parameters["@mapOrder"].Value = mapOrder;

                // Each model is written on its own, so the new order is not applied as one step.
                dbConnect.ExecCommand(this.mapOrderUpdateSql, 0, 1000);
            }
        }
        #endregion

        #region ヘルパーメソッド

        /// <summary>マップ対応情報のデータをモデルに登録</summary>
        /// <param name="mapSettingModel">格納先モデル</param>
        /// <param name="reader">DBリーダー</param>
        private static void AddSettingInfoModel(MapSettingModel mapSettingModel, SQLiteDataReader reader)
        {
            // originがカメラか地図かを判定用
            int kind = Convert.ToInt32(reader["KIND"], null);

            // origin地図SEQ
            if (kind == 0)
            {
                // KIND 0 means the placement's ORIGIN is a map sequence, so the row becomes a
                // sub-map placement. Any other KIND value is treated as a camera whose ORIGIN is a
                // camera id.
                MapSettingInfoModel mapSettingInfo = new MapSettingInfoModel();

                // 地図
                mapSettingInfo.OriginMapSeq = Convert.ToInt32(reader["ORIGIN"], null);
                // ICON_STATUS, X_COORDINATES and Y_COORDINATES are shared column names used for
                // both kinds of placement.
                mapSettingInfo.MapIconStatus = Convert.ToInt32(reader["ICON_STATUS"], null);
                mapSettingInfo.MapXCoordinates = Convert.ToInt32(reader["X_COORDINATES"], null);
                mapSettingInfo.MapYCoordinates = Convert.ToInt32(reader["Y_COORDINATES"], null);
                // MapDisplayOrder is not taken from the row here, so it is not set on loaded
                // sub-map placements.
                mapSettingModel.MapSettingInfoCollection.Add(mapSettingInfo);
            }
            else
            {
                // カメラ
                CameraSettingInfoModel cameraSettingInfo = new CameraSettingInfoModel();
                // For a camera placement, ORIGIN is read as the camera id.
                cameraSettingInfo.OriginCameraId = Convert.ToInt32(reader["ORIGIN"], null);
                cameraSettingInfo.CameraIconStatus = Convert.ToInt32(reader["ICON_STATUS"], null);
                cameraSettingInfo.CameraXCoordinates = Convert.ToInt32(reader["X_COORDINATES"], null);
                cameraSettingInfo.CameraYCoordinates = Convert.ToInt32(reader["Y_COORDINATES"], null);

                // カメラ配置情報シーケンス取得
                cameraSettingInfo.CameraArrangeSeq = Convert.ToInt32(reader["ARRANGE_SEQ"], null);

                // Camera placements also get ARRANGE_SEQ, the key that GetIconImageInfo uses. The
                // icon image itself is not loaded here.
                mapSettingModel.CameraSettingInfoCollection.Add(cameraSettingInfo);
            }

        }

        /// <summary>地図情報を格納する</summary>
        /// <param name="mapSettingModel">地図情報モデル</param>
        /// <param name="prevMapName">地図名称</param>
        /// <param name="prevMapSeq">地図SEQ</param>
        private void AddMapSettingModel(MapSettingModel mapSettingModel, string prevMapName, int prevMapSeq)
        {
            // 地図名
            mapSettingModel.MapName = prevMapName;

            // 地図SEQ
            mapSettingModel.MapSeq = prevMapSeq;

            // The model is appended in the order maps are read, so the collection follows the row
            // order of the query.
            this._mapSettingCollection.Add(mapSettingModel);
        }

        /// <summary>削除対象の文字列を変換</summary>
        /// <returns>文字列</returns>
        private string MakeSeqString()
        {
            // The sequences are joined with commas for an IN list. For example, [3, 7, 12] becomes
            // "3,7,12". An empty collection gives an empty string, and a single entry gives no
            // comma.
            StringBuilder sb = new StringBuilder();

            // The collection is read in its stored order, so the IN list follows that order.
            // Duplicate sequences are kept as they are.
            for (int i = 0; i < MapSeqCollection.Count; i++)
            {
                sb.Append(MapSeqCollection[i]);
                // The comma is left out after the last index, so the list has no trailing comma.
                if (i != MapSeqCollection.Count - 1)
                {
                    sb.Append(",");
                }
            }

            // Returns the joined list that MapSeqSelectSqlString and MapSeqDeleteSqlString place
            // inside their IN clause.
            return sb.ToString();
        }

        /// <summary>マップSEQ取得SQL文字列</summary>
        /// <param name="seqString">地図SEQ</param>
        /// <returns>SQL文</returns>
        private string MapSeqSelectSqlString(string seqString)
        {
            // seqString becomes part of the statement text. For example, "3,7" gives WHERE
            // (ORIGIN_MAP_SEQ IN (3,7)).
            string select = "SELECT PARENT_MAP_SEQ FROM T_MMAP_ARRANGE WHERE (ORIGIN_MAP_SEQ IN (" + seqString + "))";
            return select;
        }

        /// <summary>マップSEQ削除SQL文字列</summary>
        /// <param name="seqString">地図SEQ</param>
        /// <returns>SQL文</returns>
        private string MapSeqDeleteSqlString(string seqString)
        {
            // The list is placed inside IN the same way as in the SELECT above, so both statements
            // act on the same set of sequences.
            string delete = "DELETE FROM T_MMAP WHERE (MAP_SEQ IN (" + seqString + "))";
            return delete;
        }

        /// <summary>
        /// 地図名重複チェックを行う
        /// </summary>
        /// <param name="checkMapSeq">地図SEQ</param>
        /// <param name="checkMapName">地図名称</param>
        /// <param name="dbConnect">DB接続</param>
        /// <returns>地図名重複確認</returns>
        /// <remarks>true：重複していない false：重複している</remarks>
        private bool repeatCheck(int checkMapSeq, string checkMapName, SQLiteDBConnection dbConnect)
        {
            // Returns true when no other map uses checkMapName, and false when some other map
            // does.
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SqlMapSetting.repeatCheck()");

            // All map names are read and the row with the checked sequence is left out. This lets
            // a map keep its own name on update. A new map whose sequence matches no row is
            // compared against every name.
            SQLiteDataReader reader = null;

            // Only the names of rows other than the checked sequence go into this collection.
            Collection<string> mapNameCollection = new Collection<string>();

            string tempMapName = "";

            try
            {
                // repeatCheckSql has no filter or parameters, so every map row is read on each
                // check.
                reader = dbConnect.ExecQuery(this.repeatCheckSql, 0, 1000);

                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        // チェック対象地図情報以外を名称コレクションに挿入する
                        tempMapName = Convert.ToString(reader["MAP_NAME"], null);

                        // If two rows carry the checked sequence, both are skipped; any other row
                        // with the same name still counts as a clash.
                        if (Convert.ToInt32(reader["MAP_SEQ"], null) != checkMapSeq)
                        {
                            mapNameCollection.Add(tempMapName);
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

            // 名称コレクションに名称があるかどうか
            if (mapNameCollection.Contains(checkMapName))
            {
                // Collection<string>.Contains compares strings with ordinal, case-sensitive
                // equality, so "Map1" and "map1" are treated as different names.
                return false;
            }
            else
            {
                // true means the caller may write the name; both callers then set DataConfirmation
                // to 0.
                return true;
            }
        }

        #endregion

        #region コンポーネント デザイナで生成されたコード

        /// <summary>使用中のリソースをすべてクリーンアップします。</summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components starts as null and InitializeComponent never assigns it, so this branch
            // does nothing in this class.
            if (disposing && (components != null))
            {
                components.Dispose();
                // The field is cleared so that a repeated Dispose call does not dispose the
                // container a second time.
                components = null;
            }
            // The commands are disposed only when disposing is true. Commands left null are
            // skipped.
            base.Dispose(disposing);

            if (disposing && mapSqlCommand != null)
            {
                mapSqlCommand.Dispose();
            }
            // sqlConnection is the connection object that InitializeComponent assigned to each
            // command's Connection property.
            if (disposing && sqlConnection != null)
            {
                sqlConnection.Dispose();
            }
            if (disposing && mapInsertSql != null)
            {
                mapInsertSql.Dispose();
            }
            if (disposing && mapSelectSql != null)
            {
                mapSelectSql.Dispose();
            }
            if (disposing && cameraArrangeInsertSql != null)
            {
                cameraArrangeInsertSql.Dispose();
            }
            if (disposing && mapArrangeInsertSql != null)
            {
                mapArrangeInsertSql.Dispose();
            }
            if (disposing && mapImageSelectSql != null)
            {
                mapImageSelectSql.Dispose();
            }
            if (disposing && iconImageSelectSql != null)
            {
                iconImageSelectSql.Dispose();
            }
            if (disposing && mapOrderUpdateSql != null)
            {
                mapOrderUpdateSql.Dispose();
            }
            if (disposing && mapCameraIconImageUpdateSql != null)
            {
                mapCameraIconImageUpdateSql.Dispose();
            }
        }

        /// <summary>デザイナ サポートに必要なメソッドです。</summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SqlMapSetting));
            this.mapSqlCommand = new System.Data.SQLite.SQLiteCommand();
            this.sqlConnection = new System.Data.SQLite.SQLiteConnection();
            this.mapInsertSql = new System.Data.SQLite.SQLiteCommand();
            this.mapSelectSql = new System.Data.SQLite.SQLiteCommand();
            this.cameraArrangeInsertSql = new System.Data.SQLite.SQLiteCommand();
            this.mapArrangeInsertSql = new System.Data.SQLite.SQLiteCommand();
            this.mapImageSelectSql = new System.Data.SQLite.SQLiteCommand();
            this.mapUpdateSql = new System.Data.SQLite.SQLiteCommand();
            this.cameraArrangeDeleteSql = new System.Data.SQLite.SQLiteCommand();
            this.mapArrangeDeleteSql = new System.Data.SQLite.SQLiteCommand();
            this.mapSeqSelectSql = new System.Data.SQLite.SQLiteCommand();
            this.MapSeqDeleteSql = new System.Data.SQLite.SQLiteCommand();
            this.repeatCheckSql = new System.Data.SQLite.SQLiteCommand();
            this.iconImageSelectSql = new System.Data.SQLite.SQLiteCommand();
            this.mapOrderUpdateSql = new System.Data.SQLite.SQLiteCommand();
            this.mapCameraIconImageUpdateSql = new System.Data.SQLite.SQLiteCommand();
            // 
            // mapSqlCommand
            // 
            this.mapSqlCommand.CommandText = resources.GetString("mapSqlCommand.CommandText");
            this.mapSqlCommand.Connection = this.sqlConnection;
            // 
            // sqlConnection
            // 
            this.sqlConnection.ConnectionString = "Data Source=(local)\\ASM200;Initial Catalog=ASDB_TEST;Persist Security Info=True";
            // 
            // mapInsertSql
            // 
            this.mapInsertSql.CommandText = "INSERT INTO T_MMAP\r\n                      (MAP_NAME, MAP_IMAGE, MAP_DETAIL, CAMERA_SCALE, MAP_ORDER)\r\nVALUES         (@mapName,@mapImage,@mapDetail,@cameraScale,@mapOrder)";
            this.mapInsertSql.Connection = this.sqlConnection;
            this.mapInsertSql.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@mapName", System.Data.DbType.String, 50, "MAP_NAME"),
            new System.Data.SQLite.SQLiteParameter("@mapImage", System.Data.DbType.Binary, "MAP_IMAGE"),
            new System.Data.SQLite.SQLiteParameter("@mapDetail", System.Data.DbType.String, 100, "MAP_DETAIL"),
            new System.Data.SQLite.SQLiteParameter("@cameraScale", System.Data.DbType.Double, 4, "CAMERA_SCALE"),
            new System.Data.SQLite.SQLiteParameter("@mapOrder", System.Data.DbType.Int32, 4, "MAP_ORDER")});
            // 
            // mapSelectSql
            // 
            this.mapSelectSql.CommandText = "SELECT          MAX(MAP_SEQ) AS MAP_SEQ\r\nFROM            T_MMAP\r\nWHERE           (MAP_NAME = @mapName)";
            this.mapSelectSql.Connection = this.sqlConnection;
            this.mapSelectSql.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@mapName", System.Data.DbType.String, 50, "MAP_NAME")});
            // 
            // cameraArrangeInsertSql
            // 
            this.cameraArrangeInsertSql.CommandText = resources.GetString("cameraArrangeInsertSql.CommandText");
            this.cameraArrangeInsertSql.Connection = this.sqlConnection;
            this.cameraArrangeInsertSql.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@mapSeq", System.Data.DbType.Int32, 4, "PARENT_MAP_SEQ"),
            new System.Data.SQLite.SQLiteParameter("@cameraID", System.Data.DbType.Int32, 4, "ORIGIN_CAMERA_ID"),
            new System.Data.SQLite.SQLiteParameter("@iconStatus", System.Data.DbType.Byte, 1, "CAMERA_ICON_STATUS"),
            new System.Data.SQLite.SQLiteParameter("@xCoordinates", System.Data.DbType.Int32, 4, "CAMERA_X_COORDINATES"),
            new System.Data.SQLite.SQLiteParameter("@yCoordinates", System.Data.DbType.Int32, 4, "CAMERA_Y_COORDINATES"),
            new System.Data.SQLite.SQLiteParameter("@iconImage", System.Data.DbType.Binary, "CAMERA_ICON_IMAGE"),
            new System.Data.SQLite.SQLiteParameter("@cameraListOfOrder", System.Data.DbType.Int32, 4, "CAMERA_LIST_OF_ORDER")});
            // 
            // mapArrangeInsertSql
            // 
            this.mapArrangeInsertSql.CommandText = resources.GetString("mapArrangeInsertSql.CommandText");
            this.mapArrangeInsertSql.Connection = this.sqlConnection;
            this.mapArrangeInsertSql.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@mapSeq", System.Data.DbType.Int32, 4, "PARENT_MAP_SEQ"),
            new System.Data.SQLite.SQLiteParameter("@orgMapSeq", System.Data.DbType.Int32, 4, "ORIGIN_MAP_SEQ"),
            new System.Data.SQLite.SQLiteParameter("@iconStatus", System.Data.DbType.Byte, 1, "MAP_ICON_STATUS"),
            new System.Data.SQLite.SQLiteParameter("@xCoordinates", System.Data.DbType.Int32, 4, "MAP_X_COORDINATES"),
            new System.Data.SQLite.SQLiteParameter("@yCoordinates", System.Data.DbType.Int32, 4, "MAP_Y_COORDINATES"),
            new System.Data.SQLite.SQLiteParameter("@mapListOfOrder", System.Data.DbType.Int32, 4, "MAP_LIST_OF_ORDER")});
            // 
            // mapImageSelectSql
            // 
            this.mapImageSelectSql.CommandText = "SELECT          MAP_IMAGE\r\nFROM            T_MMAP\r\nWHERE           (MAP_SEQ = @mapSeq)";
            this.mapImageSelectSql.Connection = this.sqlConnection;
            this.mapImageSelectSql.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@mapSeq", System.Data.DbType.Int32, 4, "MAP_SEQ")});
            // 
            // iconImageSelectSql
            // 
            this.iconImageSelectSql.CommandText = "SELECT          CAMERA_ICON_IMAGE\r\nFROM            T_MCAMERA_ARRANGE\r\nWHERE           (CAMERA_ARRANGE_SEQ = @cameraArrangeSeq)";
            this.iconImageSelectSql.Connection = this.sqlConnection;
            this.iconImageSelectSql.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@cameraArrangeSeq", System.Data.DbType.Int32, 4, "CAMERA_ARRANGE_SEQ")});
            // 
            // mapUpdateSql
            // 
            this.mapUpdateSql.CommandText = "UPDATE         T_MMAP\r\nSET    MAP_NAME = @mapName, MAP_IMAGE = @mapImage, MAP_DETAIL = @mapDetail, CAMERA_SCALE = @cameraScale, MAP_ORDER = @mapOrder \r\nWHERE           (MAP_SEQ = @mapSeq)";
            this.mapUpdateSql.Connection = this.sqlConnection;
            this.mapUpdateSql.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@mapName", System.Data.DbType.String, 50, "MAP_NAME"),
            new System.Data.SQLite.SQLiteParameter("@mapImage", System.Data.DbType.Binary, "MAP_IMAGE"),
            new System.Data.SQLite.SQLiteParameter("@mapDetail", System.Data.DbType.String, 100, "MAP_Detail"),
            new System.Data.SQLite.SQLiteParameter("@cameraScale", System.Data.DbType.Double, 4, "CAMERA_SCALE"),
            new System.Data.SQLite.SQLiteParameter("@mapOrder", System.Data.DbType.Int32, 4, "MAP_ORDER"),
            new System.Data.SQLite.SQLiteParameter("@mapSeq", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "MAP_SEQ", System.Data.DataRowVersion.Original, null)});
            // 
            // cameraArrangeDeleteSql
            // 
            this.cameraArrangeDeleteSql.CommandText = "DELETE FROM T_MCAMERA_ARRANGE\r\nWHERE           (PARENT_MAP_SEQ = @mapSeq)";
            this.cameraArrangeDeleteSql.Connection = this.sqlConnection;
            this.cameraArrangeDeleteSql.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@mapSeq", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PARENT_MAP_SEQ", System.Data.DataRowVersion.Original, null)});
            // 
            // mapArrangeDeleteSql
            // 
            this.mapArrangeDeleteSql.CommandText = "DELETE FROM T_MMAP_ARRANGE\r\nWHERE           (PARENT_MAP_SEQ = @mapSeq)";
            this.mapArrangeDeleteSql.Connection = this.sqlConnection;
            this.mapArrangeDeleteSql.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@mapSeq", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "PARENT_MAP_SEQ", System.Data.DataRowVersion.Original, null)});
            // 
            // mapSeqSelectSql
            // 
            this.mapSeqSelectSql.CommandText = "SELECT          \r\nFROM            ";
            this.mapSeqSelectSql.Connection = this.sqlConnection;
            // 
            // MapSeqDeleteSql
            // 
            this.MapSeqDeleteSql.Connection = this.sqlConnection;
            // 
            // repeatCheckSql
            // 
            this.repeatCheckSql.CommandText = "SELECT          MAP_SEQ, MAP_NAME\r\nFROM            T_MMAP";
            this.repeatCheckSql.Connection = this.sqlConnection;
            // 
            // mapOrderUpdateSql
            // 
            this.mapOrderUpdateSql.CommandText = "UPDATE         T_MMAP\r\nSET    MAP_ORDER = @mapOrder \r\nWHERE           (MAP_SEQ = @mapSeq)";
            this.mapOrderUpdateSql.Connection = this.sqlConnection;
            this.mapOrderUpdateSql.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@mapOrder", System.Data.DbType.Int32, 4, "MAP_ORDER"),
            new System.Data.SQLite.SQLiteParameter("@mapSeq", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "MAP_SEQ", System.Data.DataRowVersion.Original, null)});
            // 
            // mapCameraIconImageUpdateSql
            // 
            this.mapCameraIconImageUpdateSql.CommandText = "UPDATE         T_MCAMERA_ARRANGE\r\nSET    CAMERA_ICON_IMAGE = @cameraIconImage \r\nWHERE           (CAMERA_ARRANGE_SEQ = @cameraArrangeSeq)";
            this.mapCameraIconImageUpdateSql.Connection = this.sqlConnection;
            this.mapCameraIconImageUpdateSql.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@cameraArrangeSeq", System.Data.DbType.Int32, 4, "CAMERA_ARRANGE_SEQ"),
            new System.Data.SQLite.SQLiteParameter("@cameraIconImage", System.Data.DbType.Binary, "CAMERA_ICON_IMAGE")});

        }

        #endregion

    }
}
