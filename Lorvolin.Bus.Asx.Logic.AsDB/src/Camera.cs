/*
 * Reads camera registrations from the SQLite database and maps each DataTable row onto a
 * CameraModel. Every public query builds a fresh SqlCamera through NewSql, sets its search key on
 * DataCameraModel, runs one of its callbacks through Exec, then reads the result property back
 * from the same instance, so these steps must stay in that order on one object. Exec either opens
 * its own transaction or reuses a connection the caller supplies. The column helpers turn missing
 * columns and DBNull into 0, null or false, and stored passwords and cipher keys are decrypted as
 * they are read.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// カメラ情報（T_MCAMERA）にアクセスするクラスです。SqlCamera の処理をトランザクション付きで実行します。
    /// </summary>
    public class Camera : ICameraInfo, ICameraGroup, IDisposable
    {
        /// <summary>
        /// 音声の取得先（CameraModel.GetTarget）as the image areas take it: 0, the areas' default, until
        /// the camera's own is read (1 addresses audio by the equipment); the large-display main
        /// window (009 MainForm_4K) starts its group areas with this name.
        /// </summary>
        public enum CameraGetTarget : byte
        {
            AUDIO_OUTPUT_OFF = 0,
        }

        /// <summary>
        /// Holds the SqlCamera of the most recent query; results are read from it after Exec, and
        /// Dispose releases it.
        /// </summary>
        private SqlCamera _sqlCamera;

        /// <summary>
        /// SqlCamera adds its parameters to its commands on each query, so every query gets a new one.
        /// </summary>
        private SqlCamera NewSql()
        {
            // The previous instance is disposed before it is replaced, so only one SqlCamera is
            // alive per Camera and the results of an earlier query are gone once the next query
            // starts.
            if (_sqlCamera != null)
            {
                _sqlCamera.Dispose();
            }
            _sqlCamera = new SqlCamera();
            return _sqlCamera;
        }

        /// <summary>
        /// カメラ情報テーブルを取得します（conn が null の場合は新しい接続で実行）。
        /// </summary>
        /// <returns>0:取得 1:該当なし</returns>
        public int GetCameraInfo(int cameraId, out DataTable cameraInfoTable, SQLiteDBConnection conn)
        {
            APLog.Print("AsDB", APLog.LogLevel.Info, "Camera.GetCameraInfo(DataTable)");
            NewSql().DataCameraModel = new CameraModel();
            _sqlCamera.DataCameraModel.CameraId = cameraId;
            // With a non-null conn the query runs on the caller's connection and so joins whatever
            // transaction the caller already has open.
            Exec(_sqlCamera.GetCameraInfoExecTrans, conn);
            cameraInfoTable = _sqlCamera.CameraInfoTable;
            // The result depends only on whether SqlCamera left CameraInfoTable null, and the
            // table is returned in both cases.
            return cameraInfoTable == null ? 1 : 0;
        }

        /// <summary>
        /// カメラ情報を取得します。
        /// </summary>
        /// <returns>0:取得 1:該当なし</returns>
        public int GetCameraInfo(int cameraId, out CameraModel cameraModel)
        {
            DataTable table;
            // The model is created before the query so the out parameter is never null; on result
            // 1 it keeps its default values.
            cameraModel = new CameraModel();
            int ret = GetCameraInfo(cameraId, out table, null);
            if (ret == 0)
            {
                // Only row 0 is mapped, and any further rows are ignored.
                SetCameraModels(0, cameraModel, table);
            }
            return ret;
        }

        /// <summary>
        /// 機器配下のカメラ一覧を取得します（equipmentId が 0 の場合は全カメラ）。
        /// </summary>
        /// <returns>0:取得 1:該当なし</returns>
        public int GetCameraList(int equipmentId, out Collection<CameraModel> cameraData)
        {
            APLog.Print("AsDB", APLog.LogLevel.Info, "Camera.GetCameraList(CameraModel)");
            // The collection is created first so that callers get an empty collection, not null,
            // when the result is 1.
            cameraData = new Collection<CameraModel>();
            NewSql().DataCameraModel = new CameraModel();
            _sqlCamera.DataCameraModel.EquipmentId = equipmentId;
            Exec(_sqlCamera.GetCameraInfoExecTrans, null);
            DataTable table = _sqlCamera.CameraInfoTable;
            if (table == null)
            {
                return 1;
            }
            // Models are added in the table's row order, one per row.
            for (int i = 0; i < table.Rows.Count; i++)
            {
                CameraModel model = new CameraModel();
                SetCameraModels(i, model, table);
                cameraData.Add(model);
            }
            return 0;
        }

        /// <summary>
        /// 全カメラの一覧を取得します。
        /// </summary>
        public int GetCameraList(out Collection<CameraModel> cameraData)
        {
            // Passes 0 as the equipment ID, the value the other overload treats as all cameras.
            return GetCameraList(0, out cameraData);
        }

        /// <summary>
        /// カメラグループ一覧（グループと配置カメラ）を取得します。
        /// </summary>
        /// <returns>0:取得 1:該当なし</returns>
        public int GetGroupList(out Collection<CameraGroupModel> cameraGroups)
        {
            APLog.Print("AsDB", APLog.LogLevel.Info, "Camera.GetGroupList()");
            Exec(NewSql().CameraGroupExecTrans, null);
            // A null result from SqlCamera becomes an empty collection, so neither the count check
            // below nor the caller ever sees null.
            cameraGroups = _sqlCamera.CameraGroupModels ?? new Collection<CameraGroupModel>();
            // Not found is reported for both a null and an empty group list.
            return cameraGroups.Count == 0 ? 1 : 0;
        }

        /// <summary>
        /// カメラの割当ID（ALLOC_ID）を取得します。
        /// </summary>
        public int GetAllocID(int cameraId)
        {
            NewSql().DataCameraModel = new CameraModel();
            _sqlCamera.DataCameraModel.CameraId = cameraId;
            Exec(_sqlCamera.GetAllocID, null);
            // There is no not-found code: the caller gets whatever value AllocID holds after the
            // query.
            return _sqlCamera.AllocID;
        }

        /// <summary>
        /// 割当ID（ALLOC_ID）からカメラIDを取得します。
        /// </summary>
        public int GetCameraID(int allocId)
        {
            NewSql().DataCameraModel = new CameraModel();
            _sqlCamera.DataCameraModel.AllocID = allocId;
            Exec(_sqlCamera.GetCameraID, null);
            // Likewise returns CameraID as SqlCamera left it, with no separate not-found result.
            return _sqlCamera.CameraID;
        }

        private static void Exec(SQLiteDBConnection.ExecTransCommandCallback callback, SQLiteDBConnection conn)
        {
            if (conn == null)
            {
                // Without a connection, the callback runs inside a transaction opened by
                // SQLiteDBConnection, using the same 0 and 1000 arguments that every query in this
                // class passes.
                SQLiteDBConnection.ExecTransCommand(callback, 0, 1000);
            }
            else
            {
                // With a connection, the callback runs directly and no transaction is opened here.
                callback(conn);
            }
        }

        /// <summary>
        /// カメラ情報テーブルの index 行目をカメラ情報に設定します（パスワード・暗号キーは復号）。
        /// </summary>
        public static void SetCameraModels(int index, CameraModel model, DataTable table)
        {
            // index must be below table.Rows.Count; otherwise DataRowCollection throws
            // IndexOutOfRangeException.
            DataRow row = table.Rows[index];
            model.CameraId = ToInt(row, "CAMERA_ID");
            model.CameraName = ToStr(row, "CAMERA_NAME");
            model.ChannelId = ToInt(row, "CHANNEL_ID");
            model.EquipmentId = ToInt(row, "EQUIPMENT_ID");
            model.CatalogName = ToStr(row, "CATALOG_NAME");
            model.DispCatalogName = ToStr(row, "DISP_CATALOG_NAME");
            model.EncChannelId = ToInt(row, "ENC_CHANNEL_ID");
            model.VersionNo = ToStr(row, "VERSION_NO");
            model.CameraLogId = ToStr(row, "CAMERA_LOG_ID");
            // Decrypt falls back to the stored text when decryption fails, so a value saved
            // unencrypted comes through unchanged.
            model.CameraLogPass = Decrypt(ToStr(row, "CAMERA_LOG_PASS"));
            model.IPAddress = ToStr(row, "IP_ADDRESS");
            model.HttpPortNo = ToInt(row, "HTTP_PORT_NO");
            model.FtpPortNo = ToInt(row, "FTP_PORT_NO");
            model.GetTarget = ToInt(row, "GET_TARGET");
            model.PanTiltType = ToInt(row, "PAN_TILT_TYPE");
            model.TimeZone = ToInt(row, "TIME_ZONE");
            model.ResolutionType = ToInt(row, "RESOLUTION_TYPE");
            // FRAME_RATE is read as a float rather than through ToInt, and a missing or null value
            // gives 0f.
            model.FrameRate = Has(row, "FRAME_RATE") ? Convert.ToSingle(row["FRAME_RATE"]) : 0f;
            model.CompressType = ToInt(row, "COMPRESS_TYPE");
            model.AudioBitrate = ToInt(row, "AUDIO_BIT_RATE");
            model.AudionInterval = ToInt(row, "AUDIO_INTERVAL");
            model.StreamType = ToInt(row, "STREAM_TYPE");
            model.InternetModeType = ToInt(row, "INTERNET_MODE_TYPE");
            model.Ssl = ToInt(row, "SSL");
            model.Cipher = ToInt(row, "CIPHER");
            model.CipherKey = Decrypt(ToStr(row, "CIPHER_KEY"));
            model.AutoTracking = ToInt(row, "AUTO_TRACKING");
            model.FourStreamMode = ToInt(row, "FOUR_STREAM_MODE");
            // Unlike the other string columns, a missing channel name becomes an empty string
            // instead of null.
            model.FourStreamChName = ToStr(row, "FOUR_STREAM_CHANNEL_NAME") ?? string.Empty;
            model.Mikami = ToInt(row, "MIKAMI");
            // A missing or null flag reads as false; any other stored value goes through
            // Convert.ToBoolean.
            model.PCMOREnableFlag = Has(row, "PCMOR_ENABLE_FLG") && Convert.ToBoolean(row["PCMOR_ENABLE_FLG"]);
            model.PCMORInitialLearn = ToInt(row, "PCMOR_INITIAL_LEARN");
            model.PCMORNormalLearn = ToInt(row, "PCMOR_NORMAL_LEARN");
            model.AllocID = ToInt(row, "ALLOC_ID");
            // The stored integer is cast straight to AuthenticationType, so a missing column gives
            // the enum value 0.
            model.Authentication = (HttpConnection.AuthenticationType)ToInt(row, "AUTHENTICATION");
            model.BaseCatalogName = ToStr(row, "BASE_CATALOG_NAME");
            model.AIPrivacyGuard = ToInt(row, "AI_PRIVACY_GUARD");
            model.AIPrivacyGuardCh = ToInt(row, "AI_PRIVACY_GUARD_CH");
        }

        /// <summary>暗号化された値を復号する（復号できない値はそのまま）</summary>
        internal static string Decrypt(string stored)
        {
            string text;
            // Example: null or empty stored text makes TDesToString return false, so Decrypt
            // returns its input and null stays null; a ciphertext that decodes returns the plain
            // text.
            return DBCommon.TDesToString(stored, out text) ? text : stored;
        }

        internal static bool Has(DataRow row, string column)
        {
            // Checking the column first lets the same mapper handle tables from queries that
            // select fewer columns, where row[column] would otherwise throw ArgumentException.
            return row.Table.Columns.Contains(column) && !row.IsNull(column);
        }

        internal static int ToInt(DataRow row, string column)
        {
            // Example: a DBNull ALLOC_ID gives 0, the same value a stored 0 gives.
            return Has(row, column) ? Convert.ToInt32(row[column]) : 0;
        }

        internal static string ToStr(DataRow row, string column)
        {
            return Has(row, column) ? Convert.ToString(row[column]) : null;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Clearing the field makes a second Dispose do nothing.
            if (disposing && _sqlCamera != null)
            {
                _sqlCamera.Dispose();
                _sqlCamera = null;
            }
        }

        /// <summary>
        /// カメラが PTZ プリセット動作の対象（T_MEX_DEVICE_LINKAGE の ACTION_TARGET_ID）になっているか調べます。
        /// 機種を変えると旋回情報が消えるため、変更前の確認に使います。
        /// </summary>
        public bool CheckAuxOrPreset(int cameraId)
        {
            APLog.Print("AsDB", APLog.LogLevel.Info, "Camera.CheckAuxOrPreset()");
            long count = 0;
            // Passing null to Exec gives this count its own transaction.
            Exec(delegate(SQLiteDBConnection connection)
            {
                System.Data.SQLite.SQLiteCommand cmd = new System.Data.SQLite.SQLiteCommand(
                    "SELECT COUNT(*) FROM T_MEX_DEVICE_LINKAGE WHERE ACTION_TYPE = @actionType AND ACTION_TARGET_ID = @cameraId");
                cmd.Parameters.Add("@actionType", DbType.Int32).Value = (int)Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.ExDeviceLinkageModel.ActionType.PTZPreset;
                cmd.Parameters.Add("@cameraId", DbType.Int32).Value = cameraId;
                using (System.Data.SQLite.SQLiteDataReader reader = connection.ExecQuery(cmd, 0, 1000))
                {
                    if (reader.Read())
                    {
                        count = Convert.ToInt64(reader[0]);
                    }
                }
            }, null);
            // One or more linkage rows that target this camera with the PTZPreset action type
            // yield true.
            return count > 0;
        }
    }
}
