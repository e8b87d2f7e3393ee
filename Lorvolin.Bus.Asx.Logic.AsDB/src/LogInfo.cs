/*
 * Every Add method funnels into Register, and every plain Get method funnels into the
 * seven-argument GetLog. Each of these fills the DataLogInfoModel of a fresh SqlLogInfo before it
 * hands one of that object's methods to ExecTransCommand. GetLog caps the rows at the per-kind
 * maximum display count unless all rows are asked for. No state lives between calls, because each
 * SqlLogInfo is disposed at the end of its using block. Searches return RetValue.DBWithNoData when
 * no rows come back and DBRetOk otherwise, while writes return DBRetOk whenever they do not throw.
 */
using System;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// ログ（asloginfo.db T_TLOG_INFO）の登録・検索・削除を行うクラスです。SqlLogInfo の処理を
    /// "LogInfo" 接続のトランザクションで実行します。
    /// LOG_STATUS is the kind of log (LogStatus); the log time is given as GMT with its time zone
    /// and summer time, and SqlLogInfo stores the local time for searching.
    /// </summary>
    public class LogInfo : ISystemErrorLog, IOperationLog, IHardwareErrorLog, INetworkErrorLog, IAlarmLog, IDisposable
    {
        /// <summary>SqlLogInfo の「期間指定なし」</summary>
        private static readonly DateTime NoPeriod = Convert.ToDateTime("9999/12/31 23:59:59");

        /// <summary>全件検索の LIMIT</summary>
        private const int ALL = -1;

        /// <summary>ログ種別ごとの最大表示件数の定数名（aplxml\constants.xml、LogStatus の順）</summary>
        private static readonly string[] MaxDispKeys = { "MaxDispAlarmLog", "MaxDispHardwareErrorLog", "MaxDispNetworkErrorLog", "MaxDispLogForSetupAp", "MaxDispLogForSetupAp" };

        /// <summary>最大表示件数の定数が無い場合</summary>
        private const int DEFAULT_MAX_DISP = 1000;

        /// <summary>
        /// Name of the connection that every ExecTransCommand call in this class uses.
        /// </summary>
        private const string CONNECTION = "LogInfo";

        #region 登録

        /// <summary>システムエラーログを登録する（現在時刻）</summary>
        public int AddSystemErrorLog(string logContents, int equipmentId, int cameraId, int userSeq)
        {
            // The operator is given by user sequence number, so userName stays null, and the time
            // is taken at the moment of the call.
            return Register(LogStatus.SystemErrorLog, AsDateTime.FromNow(), logContents, equipmentId, cameraId, userSeq, null, null, 0, 0);
        }

        /// <summary>システムエラーログを登録する（ユーザー名を指定）</summary>
        public int AddSystemErrorLogExt(string logContents, int equipmentId, int cameraId, string userName)
        {
            // Here the operator is named instead, so userSeq is 0.
            return Register(LogStatus.SystemErrorLog, AsDateTime.FromNow(), logContents, equipmentId, cameraId, 0, userName, null, 0, 0);
        }

        /// <summary>ネットワークエラーログを登録する</summary>
        public int AddNetworkErrorLog(DateTime gmt, string logContents, int equipmentId, int cameraId, bool summerTime, int timeZone)
        {
            // The caller's GMT time, time zone and summer-time flag are wrapped in an AsDateTime,
            // which Register then copies onto the model field by field.
            return Register(LogStatus.NetworkErrorLog, new AsDateTime(gmt, timeZone, summerTime), logContents, equipmentId, cameraId, 0, null, null, 0, 0);
        }

        /// <summary>ネットワークエラーログを登録する（現在時刻）</summary>
        public int AddNetworkErrorLog(string logContents, int equipmentId, int cameraId)
        {
            return Register(LogStatus.NetworkErrorLog, AsDateTime.FromNow(), logContents, equipmentId, cameraId, 0, null, null, 0, 0);
        }

        /// <summary>ハードウェアエラーログを登録する</summary>
        public int AddHardwareErrorLog(DateTime gmt, string logContents, int equipmentId, int cameraId, bool summerTime, int timeZone, int messageId, int categoryDiv)
        {
            // Hardware errors also carry a message ID and a category, which the system and network
            // overloads leave at 0.
            return Register(LogStatus.HardwareErrorLog, new AsDateTime(gmt, timeZone, summerTime), logContents, equipmentId, cameraId, 0, null, null, messageId, categoryDiv);
        }

        /// <summary>アラームログを登録する（repFlag: 代表フラグ、再生できる行）</summary>
        public int AddAlarmLog(DateTime gmt, string logContents, int equipmentId, int cameraId, bool summerTime, int timeZone, int messageId, int categoryDiv, bool repFlag)
        {
            // Only this method passes repFlag; every other Add call keeps Register's default of
            // false.
            return Register(LogStatus.AlarmLog, new AsDateTime(gmt, timeZone, summerTime), logContents, equipmentId, cameraId, 0, null, null, messageId, categoryDiv, repFlag);
        }

        /// <summary>操作ログを登録する（ユーザー通番で操作者を指定）</summary>
        public int AddOperationLog(string logContents, int equipmentId, int cameraId, int userSeq, string screenId)
        {
            return Register(LogStatus.OperationLog, AsDateTime.FromNow(), logContents, equipmentId, cameraId, userSeq, null, screenId, 0, 0);
        }

        /// <summary>操作ログを登録する（ユーザーIDで操作者を指定）</summary>
        public int AddOperationLog(string logContents, int equipmentId, int cameraId, string userId, string screenId)
        {
            // The string given as userId is stored through Register's userName argument, with
            // userSeq set to 0.
            return Register(LogStatus.OperationLog, AsDateTime.FromNow(), logContents, equipmentId, cameraId, 0, userId, screenId, 0, 0);
        }

        /// <summary>
        /// Copies every argument onto the model of a new SqlLogInfo and runs
        /// RegisterLogInfoExecTrans. logContents and screenId default to empty strings, while
        /// userName may stay null. DBRetOk is returned whenever ExecTransCommand returns.
        /// </summary>
        private static int Register(LogStatus status, AsDateTime time, string logContents, int equipmentId, int cameraId,
                                    int userSeq, string userName, string screenId, int messageId, int categoryDiv, bool repFlag = false)
        {
            APLog.Print("AsDB", APLog.LogLevel.Info, "LogInfo.Register(" + status + ")");
            using (SqlLogInfo sql = new SqlLogInfo())
            {
                LogInfoModel model = sql.DataLogInfoModel;
                model.LogStatus = (int)status;
                model.OutbreakTime = time.Gmt;
                model.TimeZone = time.TimeZone;
                model.SummerTimesFlag = time.Summertime;
                model.LogContents = logContents ?? string.Empty;
                model.LogEquipmentSeq = equipmentId;
                model.LogCameraSeq = cameraId;
                model.LogUserSeq = userSeq;
                model.LogUserName = userName;
                model.ScreenId = screenId ?? string.Empty;
                model.MessageId = messageId;
                model.CategoryDiv = categoryDiv;
                model.RepFlag = repFlag;
                SQLiteDBConnection.ExecTransCommand(CONNECTION, sql.RegisterLogInfoExecTrans, 0, 1000);
                return (int)RetValue.DBRetOk;
            }
        }

        #endregion

        #region 検索

        /// <summary>
        /// Every no-period search passes NoPeriod as both bounds and passes 0 as the equipment ID
        /// through the six-argument GetLog.
        /// </summary>
        public int GetSystemErrorLog(bool logAll, out Collection<LogInfoModel> logData, out int logCount)
        {
            return GetLog(LogStatus.SystemErrorLog, logAll, NoPeriod, NoPeriod, out logData, out logCount);
        }

        /// <summary>
        /// Overloads without a logCount parameter declare a local and drop the count that GetLog
        /// reports.
        /// </summary>
        public int GetSystemErrorLog(bool logAll, out Collection<LogInfoModel> logData)
        {
            int logCount;
            return GetSystemErrorLog(logAll, out logData, out logCount);
        }

        /// <summary>
        /// Period overloads pass startDate and endDate through unchanged; LogInfoExecTrans decides
        /// how the bounds are applied.
        /// </summary>
        public int GetSystemErrorLog(bool logAll, DateTime startDate, DateTime endDate, out Collection<LogInfoModel> logData, out int logCount)
        {
            return GetLog(LogStatus.SystemErrorLog, logAll, startDate, endDate, out logData, out logCount);
        }

        public int GetSystemErrorLog(bool logAll, DateTime startDate, DateTime endDate, out Collection<LogInfoModel> logData)
        {
            int logCount;
            return GetSystemErrorLog(logAll, startDate, endDate, out logData, out logCount);
        }

        public int GetOperationLog(bool logAll, out Collection<LogInfoModel> logData, out int logCount)
        {
            return GetLog(LogStatus.OperationLog, logAll, NoPeriod, NoPeriod, out logData, out logCount);
        }

        public int GetOperationLog(bool logAll, out Collection<LogInfoModel> logData)
        {
            int logCount;
            return GetOperationLog(logAll, out logData, out logCount);
        }

        public int GetOperationLog(bool logAll, DateTime startDate, DateTime endDate, out Collection<LogInfoModel> logData, out int logCount)
        {
            return GetLog(LogStatus.OperationLog, logAll, startDate, endDate, out logData, out logCount);
        }

        public int GetOperationLog(bool logAll, DateTime startDate, DateTime endDate, out Collection<LogInfoModel> logData)
        {
            int logCount;
            return GetOperationLog(logAll, startDate, endDate, out logData, out logCount);
        }

        public int GetHardwareErrorLog(bool logAll, out Collection<LogInfoModel> logData, out int logCount)
        {
            return GetLog(LogStatus.HardwareErrorLog, logAll, NoPeriod, NoPeriod, out logData, out logCount);
        }

        public int GetHardwareErrorLog(bool logAll, out Collection<LogInfoModel> logData)
        {
            int logCount;
            return GetHardwareErrorLog(logAll, out logData, out logCount);
        }

        public int GetHardwareErrorLog(bool logAll, DateTime startDate, DateTime endDate, out Collection<LogInfoModel> logData, out int logCount)
        {
            return GetLog(LogStatus.HardwareErrorLog, logAll, startDate, endDate, out logData, out logCount);
        }

        public int GetHardwareErrorLog(bool logAll, DateTime startDate, DateTime endDate, out Collection<LogInfoModel> logData)
        {
            int logCount;
            return GetHardwareErrorLog(logAll, startDate, endDate, out logData, out logCount);
        }

        /// <summary>
        /// 指定した機器のハードウェアエラーログ（最新から最大表示件数）を取得する
        /// </summary>
        public int GetHardwareErrorLog(int[] equipmentIds, out Collection<LogInfoModel> logData)
        {
            // Unlike the bool overloads, this one always applies the per-kind cap, once for each
            // equipment ID.
            return GetLogOfEquipments(LogStatus.HardwareErrorLog, equipmentIds, out logData);
        }

        public int GetNetworkErrorLog(bool logAll, out Collection<LogInfoModel> logData, out int logCount)
        {
            return GetLog(LogStatus.NetworkErrorLog, logAll, NoPeriod, NoPeriod, out logData, out logCount);
        }

        public int GetNetworkErrorLog(bool logAll, out Collection<LogInfoModel> logData)
        {
            int logCount;
            return GetNetworkErrorLog(logAll, out logData, out logCount);
        }

        public int GetNetworkErrorLog(bool logAll, DateTime startDate, DateTime endDate, out Collection<LogInfoModel> logData, out int logCount)
        {
            return GetLog(LogStatus.NetworkErrorLog, logAll, startDate, endDate, out logData, out logCount);
        }

        public int GetNetworkErrorLog(bool logAll, DateTime startDate, DateTime endDate, out Collection<LogInfoModel> logData)
        {
            int logCount;
            return GetNetworkErrorLog(logAll, startDate, endDate, out logData, out logCount);
        }

        /// <summary>アラームログを取得する</summary>
        public int GetAlarmLog(bool logAll, out Collection<LogInfoModel> logData)
        {
            // This shape offers only a no-period search for alarm logs; GetDatePeriodLog with the
            // alarm status value covers a period.
            int logCount;
            return GetLog(LogStatus.AlarmLog, logAll, NoPeriod, NoPeriod, out logData, out logCount);
        }

        /// <summary>指定した機器のアラームログ（最新から最大表示件数）を取得する</summary>
        public int GetAlarmLog(int[] equipmentIds, out Collection<LogInfoModel> logData)
        {
            // Each equipment ID is queried separately, so the result can hold up to the alarm-log
            // cap for every ID listed.
            return GetLogOfEquipments(LogStatus.AlarmLog, equipmentIds, out logData);
        }

        /// <summary>指定した LOG_SEQ のアラームログを取得する</summary>
        public int GetAlarmLog(int logSeq, out Collection<LogInfoModel> logData)
        {
            // Looks up a row by LOG_SEQ with the status fixed to alarm log; no row cap and no
            // period are set on the model here.
            APLog.Print("AsDB", APLog.LogLevel.Info, "LogInfo.GetAlarmLog(logSeq)");
            using (SqlLogInfo sql = new SqlLogInfo())
            {
                LogInfoModel model = sql.DataLogInfoModel;
                model.LogStatus = (int)LogStatus.AlarmLog;
                model.LogSeq = logSeq;
                SQLiteDBConnection.ExecTransCommand(CONNECTION, sql.SelectLogInfoExecTrans, 0, 1000);
                logData = sql.LogInfoModels ?? new Collection<LogInfoModel>();
                // A sequence number with no matching alarm row gives an empty collection and
                // DBWithNoData.
                return logData.Count == 0 ? (int)RetValue.DBWithNoData : (int)RetValue.DBRetOk;
            }
        }

        /// <summary>ログ種別（LogStatus の値）を指定してログを取得する（期間指定なし）</summary>
        public int GetDatePeriodLog(bool logAll, int logStatus, out Collection<LogInfoModel> logData, out int logCount)
        {
            // The int is cast to LogStatus without a range check. With logAll false, a value
            // outside 0 to 4 makes MaxDisp throw IndexOutOfRangeException.
            return GetLog((LogStatus)logStatus, logAll, NoPeriod, NoPeriod, out logData, out logCount);
        }

        /// <summary>ログ種別（LogStatus の値）と期間（検索日時、終了は含まない）を指定してログを取得する</summary>
        public int GetDatePeriodLog(bool logAll, int logStatus, DateTime startDate, DateTime endDate, out Collection<LogInfoModel> logData, out int logCount)
        {
            // This takes the same path as the overload above, with the caller's period passed
            // through.
            return GetLog((LogStatus)logStatus, logAll, startDate, endDate, out logData, out logCount);
        }

        /// <summary>
        /// アラームレポート画面の検索：指定カメラ・期間（終了を含む）・アラーム種別のアラームログを新しい順に取得する
        /// </summary>
        /// <param name="cameraIds">対象カメラID（空なら絞り込まない）</param>
        /// <param name="alarmTypes">ログ内容に含まれる文字列（いずれか、空なら絞り込まない）</param>
        /// <returns>0:取得 1:該当なし</returns>
        public int GetAlarmReportLog(Collection<int> cameraIds, Collection<string> alarmTypes, DateTime startDate, DateTime endDate, out Collection<LogInfoModel> logData, out int logCount)
        {
            // Unlike GetLog, this method sets no MaxNumber or LogCount. logCount is the number of
            // rows returned, not a value read back from the model.
            APLog.Print("AsDB", APLog.LogLevel.Info, "LogInfo.GetAlarmReportLog()");
            using (SqlLogInfo sql = new SqlLogInfo())
            {
                LogInfoModel model = sql.DataLogInfoModel;
                model.LogStatus = (int)LogStatus.AlarmLog;
                model.StartDate = startDate;
                model.EndDate = endDate;
                // Null filters are turned into empty collections before they are handed to the
                // model.
                model.SetCondTargets(cameraIds ?? new Collection<int>());
                model.SetCondAlarmTypes(alarmTypes ?? new Collection<string>());
                SQLiteDBConnection.ExecTransCommand(CONNECTION, sql.AlarmReportLogInfoExecTrans, 0, 1000);
                logData = sql.LogInfoModels ?? new Collection<LogInfoModel>();
                logCount = logData.Count;
                return logData.Count == 0 ? (int)RetValue.DBWithNoData : (int)RetValue.DBRetOk;
            }
        }

        /// <summary>
        /// アラームレポート用にアラームログを取得する（各条件は空なら絞り込まない）
        /// </summary>
        /// <param name="alarmTypes">ログ内容に含まれる文字列（いずれか）</param>
        /// <param name="typePlaceList">対象の場所（値は機器ID・カメラIDの組、カメラIDで絞り込む）</param>
        public int GetAlarmLogForReporting(bool logAll, DateTime startDate, DateTime endDate, int dayOfWeek, Collection<string> alarmTypes,
                                           Collection<int> contentIds, Collection<int> countryIds, Collection<int> ageIds, Collection<int> groupIds,
                                           Collection<int> resultIds, System.Collections.Generic.Dictionary<int, Collection<int>> typePlaceList, out Collection<LogInfoModel> logData)
        {
            // Builds one AlarmReportLogInfoExecTrans query from many optional filters. The rows
            // are capped as in GetLog unless logAll is set, and the camera filter is derived from
            // typePlaceList rather than passed in directly.
            APLog.Print("AsDB", APLog.LogLevel.Info, "LogInfo.GetAlarmLogForReporting()");
            using (SqlLogInfo sql = new SqlLogInfo())
            {
                LogInfoModel model = sql.DataLogInfoModel;
                model.LogStatus = (int)LogStatus.AlarmLog;
                // The cap is set the same way as in GetLog, using the alarm-log maximum display
                // count.
                model.MaxNumber = logAll ? ALL : MaxDisp(LogStatus.AlarmLog);
                model.LogCount = logAll ? int.MaxValue : model.MaxNumber;
                model.StartDate = startDate;
                model.EndDate = endDate;
                model.CondDayOfWeek = dayOfWeek;
                // Collects the second element of each place as a camera ID, once each. For
                // example, the values [5,12], [6,12] and [7] give targets {12}: the repeated 12 is
                // skipped and [7] has no second element. A null dictionary, or no qualifying
                // place, leaves targets empty, which means no camera filter.
                Collection<int> targets = new Collection<int>();
                if (typePlaceList != null)
                {
                    foreach (Collection<int> place in typePlaceList.Values)
                    {
                        if (place != null && place.Count > 1 && !targets.Contains(place[1]))
                        {
                            targets.Add(place[1]);
                        }
                    }
                }
                model.SetCondTargets(targets);
                // These five ID filters are passed as given, null included, unlike alarmTypes,
                // which is defaulted to an empty collection.
                model.CondColContentId = contentIds;
                model.CondColCountryId = countryIds;
                model.CondColAgeId = ageIds;
                model.CondColGroupId = groupIds;
                model.CondColResultId = resultIds;
                model.SetCondAlarmTypes(alarmTypes ?? new Collection<string>());
                SQLiteDBConnection.ExecTransCommand(CONNECTION, sql.AlarmReportLogInfoExecTrans, 0, 1000);
                logData = sql.LogInfoModels ?? new Collection<LogInfoModel>();
                // No logCount is returned here; callers see only the rows and the result code.
                return logData.Count == 0 ? (int)RetValue.DBWithNoData : (int)RetValue.DBRetOk;
            }
        }

        /// <summary>
        /// Runs one capped, no-period GetLog for each equipment ID and appends the rows in the
        /// order of equipmentIds. Each ID's rows keep the order GetLog returned, with no sort
        /// across IDs, and a repeated ID repeats its rows. A null or empty array gives an empty
        /// collection and DBWithNoData.
        /// </summary>
        private static int GetLogOfEquipments(LogStatus status, int[] equipmentIds, out Collection<LogInfoModel> logData)
        {
            logData = new Collection<LogInfoModel>();
            if (equipmentIds == null)
            {
                return (int)RetValue.DBWithNoData;
            }
            foreach (int equipmentId in equipmentIds)
            {
                Collection<LogInfoModel> part;
                int logCount;
                // The result code of each per-ID search is ignored; only the combined row count
                // decides the return value.
                GetLog(status, false, NoPeriod, NoPeriod, equipmentId, out part, out logCount);
                foreach (LogInfoModel log in part)
                {
                    logData.Add(log);
                }
            }
            return logData.Count == 0 ? (int)RetValue.DBWithNoData : (int)RetValue.DBRetOk;
        }

        /// <summary>
        /// Equipment ID 0 is what every search not tied to one equipment passes to the full GetLog.
        /// </summary>
        private static int GetLog(LogStatus status, bool logAll, DateTime startDate, DateTime endDate, out Collection<LogInfoModel> logData, out int logCount)
        {
            return GetLog(status, logAll, startDate, endDate, 0, out logData, out logCount);
        }

        /// <summary>
        /// ログを新しい順に取得する。
        /// </summary>
        /// <returns>0:取得 1:該当なし</returns>
        private static int GetLog(LogStatus status, bool logAll, DateTime startDate, DateTime endDate, int equipmentId, out Collection<LogInfoModel> logData, out int logCount)
        {
            // Fills the status, cap, period and equipment ID on a fresh model and runs
            // LogInfoExecTrans. It then reads the rows and LogCount back after the query.
            APLog.Print("AsDB", APLog.LogLevel.Info, "LogInfo.GetLog(" + status + ")");
            using (SqlLogInfo sql = new SqlLogInfo())
            {
                LogInfoModel model = sql.DataLogInfoModel;
                model.LogStatus = (int)status;
                // Example: logAll false with a MaxDispHardwareErrorLog constant of 500 gives
                // MaxNumber 500 and LogCount 500. logAll true gives MaxNumber -1 (ALL) and
                // LogCount int.MaxValue, and MaxDisp is not called.
                model.MaxNumber = logAll ? ALL : MaxDisp(status);
                // The count is capped at this value.
                model.LogCount = logAll ? int.MaxValue : model.MaxNumber;
                model.StartDate = startDate;
                model.EndDate = endDate;
                model.EquipmentId = equipmentId;
                SQLiteDBConnection.ExecTransCommand(CONNECTION, sql.LogInfoExecTrans, 0, 1000);
                logData = sql.LogInfoModels ?? new Collection<LogInfoModel>();
                // logCount is read from the model after the query, so it is whatever LogCount
                // holds once LogInfoExecTrans returns, starting from the cap set above.
                logCount = model.LogCount;
                return logData.Count == 0 ? (int)RetValue.DBWithNoData : (int)RetValue.DBRetOk;
            }
        }

        /// <summary>
        /// Takes the key at the numeric LogStatus value in MaxDispKeys and reads it as an int from
        /// ConstantManager, falling back to 1000 when the key is absent. The fourth and fifth
        /// entries are the same key, so those two kinds share one limit. A status value outside 0
        /// to 4 throws IndexOutOfRangeException.
        /// </summary>
        private static int MaxDisp(LogStatus status)
        {
            string key = MaxDispKeys[(int)status];
            return ConstantManager.Instance.CheckKey(key) ? ConstantManager.Instance.GetAsInt(key) : DEFAULT_MAX_DISP;
        }

        #endregion

        #region 更新・削除

        /// <summary>アラームログのレポート項目を更新する</summary>
        public int UpdateAlarmLog(int logSeq, int reportId, int sexId, int ageId, int groupId, string note, int countryId, int dayOfWeek, int resultId)
        {
            // Only LogSeq and the report fields are set on a fresh model, which UpdateLogInfo then
            // applies; DBRetOk is returned whenever ExecTransCommand returns.
            APLog.Print("AsDB", APLog.LogLevel.Info, "LogInfo.UpdateAlarmLog()");
            using (SqlLogInfo sql = new SqlLogInfo())
            {
                LogInfoModel model = sql.DataLogInfoModel;
                model.LogSeq = logSeq;
                model.ReportId = reportId;
                model.SexId = sexId;
                model.AgeId = ageId;
                model.GroupId = groupId;
                model.Note = note;
                model.CountryId = countryId;
                model.SearchDayOfWeek = dayOfWeek;
                model.ResultId = resultId;
                SQLiteDBConnection.ExecTransCommand(CONNECTION, sql.UpdateLogInfo, 0, 1000);
                return (int)RetValue.DBRetOk;
            }
        }

        /// <summary>全ログを削除する</summary>
        public bool DeleteAllLogInfo()
        {
            // Returns true whenever ExecTransCommand returns; nothing here checks how many rows
            // were removed.
            APLog.Print("AsDB", APLog.LogLevel.Info, "LogInfo.DeleteAllLogInfo()");
            using (SqlLogInfo sql = new SqlLogInfo())
            {
                SQLiteDBConnection.ExecTransCommand(CONNECTION, sql.DeleteAllLogInfoExecTrans, 0, 1000);
                return true;
            }
        }

        /// <summary>指定したログ（LOG_SEQ のカンマ区切り）を削除する</summary>
        public int DeleteSpecificLogInfo(string logSeqList)
        {
            APLog.Print("AsDB", APLog.LogLevel.Info, "LogInfo.DeleteSpecificLogInfo()");
            using (SqlLogInfo sql = new SqlLogInfo())
            {
                // The string is handed to SqlLogInfo unchanged, with no parsing or checking in
                // this method.
                sql.DeleteLogSeqList = logSeqList;
                SQLiteDBConnection.ExecTransCommand(CONNECTION, sql.DeleteSpecificLogInfoExecTrans, 0, 1000);
                return (int)RetValue.DBRetOk;
            }
        }

        #endregion

        /// <summary>
        /// The class holds no resources of its own, so Dispose only suppresses finalization and
        /// calling it again has no further effect.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
