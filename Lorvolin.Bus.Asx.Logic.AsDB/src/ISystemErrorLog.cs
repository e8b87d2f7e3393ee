using System;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// AsDBと連携するインターフェースクラス
    /// </summary>
    public interface ISystemErrorLog : ICommand
    {
        /// <summary>
        /// システム障害ログを取得する
        /// </summary>
        /// <param name="logAll">全件取得</param>
        /// <param name="logData">ログデータ</param>
        /// <param name="logCount">ログ件数</param>
        /// <returns></returns>
        int GetSystemErrorLog(bool logAll, out Collection<LogInfoModel> logData, out int logCount);

        /// <summary>
        /// システム障害ログを取得する
        /// </summary>
        /// <param name="logAll">全件取得</param>
        /// <param name="logData">ログデータ</param>
        /// <returns></returns>
        int GetSystemErrorLog(bool logAll, out Collection<LogInfoModel> logData);

        /// <summary>
        /// システム障害ログを取得する (指定した期間のログを取得する)
        /// </summary>
        /// <param name="logAll">全件取得</param>
        /// <param name="startDate">開始日付</param>
        /// <param name="endDate">終了日付</param>
        /// <param name="logData">ログデータ</param>
        /// <param name="logCount">取得ログデータ件数</param>
        /// <returns></returns>
        int GetSystemErrorLog(bool logAll, DateTime startDate, DateTime endDate, out Collection<LogInfoModel> logData, out int logCount);

        /// <summary>
        /// システム障害ログを取得する (指定した期間のログを取得する)
        /// </summary>
        /// <param name="logAll">全件取得</param>
        /// <param name="startDate">開始日付</param>
        /// <param name="endDate">終了日付</param>
        /// <param name="logData">ログデータ</param>
        /// <returns></returns>
        int GetSystemErrorLog(bool logAll, DateTime startDate, DateTime endDate, out Collection<LogInfoModel> logData);
    }
}
