/*
 * Reads and writes the timeline store through SqlTimeLineInfo: recording periods, collection
 * ranges, collection errors and a liveness time. Each public method builds a fresh SqlTimeLineInfo
 * and fills one of its input properties. It then passes one of that object's transaction callbacks
 * to SQLiteDBConnection.ExecTransCommand and reads the matching output property back from the same
 * object. Exec bundles that sequence for the local connection. GetTimeLineInfo and GetLifeTimeInfo
 * call ExecTransCommand themselves so they can target another server and return its status. The
 * class keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// タイムライン情報（astldb.db：録画期間・収集範囲・収集エラー・生存時刻）にアクセスするクラスです。
    /// SqlTimeLineInfo の処理を "TimeLineLocal" 接続のトランザクションで実行します。
    /// Select 系は問合せが実行できれば 0 を返します（該当なしは空のコレクション）。
    /// </summary>
    public class TimeLineInfo
    {
        /// <summary>
        /// Connection name used for every timeline transaction here; GetTimeLineInfo additionally
        /// uses "Default" for its equipment lookup.
        /// </summary>
        private const string CONNECTION = "TimeLineLocal";

        /// <summary>
        /// Runs one transaction on CONNECTION and returns the SqlTimeLineInfo so the caller can
        /// read results from it. The setter runs before command is asked for the callback, so
        /// inputs are in place before the transaction starts. A null setter leaves the object as
        /// constructed. The value ExecTransCommand returns is not kept, so callers of Exec never
        /// see it.
        /// </summary>
        private static SqlTimeLineInfo Exec(Action<SqlTimeLineInfo> set, Func<SqlTimeLineInfo, SQLiteDBConnection.ExecTransCommandCallback> command)
        {
            SqlTimeLineInfo sql = new SqlTimeLineInfo();
            if (set != null)
            {
                set(sql);
            }
            SQLiteDBConnection.ExecTransCommand(CONNECTION, command(sql), 0, 1000);
            return sql;
        }

        /// <summary>
        /// Copies every argument onto a new TimeLineInfoModel, with ev stored as Event. Add and
        /// Update both use it, so they always send the same field set.
        /// </summary>
        private static TimeLineInfoModel Model(string ipAddress, int port, int ch, int equipmentId, int cameraId, DateTime start, DateTime fin,
            string tzn, int interval, string dst, string ev, string format, int quality, string rate, int ftext, string alm, string av)
        {
            TimeLineInfoModel model = new TimeLineInfoModel();
            model.IpAddress = ipAddress;
            model.Port = port;
            model.Ch = ch;
            model.EquipmentId = equipmentId;
            model.CameraId = cameraId;
            model.Start = start;
            model.Fin = fin;
            model.Tzn = tzn;
            model.Interval = interval;
            model.Dst = dst;
            model.Event = ev;
            model.Format = format;
            model.Quality = quality;
            model.Rate = rate;
            model.Ftext = ftext;
            model.Alm = alm;
            model.Av = av;
            return model;
        }

        /// <summary>
        /// Builds a collection-range model; the delete and select callers that key only on
        /// equipment and record number pass DateTime.MinValue for both periods.
        /// </summary>
        private static TimeLineColRangeModel Range(int equipmentId, int recNo, DateTime periodStart, DateTime periodEnd)
        {
            TimeLineColRangeModel model = new TimeLineColRangeModel();
            model.EquipmentID = equipmentId;
            model.RecNo = recNo;
            model.PeriodStart = periodStart;
            model.PeriodEnd = periodEnd;
            return model;
        }

        /// <summary>
        /// Builds a collection-error model; callers that key on fewer fields pass DateTime.MinValue
        /// or 0 for the rest.
        /// </summary>
        private static TimeLineColErrorModel Error(DateTime generateTime, int equipmentId, DateTime periodStart, DateTime periodEnd)
        {
            TimeLineColErrorModel model = new TimeLineColErrorModel();
            model.GenerateTime = generateTime;
            model.EquipmentId = equipmentId;
            model.PeriodStart = periodStart;
            model.PeriodEnd = periodEnd;
            return model;
        }

        #region 録画期間

        public int AddTimeLineInfo(string ipAddress, int port, int ch, int equipmentId, int cameraId, DateTime start, DateTime fin,
            string tzn, int interval, string dst, string ev, string format, int quality, string rate, int ftext, string alm, string av)
        {
            APLog.Print("AsDB", APLog.LogLevel.DEBUG, "TimeLineInfo.AddTimeLineInfo()");
            // The model is built inside the setter, so it is attached to the fresh SqlTimeLineInfo
            // before RegisterTimeLineInfoExecTrans runs. The method returns 0 once Exec comes
            // back.
            Exec(s => s.DataTimeLineInfoModel = Model(ipAddress, port, ch, equipmentId, cameraId, start, fin, tzn, interval, dst, ev, format, quality, rate, ftext, alm, av),
                 s => s.RegisterTimeLineInfoExecTrans);
            return 0;
        }

        public int UpdateTimeLineInfo(string ipAddress, int port, int ch, int equipmentId, int cameraId, DateTime start, DateTime fin,
            string tzn, int interval, string dst, string ev, string format, int quality, string rate, int ftext, string alm, string av)
        {
            APLog.Print("AsDB", APLog.LogLevel.DEBUG, "TimeLineInfo.UpdateTimeLineInfo()");
            // Takes the same field set as AddTimeLineInfo; only the callback differs, so
            // UpdateTimeLineInfoExecTrans decides which stored row the values go to.
            Exec(s => s.DataTimeLineInfoModel = Model(ipAddress, port, ch, equipmentId, cameraId, start, fin, tzn, interval, dst, ev, format, quality, rate, ftext, alm, av),
                 s => s.UpdateTimeLineInfoExecTrans);
            return 0;
        }

        /// <summary>終了日時が deleteTime より前の録画期間を削除する</summary>
        public int DeleteSpecificTimeLineInfo(DateTime deleteTime)
        {
            // The cutoff travels in the model's Start field; every other field is left at its
            // default.
            Exec(s => s.DataTimeLineInfoModel = new TimeLineInfoModel { Start = deleteTime }, s => s.DeleteSpecificTimeLineInfoExecTrans);
            return 0;
        }

        /// <summary>機器・カメラ・開始日時・イベントが一致する録画期間を取得する</summary>
        public Collection<TimeLineInfoModel> SelectTimeLineInfo(int equipmentId, int cameraId, DateTime start, string ev)
        {
            SqlTimeLineInfo sql = Exec(s => s.DataTimeLineInfoModel = new TimeLineInfoModel { EquipmentId = equipmentId, CameraId = cameraId, Start = start, Event = ev },
                                       s => s.SelectTimeLineInfoExecTrans);
            // A null result becomes an empty collection, so callers never get null here.
            return sql.TimeLineInfoModels ?? new Collection<TimeLineInfoModel>();
        }

        /// <summary>録画期間の件数と最古の終了日時（Ch／Fin に入る）を取得する</summary>
        public int SelectTimeLineInfoStatus(ref Collection<TimeLineInfoModel> status)
        {
            SqlTimeLineInfo sql = Exec(null, s => s.SelectTimeLineInfoStatusExecTrans);
            status = sql.TimeLineInfoModels ?? new Collection<TimeLineInfoModel>();
            // Example: no rows yields an empty collection and 1; one status row yields 0. The
            // caller's reference is always replaced.
            return status.Count > 0 ? 0 : 1;
        }

        /// <summary>レコーダー（IP・ポート・チャンネル）の期間内の録画期間を取得する（server 空はローカル）</summary>
        public int GetTimeLineInfo(string server, string ipAddress, int port, List<int> chList, DateTime start, DateTime fin, ref Collection<TimeLineInfoResult> results)
        {
            APLog.Print("AsDB", APLog.LogLevel.DEBUG, "TimeLineInfo.GetTimeLineInfo()");
            SqlTimeLineInfo sql = new SqlTimeLineInfo();
            // Null inputs are swapped for an empty address and an empty channel list, so the
            // parameters handed to both callbacks are never null.
            sql.DataTimeLineInfoParam = new TimeLineInfoParam { IpAddress = ipAddress ?? string.Empty, Port = port, ChList = chList ?? new List<int>(), Start = start, Fin = fin };
            int ret = 0;
            // The recorders' addresses (T_MEQUIPMENT, asdb.db) that GetTimeLineInfoExecTrans matches.
            SQLiteDBConnection.ExecTransCommand("Default", sql.GetEquipmentInfoExecTrans, 0, 1000);
            // The equipment lookup always runs locally first, and only the timeline query is
            // routed. With a null or empty server, ret stays 0 because the local call's status is
            // dropped. Otherwise ret is the remote ExecTransCommand result.
            if (string.IsNullOrEmpty(server))
            {
                SQLiteDBConnection.ExecTransCommand(CONNECTION, sql.GetTimeLineInfoExecTrans, 0, 1000);
            }
            else
            {
                ret = SQLiteDBConnection.ExecTransCommand(CONNECTION, server, sql.GetTimeLineInfoExecTrans, 0, 1000);
            }
            // Results are read even when ret is non-zero; a null collection becomes empty.
            results = sql.TimeLineInfoResults ?? new Collection<TimeLineInfoResult>();
            return ret;
        }

        #endregion

        #region 収集範囲

        public int AddTimeLineColRangeInfo(int equipmentId, int recNo, DateTime periodStart, DateTime periodEnd)
        {
            // Returns 0 after the insert transaction regardless of its outcome, like the other
            // writers in this class.
            Exec(s => s.DataTimeLineColRangeModel = Range(equipmentId, recNo, periodStart, periodEnd), s => s.InsertTimeLineColRangeExecTrans);
            return 0;
        }

        public int UpdateTimeLineColRangeInfo(int equipmentId, int recNo, DateTime periodStart, DateTime periodEnd)
        {
            Exec(s => s.DataTimeLineColRangeModel = Range(equipmentId, recNo, periodStart, periodEnd), s => s.UpdateTimeLineColRangeExecTrans);
            return 0;
        }

        /// <summary>機器の収集範囲を削除する（recNo が負なら機器の全範囲）</summary>
        public int DeleteTimeLineColRangeInfo(int equipmentId, int recNo)
        {
            // recNo is passed through unchanged, so a negative value reaches
            // DeleteTimeLineColRangeExecTrans as given.
            Exec(s => s.DataTimeLineColRangeModel = Range(equipmentId, recNo, DateTime.MinValue, DateTime.MinValue), s => s.DeleteTimeLineColRangeExecTrans);
            return 0;
        }

        /// <summary>終了日時が periodEnd より前の収集範囲を削除する</summary>
        public int DeleteSpecificTimeLineColRangeInfo(DateTime periodEnd)
        {
            // Equipment ID and record number are 0; only periodEnd carries the cutoff.
            Exec(s => s.DataTimeLineColRangeModel = Range(0, 0, DateTime.MinValue, periodEnd), s => s.DeleteSpecificColRangeInfoExecTrans);
            return 0;
        }

        /// <summary>機器の最新の収集範囲を取得する（0:取得 1:該当なし、ranges は null）</summary>
        public int SelectNewestTimeLineColRangeInfo(int equipmentId, out Collection<TimeLineColRangeModel> ranges)
        {
            // Only equipmentId comes from the caller; recNo is 0 and both periods are
            // DateTime.MinValue.
            SqlTimeLineInfo sql = Exec(s => s.DataTimeLineColRangeModel = Range(equipmentId, 0, DateTime.MinValue, DateTime.MinValue), s => s.SelectNewestTimeLineColRangeExecTrans);
            return RangesOrNull(sql, out ranges);
        }

        /// <summary>機器の収集範囲を取得する（recNo が負なら全範囲。0:取得 1:該当なし、ranges は null）</summary>
        public int SelectTimeLineColRangeInfo(int equipmentId, int recNo, out Collection<TimeLineColRangeModel> ranges)
        {
            // Both equipmentId and recNo are forwarded, including a negative recNo, and the result
            // goes through RangesOrNull.
            SqlTimeLineInfo sql = Exec(s => s.DataTimeLineColRangeModel = Range(equipmentId, recNo, DateTime.MinValue, DateTime.MinValue), s => s.SelectTimeLineColRangeExecTrans);
            return RangesOrNull(sql, out ranges);
        }

        /// <summary>The timeline service takes a range row as absent when the collection is null.</summary>
        private static int RangesOrNull(SqlTimeLineInfo sql, out Collection<TimeLineColRangeModel> ranges)
        {
            // Example: a null collection or Count 0 sets ranges to null and returns 1; three rows
            // keep the same collection and return 0. Unlike the other selects, an empty result is
            // never turned into an empty collection.
            ranges = sql.TimeLineColRangeModels;
            if ((ranges == null) || (ranges.Count == 0))
            {
                ranges = null;
                return 1;
            }
            return 0;
        }

        /// <summary>収集範囲を持つ機器IDの一覧を取得する</summary>
        public int SelectTimeLineColRangeEquipmentIdListInfo(ref Collection<TimeLineColRangeModel> ranges)
        {
            SqlTimeLineInfo sql = Exec(null, s => s.SelectTimeLineColRangeEquipmentIDListExecTrans);
            // Gives an empty collection instead of null, and returns 0 even when no equipment has
            // ranges.
            ranges = sql.TimeLineColRangeModels ?? new Collection<TimeLineColRangeModel>();
            return 0;
        }

        #endregion

        #region 収集エラー

        public int AddTimeLineColErrorInfo(DateTime generateTime, int equipmentId, DateTime periodStart, DateTime periodEnd)
        {
            // All four values are stored as given; no check that periodStart precedes periodEnd
            // happens here.
            Exec(s => s.DataTimeLineColErrorModel = Error(generateTime, equipmentId, periodStart, periodEnd), s => s.InsertTimeLineColErrorExecTrans);
            return 0;
        }

        /// <summary>機器の発生日時の収集エラーを削除する</summary>
        public int DeleteTimeLineColErrorInfo(DateTime generateTime, int equipmentId)
        {
            // Only generateTime and equipmentId come from the caller; both periods are
            // DateTime.MinValue.
            Exec(s => s.DataTimeLineColErrorModel = Error(generateTime, equipmentId, DateTime.MinValue, DateTime.MinValue), s => s.DeleteTimeLineColErrorExecTrans);
            return 0;
        }

        /// <summary>機器の収集エラーを全て削除する</summary>
        public int DeleteTimeLineColErrorInfo2(int equipmentId)
        {
            // Differs from DeleteTimeLineColErrorInfo by passing DateTime.MinValue as the time and
            // using the second delete callback.
            Exec(s => s.DataTimeLineColErrorModel = Error(DateTime.MinValue, equipmentId, DateTime.MinValue, DateTime.MinValue), s => s.DeleteTimeLineColError2ExecTrans);
            return 0;
        }

        /// <summary>終了日時が periodEnd より前の収集エラーを削除する</summary>
        public int DeleteSpecificTimeLineColErrorInfo(DateTime periodEnd)
        {
            // Equipment ID is 0 and only periodEnd carries the cutoff, mirroring
            // DeleteSpecificTimeLineColRangeInfo.
            Exec(s => s.DataTimeLineColErrorModel = Error(DateTime.MinValue, 0, DateTime.MinValue, periodEnd), s => s.DeleteSpecificTimeLineColErrorExecTrans);
            return 0;
        }

        /// <summary>機器の収集エラーを取得する</summary>
        public int SelectTimeLineColErrorInfo(int equipmentId, out Collection<TimeLineColErrorResult> errors)
        {
            // Errors are queried through TimeLineColErrorParam rather than the error model, and
            // come back as TimeLineColErrorResult. A null result becomes empty.
            SqlTimeLineInfo sql = Exec(s => s.DataTimeLineColErrorParam = new TimeLineColErrorParam { EquipmentId = equipmentId }, s => s.SelectTimeLineColErrorExecTrans);
            errors = sql.TimeLineColErrorResults ?? new Collection<TimeLineColErrorResult>();
            return 0;
        }

        #endregion

        #region 生存時刻

        public int AddLifeTimeInfo(DateTime lifeTime)
        {
            // The time is set directly on DataLifeTime, the same property GetLifeTimeInfo reads
            // back.
            Exec(s => s.DataLifeTime = lifeTime, s => s.InsertLifeTimeExecTrans);
            return 0;
        }

        public int DeleteLifeTimeInfo()
        {
            // No input is set; the callback works on an unconfigured SqlTimeLineInfo.
            Exec(null, s => s.DeleteLifeTimeExecTrans);
            return 0;
        }

        /// <summary>タイムラインサービスの最新の生存時刻を取得する（server 空はローカル）</summary>
        public int GetLifeTimeInfo(string server, ref DateTime lifeTime)
        {
            SqlTimeLineInfo sql = new SqlTimeLineInfo();
            int ret = 0;
            // Uses the same routing as GetTimeLineInfo: a null or empty server runs locally and
            // ret stays 0; otherwise ret carries the remote status.
            if (string.IsNullOrEmpty(server))
            {
                SQLiteDBConnection.ExecTransCommand(CONNECTION, sql.SelectLifetimeExecTrans, 0, 1000);
            }
            else
            {
                ret = SQLiteDBConnection.ExecTransCommand(CONNECTION, server, sql.SelectLifetimeExecTrans, 0, 1000);
            }
            // lifeTime is overwritten from DataLifeTime whatever ret is.
            lifeTime = sql.DataLifeTime;
            return ret;
        }

        #endregion
    }
}
