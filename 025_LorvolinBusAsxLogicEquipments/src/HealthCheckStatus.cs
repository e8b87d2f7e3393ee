namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// ヘルスチェック状態
    /// </summary>
    public enum HealthCheckStatus : int
    {
        /// <summary>
        /// NoOperation is 0, the default before any check has run.
        /// </summary>
        NoOperation = 0,
        Ok = 1,
        NG = 2,
        DBUpdateErr = 3,
    }
}
