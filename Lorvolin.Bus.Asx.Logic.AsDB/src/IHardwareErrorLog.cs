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
    public interface IHardwareErrorLog : ICommand
    {
        /// <summary>
        /// ハード障害ログを取得します
        /// </summary>
        /// <param name="logAll">true：全て取得する場合、false:取得件数で取得する場合</param>
        /// <param name="logData">ハード障害ログデータ</param>
        /// <param name="logCount">ハード障害ログ件数</param>
        /// <returns>処理区分</returns>
        int GetHardwareErrorLog(bool logAll, out Collection<LogInfoModel> logData, out int logCount);

        /// <summary>
        /// ハード障害ログを取得します
        /// </summary>
        /// <param name="logAll">true：全て取得する場合、false:取得件数で取得する場合</param>
        /// <param name="logData">ハード障害ログデータ</param>
        /// <returns>処理区分</returns>
        int GetHardwareErrorLog(bool logAll, out Collection<LogInfoModel> logData);

        /// <summary>
        /// ハード障害ログを取得します
        /// </summary>
        /// <param name="logAll">true：全て取得する場合、false:取得件数で取得する場合</param>
        /// <param name="startDate">検索開始日時</param>
        /// <param name="endDate">検索終了日時</param>
        /// <param name="logData">ハード障害ログ</param>
        /// <param name="logCount">ハード障害ログ件数</param>
        /// <returns>処理区分</returns>
        int GetHardwareErrorLog(bool logAll, DateTime startDate, DateTime endDate, out Collection<LogInfoModel> logData, out int logCount);

        /// <summary>
        /// ハード障害ログを取得します
        /// </summary>
        /// <param name="logAll">true：全て取得する場合、false:取得件数で取得する場合</param>
        /// <param name="startDate">検索開始日時</param>
        /// <param name="endDate">検索終了日時</param>
        /// <param name="logData">ハード障害ログ</param>
        /// <returns>処理区分</returns>
        int GetHardwareErrorLog(bool logAll, DateTime startDate, DateTime endDate, out Collection<LogInfoModel> logData);

        /// <summary>
        /// 指定したハード障害ログを取得します
        /// </summary>
        /// <param name="logSequences">ハード障害ログシーケンス</param>
        /// <param name="logData">ハード障害ログデータ</param>
        /// <returns>処理区分</returns>
        int GetHardwareErrorLog(int[] logSequences, out Collection<LogInfoModel> logData);
    }
}
