using System;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// Health check operations; the value passed chooses synchronous, asynchronous or a reload of
    /// the retry count.
    /// </summary>
    public interface IHealthCheck : ICommand
    {
        /// <summary>
        /// ヘルスチェックを行う
        /// </summary>
        /// <param name="value">同期処理0/非同期1/システム設定リトライ回数再取得2</param>
        /// <returns>ヘルスチェック結果</returns>
        HealthCheckStatus ExecuteHealthCheck(Int32 value);
        
        /// <summary>
        /// ヘルスチェック結果
        /// </summary>
        HealthCheckStatus HealthCheckResult { get; set; }

        /// <summary>
        /// システム設定リトライ回数を取得する
        /// </summary>
        Int32 HealthCheckReTry { get; }
    }
}
