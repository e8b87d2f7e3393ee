/*
 * Forwards log writes, log queries and log deletions to a LogInfo object that is created for each
 * call and disposed when the call ends, so this class keeps no database state between calls.
 * Timeline cleanup takes a different path: each delete method picks one transaction callback from
 * a SqlTimeLineInfo, and ExecTimeLine runs that callback through
 * SQLiteDBConnection.ExecTransCommand. The last two methods read and write the MacAddress value
 * under the ASM300_Setting registry key. ReportTypeLoad reloads the shared ReportTypeManager
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.RegistryLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.ASDBRemoteObject
{
    public partial class ASDBRemoteObject
    {
        #region ログ

        /// <summary>
        /// Returns whatever LogInfo reports. The using block disposes the LogInfo even when the
        /// write throws, and the exception then reaches the caller.
        /// </summary>
        public int AddSystemErrorLog(string logContents, int equipmentId, int cameraId, int userSeq)
        {
            using (LogInfo log = new LogInfo())
            {
                return log.AddSystemErrorLog(logContents, equipmentId, cameraId, userSeq);
            }
        }

        /// <summary>
        /// Follows the same path as AddSystemErrorLog, but the user is passed as a name string
        /// instead of the numeric userSeq.
        /// </summary>
        public int AddSystemErrorLogExt(string logContents, int equipmentId, int cameraId, string userName)
        {
            using (LogInfo log = new LogInfo())
            {
                return log.AddSystemErrorLogExt(logContents, equipmentId, cameraId, userName);
            }
        }

        /// <summary>
        /// This overload is for callers that supply the event time in GMT together with its
        /// summer-time flag and time zone. The overload below passes no time, so LogInfo decides
        /// the timestamp.
        /// </summary>
        public int AddNetworkErrorLog(DateTime gmt, string logContents, int equipmentId, int cameraId, bool summerTime, int timeZone)
        {
            using (LogInfo log = new LogInfo())
            {
                return log.AddNetworkErrorLog(gmt, logContents, equipmentId, cameraId, summerTime, timeZone);
            }
        }

        public int AddNetworkErrorLog(string logContents, int equipmentId, int cameraId)
        {
            using (LogInfo log = new LogInfo())
            {
                return log.AddNetworkErrorLog(logContents, equipmentId, cameraId);
            }
        }

        /// <summary>
        /// Besides the time fields, messageId and categoryDiv are forwarded unchanged. Their
        /// meaning and ranges are set by LogInfo.
        /// </summary>
        public int AddHardwareErrorLog(DateTime gmt, string logContents, int equipmentId, int cameraId, bool summerTime, int timeZone, int messageId, int categoryDiv)
        {
            using (LogInfo log = new LogInfo())
            {
                return log.AddHardwareErrorLog(gmt, logContents, equipmentId, cameraId, summerTime, timeZone, messageId, categoryDiv);
            }
        }

        public int AddOperationLog(string logContents, int equipmentId, int cameraId, int userSeq, string screenId)
        {
            using (LogInfo log = new LogInfo())
            {
                return log.AddOperationLog(logContents, equipmentId, cameraId, userSeq, screenId);
            }
        }

        /// <summary>
        /// This overload identifies the user by a userId string instead of userSeq; screenId is
        /// passed the same way in both overloads.
        /// </summary>
        public int AddOperationLog(string logContents, int equipmentId, int cameraId, string userId, string screenId)
        {
            using (LogInfo log = new LogInfo())
            {
                return log.AddOperationLog(logContents, equipmentId, cameraId, userId, screenId);
            }
        }

        /// <summary>指定した機器のアラームログを取得する</summary>
        public int GetAlarmLog(int[] equipmentIds, ref Collection<LogInfoModel> logs)
        {
            // The caller's ref list is passed on as out. On a normal return, whatever the caller
            // put in it is replaced by the list LogInfo assigns.
            using (LogInfo log = new LogInfo())
            {
                return log.GetAlarmLog(equipmentIds, out logs);
            }
        }

        /// <summary>指定した LOG_SEQ のアラームログを取得する</summary>
        public int GetAlarmLog(int logSeq, ref Collection<LogInfoModel> logs)
        {
            using (LogInfo log = new LogInfo())
            {
                return log.GetAlarmLog(logSeq, out logs);
            }
        }

        /// <summary>アラームログを取得する</summary>
        public int GetAlarmLog2(bool logAll, ref Collection<LogInfoModel> logs)
        {
            // The public name differs from the LogInfo method it calls, so callers reach the bool
            // overload only through GetAlarmLog2.
            using (LogInfo log = new LogInfo())
            {
                return log.GetAlarmLog(logAll, out logs);
            }
        }

        /// <summary>
        /// Every filter, including the typePlaceList dictionary, goes to LogInfo as it is. No empty
        /// or null check happens here, so LogInfo decides what an empty collection means.
        /// </summary>
        public int GetAlarmLogForReporting(bool logAll, DateTime startDate, DateTime endDate, int dayOfWeek, Collection<string> alarmTypes,
                                           Collection<int> contentIds, Collection<int> countryIds, Collection<int> ageIds, Collection<int> groupIds,
                                           Collection<int> resultIds, Dictionary<int, Collection<int>> typePlaceList, ref Collection<LogInfoModel> logs)
        {
            using (LogInfo log = new LogInfo())
            {
                return log.GetAlarmLogForReporting(logAll, startDate, endDate, dayOfWeek, alarmTypes, contentIds, countryIds, ageIds, groupIds, resultIds, typePlaceList, out logs);
            }
        }

        /// <summary>指定した機器のハードウェアエラーログを取得する</summary>
        public int GetHardwareErrorLog(int[] equipmentIds, out Collection<LogInfoModel> logs)
        {
            // This method takes out rather than ref, unlike the alarm queries, so callers need not
            // initialise the list before the call.
            using (LogInfo log = new LogInfo())
            {
                return log.GetHardwareErrorLog(equipmentIds, out logs);
            }
        }

        /// <summary>ハードウェアエラーログを取得する (logAll: 全件)</summary>
        public int GetHardwareErrorLog(bool logAll, out Collection<LogInfoModel> logs)
        {
            using (LogInfo log = new LogInfo())
            {
                return log.GetHardwareErrorLog(logAll, out logs);
            }
        }

        public int GetNetworkErrorLog(bool logAll, ref Collection<LogInfoModel> logs)
        {
            using (LogInfo log = new LogInfo())
            {
                return log.GetNetworkErrorLog(logAll, out logs);
            }
        }

        /// <summary>期間（検索日時、終了は含まない）を指定してネットワークエラーログを取得する</summary>
        public int GetNetworkErrorLog(bool logAll, DateTime startDate, DateTime endDate, ref Collection<LogInfoModel> logs)
        {
            using (LogInfo log = new LogInfo())
            {
                return log.GetNetworkErrorLog(logAll, startDate, endDate, out logs);
            }
        }

        /// <summary>ログ種別（LogStatus の値）を指定してログと件数を取得する</summary>
        public int GetDatePeriodLog(bool logAll, int logStatus, ref Collection<LogInfoModel> logs, ref int logCount)
        {
            using (LogInfo log = new LogInfo())
            {
                // Both the list and the count come back through out, so on a normal return the
                // caller's logs and logCount are overwritten.
                return log.GetDatePeriodLog(logAll, logStatus, out logs, out logCount);
            }
        }

        /// <summary>ログ種別（LogStatus の値）と期間を指定してログと件数を取得する</summary>
        public int GetDatPeriodLog(bool logAll, int logStatus, DateTime startDate, DateTime endDate, ref Collection<LogInfoModel> logs, ref int logCount)
        {
            // Calls the dated LogInfo.GetDatePeriodLog overload, passing the start and end dates
            // unchanged.
            using (LogInfo log = new LogInfo())
            {
                return log.GetDatePeriodLog(logAll, logStatus, startDate, endDate, out logs, out logCount);
            }
        }

        public int UpdateAlarmLog(int logSeq, int reportId, int sexId, int ageId, int groupId, string note, int countryId, int dayOfWeek, int resultId)
        {
            using (LogInfo log = new LogInfo())
            {
                // Passes the nine values for the row identified by logSeq to LogInfo in one call.
                return log.UpdateAlarmLog(logSeq, reportId, sexId, ageId, groupId, note, countryId, dayOfWeek, resultId);
            }
        }

        public bool DeleteAllLogInfo()
        {
            using (LogInfo log = new LogInfo())
            {
                // Returns a bool taken straight from LogInfo, unlike the other log methods, which
                // return int.
                return log.DeleteAllLogInfo();
            }
        }

        public int DeleteSpecificLogInfo(string logSeqList)
        {
            using (LogInfo log = new LogInfo())
            {
                // logSeqList is a single string, not a collection; its format is whatever
                // LogInfo.DeleteSpecificLogInfo parses.
                return log.DeleteSpecificLogInfo(logSeqList);
            }
        }

        /// <summary>レポート種別の設定ファイルを読み直す</summary>
        public void ReportTypeLoad()
        {
            // ReportTypeManager.Instance is shared, so the reload changes report types for every
            // user of that instance in this process.
            ReportTypeManager.Instance.Load();
        }

        #endregion

        #region タイムライン

        /// <summary>タイムライン情報（録画期間）を全て削除する</summary>
        public int DeleteAllTimeLineInfo()
        {
            // The lambda only picks the callback; ExecTimeLine creates the SqlTimeLineInfo that
            // the callback is bound to.
            return ExecTimeLine(sql => sql.DeleteAllTimeLineInfoExecTrans);
        }

        /// <summary>タイムラインの収集範囲を全て削除する</summary>
        public int DeleteAllTimeLineColRangeInfo()
        {
            return ExecTimeLine(sql => sql.DeleteAllTimeLineColRangeExecTrans);
        }

        /// <summary>タイムラインの収集エラーを全て削除する</summary>
        public int DeleteAllTimeLineColError()
        {
            return ExecTimeLine(sql => sql.DeleteAllTimeLineColErrorExecTrans);
        }

        /// <summary>
        /// The callback is built from the SqlTimeLineInfo inside the using block, so the
        /// transaction runs against it before it is disposed. The only value returned is
        /// RetValue.DBRetOk cast to int.
        /// </summary>
        private static int ExecTimeLine(Func<SqlTimeLineInfo, SQLiteDBConnection.ExecTransCommandCallback> command)
        {
            using (SqlTimeLineInfo sql = new SqlTimeLineInfo())
            {
                // A failure throws; reaching the end means the rows are gone.
                SQLiteDBConnection.ExecTransCommand("TimeLineLocal", command(sql), 0, 1000);
                return (int)RetValue.DBRetOk;
            }
        }

        #endregion

        #region 設定（レジストリ）

        /// <summary>使用するネットワークアダプターの MAC アドレスを取得する（ASM300_Setting の MacAddress）</summary>
        public string GetMacAddrFromRegister()
        {
            // Reads MacAddress from the ASM300_Setting key of the shared RegistryFolder. What
            // comes back when the value is absent is decided by GetStringValue.
            return RegistryFolder.Instance.GetKey("ASM300_Setting").GetStringValue("MacAddress");
        }

        /// <summary>使用するネットワークアダプターの MAC アドレスをレジストリに保存する</summary>
        public void SetMacAddrToRegister(string macAddress)
        {
            // The key is fetched once, so the same object receives the new value and is then
            // saved. Save must come after SetStringValue for the new value to be included in what
            // is saved.
            RegistryKey key = RegistryFolder.Instance.GetKey("ASM300_Setting");
            key.SetStringValue("MacAddress", macAddress);
            key.Save();
        }

        #endregion
    }
}
