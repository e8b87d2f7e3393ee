/*
 * Loads controller display settings from SQLite into models: a sequence made of several camera
 * groups, a single camera group, or a single camera, each keyed by an id read from
 * ControllerNumberInfoModel. A caller sets ControllerNumberInfoModel, calls one of the three
 * ExecTrans methods with a connection, then reads the matching property. Each ExecTrans method
 * binds the id to its command built in InitializeComponent, runs it and walks the rows. For
 * groups, CreateTempCameraGroup first builds one placeholder slot per screen (sized by
 * GetScreenCount), and AddCameraData then replaces slots by AREA_NO. Failures are logged and
 * rethrown, and the reader is closed on every exit path.
 */
namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SQLite;
    using System.Text;

    using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.DBConnectionLib;

    public partial class SqlControllerNumberInfo : Component
    {
        /// <summary>
        /// シーケンシャルのモデル
        /// </summary>
        private SequenceListModel _sequenceListModel;

        /// <summary>
        /// カメラグループのモデル
        /// </summary>
        private CameraGroupModel _cameraGroupModel;

        /// <summary>
        /// カメラのモデル
        /// </summary>
        private CameraModel _cameraModel;

        /// <summary>
        /// シーケンシャルのモデル
        /// </summary>
        /// <returns>SequenceListModel</returns>
        public SequenceListModel SequenceListModel
        {
            // Stays null until ControllerSequenceExecTrans runs; after that it holds a new model
            // on every call, even when the query returns no rows.
            get
            {
                return this._sequenceListModel;
            }
        }

        /// <summary>
        /// カメラグループのモデル
        /// </summary>
        /// <returns>CameraGroupModel</returns>
        public CameraGroupModel CameraGroupModel
        {
            // Stays null until ControllerGroupExecTrans runs; with no rows it is a fresh
            // CameraGroupModel with no slot list built.
            get
            {
                return this._cameraGroupModel;
            }
        }

        /// <summary>
        /// カメラのモデル
        /// </summary>
        /// <returns>CameraModel</returns>
        public CameraModel CameraModel
        {
            // Stays null until ControllerCameraExecTrans runs; when several rows come back it
            // reflects only the last one.
            get
            {
                return this._cameraModel;
            }
        }

        /// <summary>
        /// コントローラー番号情報のモデル
        /// </summary>
        private ControllerNumberInfoModel _controllerNumberInfoModel;

        /// <summary>
        /// コントローラー番号情報のモデル
        /// </summary>
        /// <returns>ControllerNumberInfoModel</returns>
        public ControllerNumberInfoModel ControllerNumberInfoModel
        {
            get
            {
                // The model is created lazily, so reading the property before any set never yields
                // null. The ExecTrans methods read the field directly, so it must have been set or
                // read through this property before they are called.
                if (this._controllerNumberInfoModel == null)
                {
                    _controllerNumberInfoModel = new ControllerNumberInfoModel();
                }
                return this._controllerNumberInfoModel;
            }
            set
            {
                this._controllerNumberInfoModel = value;
            }
        }

        /// <summary>
        /// 新しく、SqlControllerNumberInfoクラスの初期化を行います。
        /// </summary>
        public SqlControllerNumberInfo()
        {
            // Creates the three commands, which all share one connection object.
            this.InitializeComponent();
        }

        /// <summary>
        /// SqlControllerNumberInfoクラスの初期化を行います。
        /// </summary>
        /// <param name="container">親コンテナ</param>
        public SqlControllerNumberInfo(IContainer container)
        {
            if (container == null)
            {
                throw new ArgumentNullException("container");
            }

            // Registering with the container means that disposing the container also disposes this
            // component and, through Dispose, its designer components.
            container.Add(this);
            this.InitializeComponent();
        }

        /// <summary>
        /// シーケンシャル情報取得し、その情報をモデルに格納する。
        /// </summary>
        /// <param name="connection">データベースと接続</param>
        public void ControllerSequenceExecTrans(SQLiteDBConnection connection)
        {
            APLog.Print("AsDB", APLog.LogLevel.Trace, "SqlControllerNumberInfo.ControllerSequenceExecTrans()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // Declared outside the try so that the finally block can close whatever reader
            // ExecQuery returned.
            SQLiteDataReader sqlLocalControllerDataReader = null;
            // Replaced before querying so that a failing or empty query never leaves the result of
            // an earlier call visible.
            this._sequenceListModel = new SequenceListModel();

            SQLiteCommand cmd = this.sqlControllerSequenceInfo;
            // Uses the field, not the lazy property, so a null model here throws
            // NullReferenceException before any query runs.
            cmd.Parameters["@controllerSequenceNumber"].Value = this._controllerNumberInfoModel.ControllerSequenceId;
            
            sqlLocalControllerDataReader = connection.ExecQuery(cmd, 0, 1000);
            try
            {
                if (sqlLocalControllerDataReader.HasRows)
                {
                    Collection<CameraGroupModel> cgmCollection = new Collection<CameraGroupModel>();
                    CameraGroupModel copyCGM = new CameraGroupModel();
                    // Holds the SEQUENCE_INFO_SEQ of the previous row, and 0 means no row has been
                    // seen yet. Grouping only works if rows with the same SEQUENCE_INFO_SEQ arrive
                    // next to each other.
                    int controllerGroupCount = 0;

                    while (sqlLocalControllerDataReader.Read())
                    {
                        // The first row supplies the sequence header and opens the first group. A
                        // later row whose SEQUENCE_INFO_SEQ is 0 also lands here, resetting the
                        // header and starting a new group without saving the current one.
                        if (controllerGroupCount == 0)
                        {
                            this._sequenceListModel = SetSequenceIdData(sqlLocalControllerDataReader);
                            copyCGM = CreateTempCameraGroup(sqlLocalControllerDataReader);
                        }
                        else if (controllerGroupCount != Convert.ToInt32(sqlLocalControllerDataReader["SEQUENCE_INFO_SEQ"]))
                        {
                            cgmCollection.Add(copyCGM);
                            copyCGM = CreateTempCameraGroup(sqlLocalControllerDataReader);
                        }

                        // Every row, including the one that opened a group, fills a slot in the
                        // current group.
                        copyCGM = AddCameraData(connection, copyCGM, sqlLocalControllerDataReader);

                        controllerGroupCount = Convert.ToInt32(sqlLocalControllerDataReader["SEQUENCE_INFO_SEQ"]);
                    }

                    // The last group is never pushed inside the loop, so it is added here; in the
                    // 1, 1, 2 example this adds B.
                    cgmCollection.Add(copyCGM);
                    // SeqCameraGroupData is assigned only when rows exist. For an empty result it
                    // keeps whatever a new SequenceListModel starts with.
                    this._sequenceListModel.SeqCameraGroupData = cgmCollection;
                }
                return;
            }
            catch (SQLiteException ex)
            {
                StringBuilder temp = new StringBuilder();
                temp.Append(ex.ToString());

                APLog.Print("AsDB", APLog.LogLevel.Error, "SqlControllerNumberInfo.ControllerSequenceExecTrans() ex=" + temp.ToString());
                // A bare throw rethrows the exception with its original stack trace after logging.
                // The SQLiteException branch logs the same text as the general branch.
                throw;
            }
            catch (Exception ex)
            {
                APLog.Print("AsDB", APLog.LogLevel.Error, "SqlControllerNumberInfo.ControllerSequenceExecTrans() ex=" + ex.ToString());
                throw;
            }
            finally
            {
                if (sqlLocalControllerDataReader != null)
                {
                    // Runs on success, on rethrow and on the early return alike.
                    sqlLocalControllerDataReader.Close();
                }
            }
        }

        /// <summary>
        /// コントローラーの番号のグループ情報取得し、その情報をモデルに格納する。
        /// </summary>
        /// <param name="connection">データベースへの接続</param>
        public void ControllerGroupExecTrans(SQLiteDBConnection connection)
        {
            APLog.Print("AsDB", APLog.LogLevel.Trace, "SqlControllerNumberInfo.ControllerGroupExecTrans()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            SQLiteDataReader sqlLocalControllerDataReader = null;
            // Reset first so that an empty result returns a new, empty group rather than a
            // previous one.
            this._cameraGroupModel = new CameraGroupModel();

            SQLiteCommand cmd = this.sqlControllerGroupInfo;
            cmd.Parameters["@controllerGroupNum"].Value = this._controllerNumberInfoModel.ControllerGroupId;

            sqlLocalControllerDataReader = connection.ExecQuery(cmd, 0, 1000);
            try
            {
                if (sqlLocalControllerDataReader.HasRows)
                {
                    // Despite its name, this is a first-row flag. Only the first row's
                    // SCREEN_COUNT decides how many slots exist, and every row is treated as part
                    // of that one group.
                    bool controllerGroupCount = true;

                    while (sqlLocalControllerDataReader.Read())
                    {
                        if (controllerGroupCount)
                        {
                            this._cameraGroupModel = CreateTempCameraGroup(sqlLocalControllerDataReader);
                            controllerGroupCount = false;
                        }

                        // Each row overwrites the group's GroupSeq, GroupName and ScreenCount and
                        // fills the slot named by its AREA_NO, so for those header fields the last
                        // row with a positive AREA_NO wins.
                        this._cameraGroupModel = AddCameraData(connection, this._cameraGroupModel, sqlLocalControllerDataReader);
                    }
                }

                return;
            }
            catch (SQLiteException ex)
            {
                StringBuilder temp = new StringBuilder();
                temp.Append(ex.ToString());

                APLog.Print("AsDB", APLog.LogLevel.Error, "SqlControllerNumberInfo.ControllerGroupExecTrans() ex=" + temp.ToString());
                throw;
            }
            catch (Exception ex)
            {
                APLog.Print("AsDB", APLog.LogLevel.Error, "SqlControllerNumberInfo.ControllerGroupExecTrans() ex=" + ex.ToString());
                throw;
            }
            finally
            {
                if (sqlLocalControllerDataReader != null)
                {
                    sqlLocalControllerDataReader.Close();
                }
            }
        }

        /// <summary>
        /// コントローラーの番号のカメラ情報を取得し、その情報をモデルに格納する。
        /// </summary>
        /// <param name="connection">データベースへの接続</param>
        public void ControllerCameraExecTrans(SQLiteDBConnection connection)
        {
            APLog.Print("AsDB", APLog.LogLevel.Trace, "SqlControllerNumberInfo.ControllerCameraExecTrans()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            SQLiteDataReader sqlLocalControllerDataReader = null;
            // Reset first so that an empty result yields a new CameraModel.
            this._cameraModel = new CameraModel();

            SQLiteCommand cmd = this.sqlControllerCameraInfo;
            cmd.Parameters["@controllerCameraNum"].Value = this._controllerNumberInfoModel.ControllerCameraId;

            sqlLocalControllerDataReader = connection.ExecQuery(cmd, 0, 1000);
            try
            {
                if (sqlLocalControllerDataReader.HasRows)
                {
                    while (sqlLocalControllerDataReader.Read())
                    {
                        // SetCameraModel builds a fresh model per row, so only the last row's data
                        // remains.
                        this._cameraModel = SetCameraModel(this._cameraModel, sqlLocalControllerDataReader);
                    }
                }

                return;
            }
            catch (SQLiteException ex)
            {
                StringBuilder temp = new StringBuilder();
                temp.Append(ex.ToString());

                APLog.Print("AsDB", APLog.LogLevel.Error, "SqlControllerNumberInfo.ControllerCameraExecTrans() ex=" + temp.ToString());
                throw;
            }
            catch (Exception ex)
            {
                APLog.Print("AsDB", APLog.LogLevel.Error, "SqlControllerNumberInfo.ControllerCameraExecTrans() ex=" + ex.ToString());
                throw;
            }
            finally
            {
                if (sqlLocalControllerDataReader != null)
                {
                    sqlLocalControllerDataReader.Close();
                }
            }
        }

        /// <summary>
        /// シーケンシャルのモデルをセットする
        /// </summary>
        /// <param name="reader">シーケンシャル情報</param>
        /// <returns>_sequenceListModel</returns>
        private static SequenceListModel SetSequenceIdData(SQLiteDataReader reader)
        {
            // Called only for the first row of a sequence, so later rows' SEQUENCE_SEQ and
            // SEQUENCE_NAME are not read.
            return new SequenceListModel
            {
                SequenceSeq = Convert.ToInt32(reader["SEQUENCE_SEQ"]),
                SequenceName = reader["SEQUENCE_NAME"].ToString(),
            };
        }

        /// <summary>
        /// 画面数を取得する
        /// </summary>
        /// <param name="screenCount">画面数</param>
        /// <returns>screenCount</returns>
        public static int GetScreenCount(int screenCount)
        {
            // Codes not listed below pass through unchanged. For example, 402 becomes 4, but 5
            // stays 5 and 500 stays 500, which then becomes the slot count in
            // CreateTempCameraGroup.
            int count = screenCount;

            ////画面数の取得(画面分割数はスクリーンカウントの１の位、スクリーン配置パターンは１００の位)
            switch (screenCount)
            {
                // For the listed codes, the hundreds digit is the screen count: 201 and 202 give
                // 2, 303 gives 3, 601 gives 6 and 701 gives 7.
                case 201:
                case 202:
                    count = 2;
                    break;
                case 301:
                case 302:
                case 303:
                    count = 3;
                    break;
                case 401:
                case 402:
                case 403:
                case 404:
                case 405:
                case 406:
                    count = 4;
                    break;
                case 601:
                    count = 6;
                    break;
                case 701:
                    count = 7;
                    break;
            }

            return count;
        }

        /// <summary>
        /// カメラグループのモデルを生成
        /// </summary>
        /// <param name="reader">カメラグループ情報</param>
        /// <returns>CameraGroupModel</returns>
        private static CameraGroupModel CreateTempCameraGroup(SQLiteDataReader reader)
        {
            // Builds the empty layout that AddCameraData fills by AREA_NO, so the list must
            // already hold one entry per screen before any RemoveAt or Insert.
            CameraGroupModel copyCGM = new CameraGroupModel();
            copyCGM.CameraGroupData = new Collection<CameraGroupDataModel>();
            CameraGroupDataModel tempCGM = new CameraGroupDataModel();
            // AreaNo 0 marks an unfilled slot, the same value that AddCameraData skips on input.
            tempCGM.AreaNo = 0;

            int gridCount = Convert.ToInt32(reader["SCREEN_COUNT"]);
            gridCount = GetScreenCount(gridCount);

            for (int gridcnt = 0; gridcnt < gridCount; gridcnt++)
            {
                // Every slot holds the same placeholder instance. Slots are replaced rather than
                // modified later, so a filled slot never affects the others.
                copyCGM.CameraGroupData.Add(tempCGM);
            }

            return copyCGM;
        }

        /// <summary>
        /// カメラ情報をグループ情報に追加する
        /// </summary>
        /// <param name="connection">データベース接続</param>
        /// <param name="cgm">カメラグループのモデル</param>
        /// <param name="reader">カメラ情報</param>
        /// <returns>CameraGroupModel</returns>
        private static CameraGroupModel AddCameraData(SQLiteDBConnection connection, CameraGroupModel cgm, SQLiteDataReader reader)
        {
            // エリアの番号が入っていた場合、
            int tmpAreaNo = Convert.ToInt32(reader["AREA_NO"]);
            // Rows with AREA_NO of 0 or less leave the group untouched, so their slots keep the
            // placeholder.
            if (tmpAreaNo > 0)
            {
                cgm.GroupSeq = Convert.ToInt32(reader["GROUP_SEQ"]);
                cgm.GroupName = reader["GROUP_NAME"].ToString();
                cgm.ScreenCount = Convert.ToInt32(reader["SCREEN_COUNT"]);

                CameraGroupDataModel tempCGM = new CameraGroupDataModel();
                tempCGM.GroupSeq = Convert.ToInt32(reader["GROUP_SEQ"]);
                tempCGM.AreaNo = tmpAreaNo;
                tempCGM.CameraId = Convert.ToInt32(reader["CAMERA_ID"]);

                // カメラIDが入っていた場合、カメラ詳細情報をDBから取得
                if (Convert.ToInt32(reader["CAMERA_ID"]) > 0)
                {
                    Camera cmra = new Camera();
                    DataTable cameraTbl;

                    // Camera details come from DBDataTable once it is initialized; otherwise they
                    // are queried through Camera on the caller's connection.
                    if (DBDataTable.Initialized)
                    {
                        DBDataTable.GetCameraInfo(Convert.ToInt32(reader["CAMERA_ID"]), out cameraTbl);
                    }
                    else
                    {
                        cmra.GetCameraInfo(Convert.ToInt32(reader["CAMERA_ID"]), out cameraTbl, connection);
                    }
                    // Only the first row of the returned table is read, and an empty table throws
                    // here.
                    tempCGM.CameraName = cameraTbl.Rows[0]["CAMERA_NAME"].ToString();
                    tempCGM.ChannelId = Convert.ToInt32(cameraTbl.Rows[0]["CHANNEL_ID"]);
                    tempCGM.EquipmentId = Convert.ToInt32(cameraTbl.Rows[0]["EQUIPMENT_ID"]);
                    tempCGM.CatalogName = cameraTbl.Rows[0]["CATALOG_NAME"].ToString();
                    tempCGM.VersionNo = cameraTbl.Rows[0]["VERSION_NO"].ToString();
                    tempCGM.GetTarget = Convert.ToInt32(cameraTbl.Rows[0]["GET_TARGET"]);
                    tempCGM.PanTiltType = Convert.ToInt32(cameraTbl.Rows[0]["PAN_TILT_TYPE"]);
                    tempCGM.CompressType = Convert.ToInt32(cameraTbl.Rows[0]["COMPRESS_TYPE"]);
                    
                    // メモリを解放
                    cmra.Dispose();
                    // The Camera instance is disposed only on this path; when DBDataTable supplies
                    // the data, it is created and left unused.
                    cmra = null;
                }
                else
                {
                    // A CAMERA_ID of 0 or less yields a slot that has an area and group but empty
                    // camera details.
                    tempCGM.CameraName = string.Empty;
                    tempCGM.ChannelId = 0;
                    tempCGM.EquipmentId = 0;
                    tempCGM.CatalogName = string.Empty;
                    tempCGM.VersionNo = string.Empty;
                    tempCGM.GetTarget = 0;
                    tempCGM.PanTiltType = 0;
                    tempCGM.CompressType = 0;
                }
                // AREA_NO is 1-based: area 3 replaces index 2. An AREA_NO greater than the slot
                // count built from SCREEN_COUNT makes RemoveAt throw ArgumentOutOfRangeException.
                cgm.CameraGroupData.RemoveAt(tmpAreaNo - 1);
                cgm.CameraGroupData.Insert(tmpAreaNo - 1, tempCGM);
            }
            return cgm;
        }

        /// <summary>
        /// カメラモデルをセットする
        /// </summary>
        /// <param name="cm">カメラモデル</param>
        /// <param name="reader">カメラ情報</param>
        /// <returns>cm</returns>
        private static CameraModel SetCameraModel(CameraModel cm, SQLiteDataReader reader)
        {
            // Receives the text produced by DBCommon.TDesToString when a stored pass is present.
            string tmpDes = string.Empty;
            // The cm argument is discarded and a new model is returned, so callers must use the
            // return value. A DBNull in any numeric column makes Convert throw; for text columns,
            // DBNull becomes an empty string.
            cm = new CameraModel
            {
                CameraId = Convert.ToInt32(reader["CAMERA_ID"]),
                CameraName = reader["CAMERA_NAME"].ToString(),
                ChannelId = Convert.ToInt32(reader["CHANNEL_ID"]),
                EquipmentId = Convert.ToInt32(reader["EQUIPMENT_ID"]),
                CatalogName = reader["CATALOG_NAME"].ToString(),
                DispCatalogName = reader["DISP_CATALOG_NAME"].ToString(),
                EncChannelId = Convert.ToInt32(reader["ENC_CHANNEL_ID"]),
                VersionNo = reader["VERSION_NO"].ToString(),
                CameraLogId = reader["CAMERA_LOG_ID"].ToString(),
                IPAddress = reader["IP_ADDRESS"].ToString(),
                HttpPortNo = Convert.ToInt32(reader["HTTP_PORT_NO"]),
                FtpPortNo = Convert.ToInt32(reader["FTP_PORT_NO"]),
                GetTarget = Convert.ToInt32(reader["GET_TARGET"]),
                PanTiltType = Convert.ToInt32(reader["PAN_TILT_TYPE"]),
                TimeZone = Convert.ToInt32(reader["TIME_ZONE"]),
                ResolutionType = Convert.ToInt32(reader["RESOLUTION_TYPE"]),
                FrameRate = Convert.ToSingle(reader["FRAME_RATE"]),
                CompressType = Convert.ToInt32(reader["COMPRESS_TYPE"]),
                EncCameraLogPass = reader["CAMERA_LOG_PASS"].ToString(),
                BaseCatalogName = reader["BASE_CATALOG_NAME"].ToString(),
                AIPrivacyGuard = Convert.ToInt32(reader["AI_PRIVACY_GUARD"]),
                AIPrivacyGuardCh = Convert.ToInt32(reader["AI_PRIVACY_GUARD_CH"])
            };

            // The raw column value is kept in EncCameraLogPass, while CameraLogPass receives the
            // converted text. An empty or null column skips the conversion and leaves
            // CameraLogPass empty.
            if (!string.IsNullOrEmpty(reader["CAMERA_LOG_PASS"].ToString()))
            {
                DBCommon.TDesToString(reader["CAMERA_LOG_PASS"].ToString(), out tmpDes);
                cm.CameraLogPass = tmpDes;
            }
            else
            {
                cm.CameraLogPass = string.Empty;
            }

            return cm;
        }
    }
}
