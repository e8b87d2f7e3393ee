/*
 * Looks up sequence, camera group and single-camera data in SQLite by external identifiers and
 * turns the result rows into display models. A caller fills ExternalNumberInfoModel with the
 * external ids, calls one of the three ExecTrans methods with an SQLiteDBConnection, and then
 * reads the matching result property. Each method binds one id to a command whose SQL text comes
 * from the component resources, walks the reader, and builds models through the static helpers.
 * Camera groups start as a fixed number of placeholder slots sized from a screen-count code, and
 * later rows fill those slots by area number. Errors are logged through APLog and rethrown, and
 * the reader is closed once the query has returned.
 */
#pragma warning disable 1591

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    using System;
    using System.Text;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SQLite;
    using System.Collections.ObjectModel;
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.DBConnectionLib;
    using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

    /// <summary>
    /// 外部番号情報取得クラスです。
    /// </summary>
    public class SqlExternalNumberInfo : Component
    {
        /// <summary>
        /// Result of ExternalSequenceExecTrans; null until that method first runs, then replaced by
        /// a new model on each call, even when the query returns no rows.
        /// </summary>
        private SequenceListModel _sequenceListModel = null;
        /// <summary>
        /// Result of ExternalGroupExecTrans, reset to an empty CameraGroupModel at the start of
        /// each call.
        /// </summary>
        private CameraGroupModel _cameraGroupModel = null;
        /// <summary>
        /// Result of ExternalCameraExecTrans, reset to an empty CameraModel at the start of each
        /// call.
        /// </summary>
        private CameraModel _cameraModel = null;
        /// <summary>
        /// Holds the external ids used as query parameters; the three ExecTrans methods read this
        /// field directly, not the property, so it must have been assigned or created through the
        /// property getter before any of them runs.
        /// </summary>
        private ExternalNumberInfoModel _externalNumberInfoModel = null;

        /// <summary>
        /// Disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private SQLiteCommand sqlExternalSequenceInfo;
        /// <summary>
        /// Set as the Connection of all three commands by InitializeComponent; the queries
        /// themselves are run through the SQLiteDBConnection passed to each method.
        /// </summary>
        private SQLiteConnection sqlConnection1;
        private SQLiteCommand sqlExternalGroupInfo;
        private SQLiteCommand sqlExternalCameraInfo;

        /// <summary>
        /// 取得シーケンスリスト情報を返却します。
        /// </summary>
        /// <value>取得シーケンスリスト情報</value>
        public SequenceListModel SequenceListModel
        {
            // Returns null before the first ExternalSequenceExecTrans call.
            get { return this._sequenceListModel; }
        }

        /// <summary>
        /// カメラグループ情報取得結果を返却します。
        /// </summary>
        /// <value>カメラグループ情報取得結果</value>
        public CameraGroupModel CameraGroupModel
        {
            // Returns null before the first ExternalGroupExecTrans call.
            get { return this._cameraGroupModel; }
        }

        /// <summary>
        /// カメラ情報取得結果を返却します。
        /// </summary>
        /// <value>カメラ情報取得結果</value>
        public CameraModel CameraModel
        {
            // Returns null before the first ExternalCameraExecTrans call.
            get { return this._cameraModel; }
        }

        /// <summary>
        /// 外部番号情報取得データを取得，設定します。
        /// </summary>
        /// <value>外部番号情報取得データ</value>
        public ExternalNumberInfoModel ExternalNumberInfoModel
        {
            // Creates the model on first read, so a caller can set ids through this getter without
            // constructing the model first.
            get
            {
                // 外部番号情報取得データが未設定の場合はインスタンスを生成
                if (this._externalNumberInfoModel == null)
                {
                    this._externalNumberInfoModel = new ExternalNumberInfoModel();
                }

                return this._externalNumberInfoModel;
            }

            // A null assignment is replaced by a new empty model on the next read through the
            // getter.
            set { this._externalNumberInfoModel = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SqlExternalNumberInfo()
        {
            // Builds the commands and their parameters; every query method depends on this having
            // run.
            this.InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container">コンテナ</param>
        public SqlExternalNumberInfo(IContainer container)
        {
            if (container == null)
            {
                throw new ArgumentNullException("container");
            }

            // Registering with the container makes the container dispose this component when it is
            // disposed.
            container.Add(this);

            this.InitializeComponent();
        }

        /// <summary>
        /// 取得シーケンスリスト情報取得処理
        /// </summary>
        /// <param name="connection">コネクション</param>
        /// <exception cref="System.ArgumentNullException">利用できないconnectionを渡した</exception>
        /// <exception cref="Lorvolin.Bus.Asx.FW.DBConnectionLib.SQLiteException">SQL実行に失敗</exception>
        public void ExternalSequenceExecTrans(SQLiteDBConnection connection)
        {
            // Logged before the argument check, so a call rejected for a null connection still
            // appears in the log.
            APLog.Print("AsDB", APLog.LogLevel.Information, "SqlExternalNumberInfo.ExternalSequenceExecTrans()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // Replaced before the query runs, so after a call with no matching rows the property
            // holds an empty model rather than the previous result.
            this._sequenceListModel = new SequenceListModel();
            SQLiteCommand command = this.sqlExternalSequenceInfo;
            // パラメータの設定
            command.Parameters["@externalSequenceNumber"].Value = this._externalNumberInfoModel.ExternalSequenceId;

            // SQLの発行
            SQLiteDataReader reader = connection.ExecQuery(command, 0, 1000);

            // The try begins after ExecQuery returns, so an exception thrown by ExecQuery itself
            // is not logged here.
            try
            {
                if (reader.HasRows)
                {
                    // Consecutive rows with the same SEQUENCE_INFO_SEQ form one camera group with
                    // one row per area; a change in that value closes the current group.
                    Collection<CameraGroupModel> cameraGroups = new Collection<CameraGroupModel>();

                    // CameraGroups 
                    CameraGroupModel cameraGroup = new CameraGroupModel();

                    // No 
                    int no = 0;

                    while (reader.Read())
                    {
                        // no is 0 before the first row is handled, so the sequence header and the
                        // first group's slots are taken from the first row.
                        if (no == 0)
                        {
                            // シーケンスセットの情報チェック
                            this._sequenceListModel = SetSequenceIdData(reader);

                            cameraGroup = CreateTempCameraGroup(reader);
                        }
                        else
                        {
                            // Example: SEQUENCE_INFO_SEQ values 1, 1, 2 give two groups; the third
                            // row differs from 1, so the first group is stored and a new one is
                            // built from that row's SCREEN_COUNT.
                            if (no != Convert.ToInt32(reader["SEQUENCE_INFO_SEQ"], null))
                            {
                                cameraGroups.Add(cameraGroup);

                                cameraGroup = CreateTempCameraGroup(reader);
                            }
                        }

                        // Every row, including one that just started a group, fills its own area
                        // slot in the current group.
                        cameraGroup = AddCameraData(connection, cameraGroup, reader);

                        // Remembered so the next row can be compared with this row's group number.
                        no = Convert.ToInt32(reader["SEQUENCE_INFO_SEQ"], null);
                    }

                    // The last group is never closed by a change of SEQUENCE_INFO_SEQ, so it is
                    // added after the loop.
                    cameraGroups.Add(cameraGroup);

                    // Only assigned when rows exist; with no rows SeqCameraGroupData keeps the new
                    // model's default.
                    this._sequenceListModel.SeqCameraGroupData = cameraGroups;
                }
            }
            catch (System.Data.SQLite.SQLiteException se)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(se.ToString());

                APLog.Print("AsDB", APLog.LogLevel.Error, "SqlExternalNumberInfo.ExternalSequenceExecTrans() ex=" + sb.ToString());
                // throw; rethrows the original exception with its stack trace after logging.
                throw;
            }
            catch (Exception ex)
            {
                APLog.Print("AsDB", APLog.LogLevel.Error, "SqlExternalNumberInfo.ExternalSequenceExecTrans() ex=" + ex.ToString());
                throw;
            }
            finally
            {
                if (reader != null)
                {
                    // Closes the reader on success and on any exception raised while reading.
                    reader.Close();
                }
            }
        }


        /// <summary>
        /// カメラグループ情報取得処理
        /// </summary>
        /// <param name="connection">コネクション</param>
        /// <exception cref="System.ArgumentNullException">利用できないconnectionを渡した</exception>
        /// <exception cref="Lorvolin.Bus.Asx.FW.DBConnectionLib.SQLiteException">SQL実行に失敗</exception>
        public void ExternalGroupExecTrans(SQLiteDBConnection connection)
        {
            APLog.Print("AsDB", APLog.LogLevel.Information, "SqlExternalNumberInfo.ExternalGroupExecTrans()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // Replaced before the query runs, so a call with no rows leaves an empty group rather
            // than the previous one.
            this._cameraGroupModel = new CameraGroupModel();
            SQLiteCommand command = this.sqlExternalGroupInfo;
            // パラメータの設定
            command.Parameters["@externalGroupNum"].Value = this._externalNumberInfoModel.ExternalGroupId;

            // SQLの発行
            SQLiteDataReader reader = connection.ExecQuery(command, 0, 1000);

            try
            {
                if (reader.HasRows)
                {
                    // True only for the first row: the group's slots are created once from that
                    // row's SCREEN_COUNT, and then every row, the first included, fills its area.
                    bool isDateSet = true;

                    while (reader.Read())
                    {
                        if (isDateSet)
                        {
                            this._cameraGroupModel = CreateTempCameraGroup(reader);

                            isDateSet = false;
                        }

                        this._cameraGroupModel = AddCameraData(connection, this._cameraGroupModel, reader);
                    }
                }
            }
            catch (System.Data.SQLite.SQLiteException se)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(se.ToString());

                APLog.Print("AsDB", APLog.LogLevel.Error, "SqlExternalNumberInfo.ExternalGroupExecTrans() ex=" + sb.ToString());
                throw;
            }
            catch (Exception ex)
            {
                APLog.Print("AsDB", APLog.LogLevel.Error, "SqlExternalNumberInfo.ExternalGroupExecTrans() ex=" + ex.ToString());
                throw;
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
        /// カメラ情報取得処理
        /// </summary>
        /// <param name="connection">コネクション</param>
        /// <exception cref="System.ArgumentNullException">利用できないconnectionを渡した</exception>
        /// <exception cref="Lorvolin.Bus.Asx.FW.DBConnectionLib.SQLiteException">SQL実行に失敗</exception>
        public void ExternalCameraExecTrans(SQLiteDBConnection connection)
        {
            APLog.Print("AsDB", APLog.LogLevel.Information, "SqlExternalNumberInfo.ExternalCameraExecTrans()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // Replaced before the query runs, so a call with no rows leaves an empty model.
            this._cameraModel = new CameraModel();
            SQLiteCommand command = this.sqlExternalCameraInfo;
            // パラメータの設定
            command.Parameters["@externalCameraNum"].Value = this._externalNumberInfoModel.ExternalCameraId;

            // SQLの発行
            SQLiteDataReader reader = connection.ExecQuery(command, 0, 1000);

            try
            {
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        // Each row builds a whole new CameraModel, so when several rows match, the
                        // last row read becomes the result.
                        this._cameraModel = SetCameraModel(this._cameraModel, reader);
                    }
                }
            }
            catch (System.Data.SQLite.SQLiteException se)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(se.ToString());

                APLog.Print("AsDB", APLog.LogLevel.Error, "SqlExternalNumberInfo.ExternalCameraExecTrans() ex=" + sb.ToString());
                throw;
            }
            catch (Exception ex)
            {
                APLog.Print("AsDB", APLog.LogLevel.Error, "SqlExternalNumberInfo.ExternalCameraExecTrans() ex=" + ex.ToString());
                throw;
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
        /// シーケンス情報設定処理（1回だけ行えばよい）
        /// </summary>
        /// <param name="reader">データリーダー</param>
        /// <returns>シーケンスリスト情報</returns>
        private static SequenceListModel SetSequenceIdData(SQLiteDataReader reader)
        {
            // Reads only SEQUENCE_SEQ and SEQUENCE_NAME; the caller sets SeqCameraGroupData
            // afterwards.
            return new SequenceListModel
            {
                SequenceSeq = Convert.ToInt32(reader["SEQUENCE_SEQ"], null),
                SequenceName = reader["SEQUENCE_NAME"].ToString()
            };
        }


        /// <summary>
        /// 表示画面数取得処理
        /// </summary>
        /// <param name="screenCount">画面分割数</param>
        /// <returns>画面分割数のモード値</returns>
        public static int GetScreenCount(int screenCount)
        {
            // return value
            int retVal = screenCount;

            // Maps each listed layout code to its hundreds digit, for example 403 gives 4 and 601
            // gives 6. Any code not listed, such as 1 or 9, is returned unchanged and used
            // directly as the slot count.
            switch (screenCount)
            {
                // 2画面
                case 201:
                case 202:
                    retVal = 2;
                    break;

                // 3画面
                case 301:
                case 302:
                case 303:
                    retVal = 3;
                    break;

                // 4画面
                case 401:
                case 402:
                case 403:
                case 404:
                case 405:
                case 406:
                    retVal = 4;
                    break;

                // 6画面
                case 601:
                    retVal = 6;
                    break;

                // 7画面
                case 701:
                    retVal = 7;
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// カメラグループ一時作成
        /// </summary>
        /// <param name="reader">データリーダー</param>
        /// <returns>カメラグループ情報</returns>
        private static CameraGroupModel CreateTempCameraGroup(SQLiteDataReader reader)
        {
            // Builds a group whose CameraGroupData has one slot per screen, so that AddCameraData
            // can replace slots by area number.
            CameraGroupModel cgm = new CameraGroupModel();
            cgm.CameraGroupData = new Collection<CameraGroupDataModel>();

            // camera group data
            CameraGroupDataModel cgdm = new CameraGroupDataModel();
            // One placeholder with AreaNo 0 goes into every slot; AddCameraData puts a new object
            // in a slot rather than changing this one.
            cgdm.AreaNo = 0;

            int screenCount = Convert.ToInt32(reader["SCREEN_COUNT"], null);
            screenCount = GetScreenCount(screenCount);
            // A SCREEN_COUNT of 202 gives 2 slots; a count of zero or less gives an empty list.
            for (int i = 0; i < screenCount; i++)
            {
                cgm.CameraGroupData.Add(cgdm);
            }

            return cgm;
        }

        /// <summary>
        /// カメラ情報追加情報設定処理
        /// </summary>
        /// <param name="connection">コネクション</param>
        /// <param name="cgm">カメラデータ</param>
        /// <param name="reader">データリーダー</param>
        /// <returns>カメラグループ情報</returns>
        private static CameraGroupModel AddCameraData(SQLiteDBConnection connection, CameraGroupModel cgm, SQLiteDataReader reader)
        {
            // Rows whose AREA_NO is 0 or less leave the group unchanged.
            int areaNo = Convert.ToInt32(reader["AREA_NO"], null);

            if (areaNo > 0)
            {
                // Group header fields are rewritten from every row with a positive area, so the
                // values from the last such row remain.
                cgm.GroupSeq = Convert.ToInt32(reader["GROUP_SEQ"], null);
                cgm.GroupName = reader["GROUP_NAME"].ToString();
                cgm.ScreenCount = Convert.ToInt32(reader["SCREEN_COUNT"], null);

                // camera group data
                CameraGroupDataModel cgdm = new CameraGroupDataModel();
                cgdm.GroupSeq = Convert.ToInt32(reader["GROUP_SEQ"], null);
                cgdm.AreaNo = areaNo;
                cgdm.CameraId = Convert.ToInt32(reader["CAMERA_ID"], null);

                // A positive CAMERA_ID pulls the camera details; otherwise the slot gets empty
                // strings and zeros.
                if (Convert.ToInt32(reader["CAMERA_ID"], null) > 0)
                {
                    //カメラ情報を取得
                    Camera camera = new Camera();
                    DataTable cameraInfoDt;
                    // Reads from the in-memory DBDataTable once it is initialized, and otherwise
                    // queries through a Camera instance on the caller's connection. Either way
                    // only the first row of the returned table is read, so that table must have at
                    // least one row.
                    if (DBDataTable.Initialized)
                    {
                        DBDataTable.GetCameraInfo(Convert.ToInt32(reader["CAMERA_ID"], null), out cameraInfoDt);
                    }
                    else
                    {
                        camera.GetCameraInfo(Convert.ToInt32(reader["CAMERA_ID"], null), out cameraInfoDt, connection);
                    }

                    cgdm.CameraName = cameraInfoDt.Rows[0]["CAMERA_NAME"].ToString();
                    cgdm.ChannelId = Convert.ToInt32(cameraInfoDt.Rows[0]["CHANNEL_ID"], null);
                    cgdm.EquipmentId = Convert.ToInt32(cameraInfoDt.Rows[0]["EQUIPMENT_ID"], null);
                    cgdm.CatalogName = cameraInfoDt.Rows[0]["CATALOG_NAME"].ToString();
                    cgdm.VersionNo = cameraInfoDt.Rows[0]["VERSION_NO"].ToString();
                    cgdm.GetTarget = Convert.ToInt32(cameraInfoDt.Rows[0]["GET_TARGET"], null);
                    cgdm.PanTiltType = Convert.ToInt32(cameraInfoDt.Rows[0]["PAN_TILT_TYPE"], null);
                    cgdm.CompressType = Convert.ToInt32(cameraInfoDt.Rows[0]["COMPRESS_TYPE"], null);
                    // Released once its table has been read.
                    camera.Dispose();
                    camera = null;
                }
                else
                {
                    cgdm.CameraName = "";              //カメラ表示名
                    cgdm.ChannelId = 0;                //チャンネル識別ID
                    cgdm.EquipmentId = 0;              //装置識別ID
                    cgdm.CatalogName = "";             //カタログ名
                    cgdm.VersionNo = "";               //機器バージョン番号
                    cgdm.GetTarget = 0;                //取得対象（画像/音声）
                    cgdm.PanTiltType = 0;              //パンチルト種類
                    cgdm.CompressType = 0;             //圧縮形式
                }

                // Area numbers are 1-based, so area 3 replaces the element at index 2. The area
                // number must not exceed the slot count that CreateTempCameraGroup made from
                // SCREEN_COUNT, or RemoveAt throws. For example, a code of 202 gives 2 slots, so
                // only areas 1 and 2 are valid.
                cgm.CameraGroupData.RemoveAt(areaNo - 1);
                cgm.CameraGroupData.Insert(areaNo - 1, cgdm);
            }

            // Returns the same instance it was given, changed in place.
            return cgm;
        }

        /// <summary>
        /// カメラモデル設定処理（1回だけ行えばよい）
        /// </summary>
        /// <param name="cm">カメラモデル</param>
        /// <param name="reader">データリーダー</param>
        /// <returns>カメラモデル情報</returns>
        private static CameraModel SetCameraModel(CameraModel cm, SQLiteDataReader reader)
        {
            // Stays empty unless CAMERA_LOG_PASS has text.
            string retPasswd = "";
            // The incoming cm is ignored and a new model is built from the current row. A DBNull
            // in any numeric column makes Convert throw InvalidCastException.
            cm = new CameraModel
            {
                // カメラ識別ID
                CameraId = Convert.ToInt32(reader["CAMERA_ID"]),

                // カメラ表示名
                CameraName = reader["CAMERA_NAME"].ToString(),

                // チャンネル識別ID
                ChannelId = Convert.ToInt32(reader["CHANNEL_ID"]),

                // 装置識別ID
                EquipmentId = Convert.ToInt32(reader["EQUIPMENT_ID"]),

                // カタログ名
                CatalogName = reader["CATALOG_NAME"].ToString(),

                // カタログ名(表示用)
                DispCatalogName = reader["DISP_CATALOG_NAME"].ToString(),

                // エンコーダチャンネルID
                EncChannelId = Convert.ToInt32(reader["ENC_CHANNEL_ID"]),

                // 機器バージョン番号
                VersionNo = reader["VERSION_NO"].ToString(),

                // カメラログイン識別名
                CameraLogId = reader["CAMERA_LOG_ID"].ToString(),

                // IPアドレス
                IPAddress = reader["IP_ADDRESS"].ToString(),

                // HTTPポート番号
                HttpPortNo = Convert.ToInt32(reader["HTTP_PORT_NO"]),

                // FTPポート番号
                FtpPortNo = Convert.ToInt32(reader["FTP_PORT_NO"]),

                // 取得対象（画像/音声）
                GetTarget = Convert.ToInt32(reader["GET_TARGET"]),

                // パンチルト種類
                PanTiltType = Convert.ToInt32(reader["PAN_TILT_TYPE"]),

                // タイムゾーン
                TimeZone = Convert.ToInt32(reader["TIME_ZONE"]),

                // 解像度種類
                ResolutionType = Convert.ToInt32(reader["RESOLUTION_TYPE"]),

                // フレームレート
                FrameRate = Convert.ToSingle(reader["FRAME_RATE"]),

                // 圧縮形式
                CompressType = Convert.ToInt32(reader["COMPRESS_TYPE"]),

                // カメラログイン暗号化パスワード
                EncCameraLogPass = reader["CAMERA_LOG_PASS"].ToString(),

                // カタログベース名
                BaseCatalogName = reader["BASE_CATALOG_NAME"].ToString(),

                // AIプライバシガード状態
                AIPrivacyGuard = Convert.ToInt32(reader["AI_PRIVACY_GUARD"], null),

                // AIプライバシガードch
                AIPrivacyGuardCh = Convert.ToInt32(reader["AI_PRIVACY_GUARD_CH"], null),
            };

            // 平文化カメラパスワード
            if (!string.IsNullOrEmpty(reader["CAMERA_LOG_PASS"].ToString()))
            {
                // The stored text goes through DBCommon.TDesToString, and its output becomes
                // CameraLogPass while EncCameraLogPass keeps the stored text.
                DBCommon.TDesToString(reader["CAMERA_LOG_PASS"].ToString(), out retPasswd);
                cm.CameraLogPass = retPasswd;
            }
            else
            {
                // An empty or DBNull column gives an empty CameraLogPass without calling
                // TDesToString.
                cm.CameraLogPass = "";
            }

            return cm;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the managed path, with disposing set to true, disposes components.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            // Runs on both paths so the Component base class finishes its own teardown.
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SqlExternalNumberInfo));
            this.sqlExternalSequenceInfo = new SQLiteCommand();
            this.sqlConnection1 = new SQLiteConnection();
            this.sqlExternalGroupInfo = new SQLiteCommand();
            this.sqlExternalCameraInfo = new SQLiteCommand();

            // sqlExternalSequenceInfo
            this.sqlExternalSequenceInfo.CommandText = resources.GetString("sqlExternalSequenceInfo.CommandText");
            this.sqlExternalSequenceInfo.Connection = this.sqlConnection1;
            this.sqlExternalSequenceInfo.Parameters.AddRange(new SQLiteParameter[] {
                new SQLiteParameter("@externalSequenceNumber", DbType.String, 50, "EXTERNAL_SEQUENCE_ID")});

            // sqlConnection1
            this.sqlConnection1.ConnectionString = "Data Source=(local)\\ASM200;Initial Catalog=ASDB;Persist Security Info=True";

            // sqlExternalGroupInfo
            this.sqlExternalGroupInfo.CommandText = resources.GetString("sqlExternalGroupInfo.CommandText");
            this.sqlExternalGroupInfo.Connection = this.sqlConnection1;
            this.sqlExternalGroupInfo.Parameters.AddRange(new SQLiteParameter[] {
                new SQLiteParameter("@externalGroupNum", DbType.String, 50, "EXTERNAL_GROUP_ID")});

            // sqlExternalCameraInfo
            this.sqlExternalCameraInfo.CommandText = resources.GetString("sqlExternalCameraInfo.CommandText");
            this.sqlExternalCameraInfo.Connection = this.sqlConnection1;
            this.sqlExternalCameraInfo.Parameters.AddRange(new SQLiteParameter[] {
                new SQLiteParameter("@externalCameraNum", DbType.String, 50, "EXTERNAL_CAMERA_ID")});
        }
	}
}
#pragma warning restore 1591
