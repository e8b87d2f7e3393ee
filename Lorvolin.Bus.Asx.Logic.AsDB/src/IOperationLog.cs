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
    public interface IOperationLog : ICommand
    {
        /// <summary>
        /// 操作ログを取得する
        /// </summary>
        /// <param name="logAll">全件取得するためのフラグ</param>
        /// <param name="logData">操作ログデータ</param>
        /// <param name="logCount">取得した操作ログ件数</param>
        /// <returns></returns>
        int GetOperationLog(bool logAll, out Collection<LogInfoModel> logData, out int logCount);

        /// <summary>
        /// 操作ログを取得する
        /// </summary>
        /// <param name="logAll">全件取得するためのフラグ</param>
        /// <param name="logData">操作ログデータ</param>
        /// <returns></returns>
        int GetOperationLog(bool logAll, out Collection<LogInfoModel> logData);

        /// <summary>
        /// 操作ログを取得する(指定した期間のログを取得する)
        /// </summary>
        /// <param name="logAll">全件取得するためのフラグ</param>
        /// <param name="startDate">開始日付</param>
        /// <param name="endDate">終了日付</param>
        /// <param name="logData">操作ログデータ</param>
        /// <param name="logCount">取得した操作ログ件数</param>
        /// <returns></returns>
        int GetOperationLog(bool logAll, DateTime startDate, DateTime endDate, out Collection<LogInfoModel> logData, out int logCount);

        /// <summary>
        /// 操作ログを取得する
        /// </summary>
        /// <param name="logAll">全件取得するためのフラグ</param>
        /// <param name="startDate">開始日付</param>
        /// <param name="endDate">終了日付</param>
        /// <param name="logData">操作ログデータ</param>
        /// <returns></returns>
        int GetOperationLog(bool logAll, DateTime startDate, DateTime endDate, out Collection<LogInfoModel> logData);
    }
}
