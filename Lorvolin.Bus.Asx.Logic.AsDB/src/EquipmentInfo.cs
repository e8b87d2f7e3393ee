/*
 * Reads equipment rows from the SQLite database into EquipmentModel objects. Each public query
 * first calls NewSql, which releases the previous SqlEquipmentInfo and creates a new one with the
 * equipment ID set. It then runs that object's transaction method through
 * SQLiteDBConnection.ExecTransCommand. Finally it reads the result the query left behind,
 * EquipmentInfoTable or SvrNodeList, from the _sqlEquipmentInfo field. SetEquipmentModels maps one
 * DataTable row onto a model, using ToDate and ToLong for nullable columns. Results come back as
 * out parameters with 0 for found and 1 for nothing found, and Dispose releases the last
 * SqlEquipmentInfo.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// 機器情報（T_MEQUIPMENT）にアクセスするクラスです。SqlEquipmentInfo の処理をトランザクション付きで実行します。
    /// </summary>
    public class EquipmentInfo : IEquipmentInfo, IDisposable
    {
        /// <summary>
        /// 機器種別（EquipmentModel.EquipmentType）under the names the main operation application's (009)
        /// download tab reads: it lists the equipment holding the cameras' recordings, the recorders
        /// (downloaded by their Download command, as the console's download tree); alert displays no
        /// row of this database has (never matched).
        /// </summary>
        public enum EquipmentTypeDefine
        {
            ET_CAMERA = DBEquipmentType.Recorder,
            ET_ALERT_DISPLAY = -20,
            ET_ALERT_DISPLAY_EX = -21,
        }

        /// <summary>
        /// Holds the SqlEquipmentInfo of the latest query. Each public method reads its result from
        /// this field after ExecTransCommand returns, so the field must still hold the instance
        /// NewSql created for that call.
        /// </summary>
        private SqlEquipmentInfo _sqlEquipmentInfo;

        /// <summary>接続先の名前（null: 既定の asdb.db）</summary>
        private readonly string _connection;

        /// <summary>
        /// Without a connection name, _connection stays null and GetEquipmentInfo uses
        /// SQLiteDBConnection's default connection.
        /// </summary>
        public EquipmentInfo()
        {
        }

        /// <summary>
        /// 接続先（SQLiteDBConnection の接続名）を指定して機器情報を読む。
        /// </summary>
        public EquipmentInfo(string connection)
        {
            // Only GetEquipmentInfo passes this name to ExecTransCommand; GetEquipmentList and
            // GetFMServerNodeList always run on the default connection, whatever is set here.
            _connection = connection;
        }

        /// <summary>
        /// SqlEquipmentInfo adds its parameters to its command on each query, so every query gets a new one.
        /// </summary>
        private SqlEquipmentInfo NewSql(int equipmentId)
        {
            // The previous query's object is disposed before it is replaced, so at most one
            // SqlEquipmentInfo is held at a time.
            if (_sqlEquipmentInfo != null)
            {
                _sqlEquipmentInfo.Dispose();
            }
            _sqlEquipmentInfo = new SqlEquipmentInfo();
            // The ID is set on the new object before any query runs. For example, GetEquipmentList
            // calls NewSql(0), and 0 is the value that asks for every equipment.
            _sqlEquipmentInfo.DataEquipmentModel.EquipmentId = equipmentId;
            return _sqlEquipmentInfo;
        }

        /// <summary>
        /// 機器情報一覧を取得します（機器名順）。
        /// </summary>
        /// <returns>0:取得 1:該当なし</returns>
        public int GetEquipmentList(out Collection<EquipmentModel> equipmentData)
        {
            APLog.Print("AsDB", APLog.LogLevel.Info, "EquipmentInfo.GetEquipmentList()");
            // The collection is created before the query, so callers always get a non-null
            // collection, which is empty when 1 is returned.
            equipmentData = new Collection<EquipmentModel>();
            // NewSql is evaluated before ExecTransCommand runs, so the _sqlEquipmentInfo read on
            // the next line is the object whose query just ran.
            SQLiteDBConnection.ExecTransCommand(NewSql(0).GetEquipmentInfoExecTrans, 0, 1000);
            DataTable table = _sqlEquipmentInfo.EquipmentInfoTable;
            // Only a null table gives 1. A table with zero rows skips the loop and still returns 0
            // with an empty collection.
            if (table == null)
            {
                return 1;
            }
            // Each row gets its own new model, so the models in the collection share no state.
            for (int i = 0; i < table.Rows.Count; i++)
            {
                EquipmentModel model = new EquipmentModel();
                SetEquipmentModels(i, model, table);
                equipmentData.Add(model);
            }
            return 0;
        }

        /// <summary>
        /// 機器情報を取得します。
        /// </summary>
        /// <returns>0:取得 1:該当なし</returns>
        public int GetEquipmentInfo(int equipmentId, out EquipmentModel equipmentData)
        {
            APLog.Print("AsDB", APLog.LogLevel.Info, "EquipmentInfo.GetEquipmentInfo()");
            // equipmentData is never null on return; when 1 is returned, the caller gets a blank
            // model.
            equipmentData = new EquipmentModel();
            if (equipmentId == 0)
            {
                // 0 is no equipment (the query would return every equipment).
                return 1;
            }
            // A named connection goes to the overload that takes it; otherwise the default
            // connection is used.
            if (_connection != null)
            {
                SQLiteDBConnection.ExecTransCommand(_connection, NewSql(equipmentId).GetEquipmentInfoExecTrans, 0, 1000);
            }
            else
            {
                SQLiteDBConnection.ExecTransCommand(NewSql(equipmentId).GetEquipmentInfoExecTrans, 0, 1000);
            }
            DataTable table = _sqlEquipmentInfo.EquipmentInfoTable;
            // A null table means nothing was read, and the blank model from above is returned with
            // 1.
            if (table == null)
            {
                return 1;
            }
            // Only row 0 is mapped, even if the table holds more rows.
            SetEquipmentModels(0, equipmentData, table);
            return 0;
        }

        /// <summary>
        /// 顔照合サーバーのノード（IPアドレス一覧）を取得します。
        /// </summary>
        /// <returns>0:取得 1:該当なし</returns>
        public int GetFMServerNodeList(int equipmentId, out List<string> nodeIpList)
        {
            APLog.Print("AsDB", APLog.LogLevel.Info, "EquipmentInfo.GetFMServerNodeList()");
            // Runs GetFMServerNode on the default connection for the given ID.
            SQLiteDBConnection.ExecTransCommand(NewSql(equipmentId).GetFMServerNode, 0, 1000);
            // A null node list is treated as empty, so the caller's list is never null and the
            // result is 1 exactly when no IP address came back.
            nodeIpList = _sqlEquipmentInfo.SvrNodeList ?? new List<string>();
            return nodeIpList.Count == 0 ? 1 : 0;
        }

        /// <summary>
        /// 機器情報テーブルの index 行目を機器情報に設定します（ログインパスワードは復号）。
        /// </summary>
        public static void SetEquipmentModels(int index, EquipmentModel model, DataTable table)
        {
            // The DataRowCollection indexer throws if index is outside table.Rows;
            // GetEquipmentInfo always passes 0.
            DataRow row = table.Rows[index];
            model.EquipmentId = Camera.ToInt(row, "EQUIPMENT_ID");
            model.CatalogName = Camera.ToStr(row, "CATALOG_NAME");
            model.DispCatalogName = Camera.ToStr(row, "DISP_CATALOG_NAME");
            model.BaseCatalogName = Camera.ToStr(row, "BASE_CATALOG_NAME");
            model.VersionNo = Camera.ToStr(row, "VERSION_NO");
            model.EquipmentName = Camera.ToStr(row, "EQUIPMENT_NAME");
            model.EquipmentType = Camera.ToInt(row, "EQUIPMENT_TYPE");
            model.IPAddress = Camera.ToStr(row, "IP_ADDRESS");
            model.HttpPortNo = Camera.ToInt(row, "HTTP_PORT_NO");
            model.FtpPortNo = Camera.ToInt(row, "FTP_PORT_NO");
            model.MacAddress = Camera.ToStr(row, "MAC_ADDRESS");
            model.TimeZone = Camera.ToInt(row, "TIME_ZONE");
            model.TimeZoneType = Camera.ToInt(row, "TIME_ZONE_TYPE");
            // The ten daylight-saving on/off pairs are nullable: each stays null when Camera.Has
            // reports no value for its column.
            model.SummerOnDateTime1 = ToDate(row, "SUMMER_ON_DATETIME1");
            model.SummerOffDateTime1 = ToDate(row, "SUMMER_OFF_DATETIME1");
            model.SummerOnDateTime2 = ToDate(row, "SUMMER_ON_DATETIME2");
            model.SummerOffDateTime2 = ToDate(row, "SUMMER_OFF_DATETIME2");
            model.SummerOnDateTime3 = ToDate(row, "SUMMER_ON_DATETIME3");
            model.SummerOffDateTime3 = ToDate(row, "SUMMER_OFF_DATETIME3");
            model.SummerOnDateTime4 = ToDate(row, "SUMMER_ON_DATETIME4");
            model.SummerOffDateTime4 = ToDate(row, "SUMMER_OFF_DATETIME4");
            model.SummerOnDateTime5 = ToDate(row, "SUMMER_ON_DATETIME5");
            model.SummerOffDateTime5 = ToDate(row, "SUMMER_OFF_DATETIME5");
            model.SummerOnDateTime6 = ToDate(row, "SUMMER_ON_DATETIME6");
            model.SummerOffDateTime6 = ToDate(row, "SUMMER_OFF_DATETIME6");
            model.SummerOnDateTime7 = ToDate(row, "SUMMER_ON_DATETIME7");
            model.SummerOffDateTime7 = ToDate(row, "SUMMER_OFF_DATETIME7");
            model.SummerOnDateTime8 = ToDate(row, "SUMMER_ON_DATETIME8");
            model.SummerOffDateTime8 = ToDate(row, "SUMMER_OFF_DATETIME8");
            model.SummerOnDateTime9 = ToDate(row, "SUMMER_ON_DATETIME9");
            model.SummerOffDateTime9 = ToDate(row, "SUMMER_OFF_DATETIME9");
            model.SummerOnDateTime10 = ToDate(row, "SUMMER_ON_DATETIME10");
            model.SummerOffDateTime10 = ToDate(row, "SUMMER_OFF_DATETIME10");
            // A flag is false whenever Camera.Has is false. Convert.ToBoolean runs only on columns
            // that have a value, and it accepts booleans, numbers (nonzero is true) and the
            // strings "True" and "False".
            model.UseHttpFlag = Camera.Has(row, "USE_HTTP_FLG") && Convert.ToBoolean(row["USE_HTTP_FLG"]);
            model.UseFtpFlag = Camera.Has(row, "USE_FTP_FLG") && Convert.ToBoolean(row["USE_FTP_FLG"]);
            model.SslFlag = Camera.Has(row, "SSL_FLG") && Convert.ToBoolean(row["SSL_FLG"]);
            model.LiveResolutionScreen1 = Camera.ToInt(row, "LIVE_RESOLUTION_SCREEN1");
            model.LiveResolutionScreen4 = Camera.ToInt(row, "LIVE_RESOLUTION_SCREEN4");
            // The 32 terminal values are nullable longs read through ToLong, so a column without a
            // value gives null rather than 0.
            model.Terminal1Camera164 = ToLong(row, "TERMINAL1_CAM1_64");
            model.Terminal2Camera164 = ToLong(row, "TERMINAL2_CAM1_64");
            model.Terminal3Camera164 = ToLong(row, "TERMINAL3_CAM1_64");
            model.Terminal4Camera164 = ToLong(row, "TERMINAL4_CAM1_64");
            model.Terminal5Camera164 = ToLong(row, "TERMINAL5_CAM1_64");
            model.Terminal6Camera164 = ToLong(row, "TERMINAL6_CAM1_64");
            model.Terminal7Camera164 = ToLong(row, "TERMINAL7_CAM1_64");
            model.Terminal8Camera164 = ToLong(row, "TERMINAL8_CAM1_64");
            model.Terminal9Camera164 = ToLong(row, "TERMINAL9_CAM1_64");
            model.Terminal10Camera164 = ToLong(row, "TERMINAL10_CAM1_64");
            model.Terminal11Camera164 = ToLong(row, "TERMINAL11_CAM1_64");
            model.Terminal12Camera164 = ToLong(row, "TERMINAL12_CAM1_64");
            model.Terminal13Camera164 = ToLong(row, "TERMINAL13_CAM1_64");
            model.Terminal14Camera164 = ToLong(row, "TERMINAL14_CAM1_64");
            model.Terminal15Camera164 = ToLong(row, "TERMINAL15_CAM1_64");
            model.Terminal16Camera164 = ToLong(row, "TERMINAL16_CAM1_64");
            model.Terminal17Camera164 = ToLong(row, "TERMINAL17_CAM1_64");
            model.Terminal18Camera164 = ToLong(row, "TERMINAL18_CAM1_64");
            model.Terminal19Camera164 = ToLong(row, "TERMINAL19_CAM1_64");
            model.Terminal20Camera164 = ToLong(row, "TERMINAL20_CAM1_64");
            model.Terminal21Camera164 = ToLong(row, "TERMINAL21_CAM1_64");
            model.Terminal22Camera164 = ToLong(row, "TERMINAL22_CAM1_64");
            model.Terminal23Camera164 = ToLong(row, "TERMINAL23_CAM1_64");
            model.Terminal24Camera164 = ToLong(row, "TERMINAL24_CAM1_64");
            model.Terminal25Camera164 = ToLong(row, "TERMINAL25_CAM1_64");
            model.Terminal26Camera164 = ToLong(row, "TERMINAL26_CAM1_64");
            model.Terminal27Camera164 = ToLong(row, "TERMINAL27_CAM1_64");
            model.Terminal28Camera164 = ToLong(row, "TERMINAL28_CAM1_64");
            model.Terminal29Camera164 = ToLong(row, "TERMINAL29_CAM1_64");
            model.Terminal30Camera164 = ToLong(row, "TERMINAL30_CAM1_64");
            model.Terminal31Camera164 = ToLong(row, "TERMINAL31_CAM1_64");
            model.Terminal32Camera164 = ToLong(row, "TERMINAL32_CAM1_64");
            model.EquipmentLoginId = Camera.ToStr(row, "EQUIPMENT_LOGIN_ID");
            // The stored login password goes through Camera.Decrypt, so the model carries the
            // decrypted value, not the text in the column.
            model.EquipmentLoginPass = Camera.Decrypt(Camera.ToStr(row, "EQUIPMENT_LOGIN_PASS"));
            model.AutoTracking = Camera.ToInt(row, "AUTO_TRACKING");
            model.FourStreamMode = Camera.ToInt(row, "FOUR_STREAM_MODE");
            model.TimeZoneArea = Camera.ToStr(row, "TIME_ZONE_AREA");
            model.TimeSync = Camera.Has(row, "TIME_SYNC") && Convert.ToBoolean(row["TIME_SYNC"]);
            model.FailoverMode = Camera.ToInt(row, "FAILOVER_MODE");
            // The integer is cast to HttpConnection.AuthenticationType without a range check, so a
            // number outside the enum is kept as it is.
            model.Authentication = (HttpConnection.AuthenticationType)Camera.ToInt(row, "AUTHENTICATION");
        }

        /// <summary>
        /// Returns null when Camera.Has is false; otherwise Convert.ToDateTime converts the value,
        /// parsing strings with the current culture.
        /// </summary>
        private static DateTime? ToDate(DataRow row, string column)
        {
            return Camera.Has(row, column) ? (DateTime?)Convert.ToDateTime(row[column]) : null;
        }

        /// <summary>
        /// Returns null when Camera.Has is false; otherwise Convert.ToInt64 converts the value, so
        /// a 64-bit value keeps its full range.
        /// </summary>
        private static long? ToLong(DataRow row, string column)
        {
            return Camera.Has(row, column) ? (long?)Convert.ToInt64(row[column]) : null;
        }

        public void Dispose()
        {
            Dispose(true);
            // The class declares no finalizer, so this call only follows the usual dispose
            // pattern.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the held SqlEquipmentInfo is released, and only when disposing is true. The field
        /// is set to null, so a second Dispose does not dispose the same object again.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing && _sqlEquipmentInfo != null)
            {
                _sqlEquipmentInfo.Dispose();
                _sqlEquipmentInfo = null;
            }
        }
    }
}
