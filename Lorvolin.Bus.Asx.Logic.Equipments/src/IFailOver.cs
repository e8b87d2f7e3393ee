using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// フェイルオーバー情報を取得する。
    /// </summary>
    public interface IFailOver : ICommand
    {
        #region IFailOver のメソッド
        /// <summary>
        /// フェイルオーバー情報を取得する。
        /// </summary>
        /// <returns>フェイルオーバー情報</returns>
        FailOverInfoData GetInfo();
        
        /// <summary>
        /// フェイルオーバー情報を設定する。
        /// </summary>
        /// <param name="data">フェイルオーバー情報</param>
        void SetFailOverInfo(FailOverInfoData data);
        
        /// <summary>
        /// ヘルスチェック状態を設定する。
        /// </summary>
        /// <param name="status">ヘルスチェック状態</param>
        void SetHealthCheckStatus(HealthCheckStatus status);
        
        /// <summary>
        /// ヘルスチェック状態を取得する。
        /// </summary>
        /// <returns>ヘルスチェック状態</returns>
        HealthCheckStatus GetHealthCheckStatus();

        /// <summary>
        /// フェイルオーバーの状態を取得をする。
        /// </summary>
        /// <returns>フェイルオーバーの状態</returns>
        FailOverStatus GetFailOverStatus();
        #endregion
    }
}
