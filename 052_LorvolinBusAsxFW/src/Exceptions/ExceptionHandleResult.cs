namespace Lorvolin.Bus.Asx.FW.Exceptions
{
    /// <summary>
    /// 例外処理結果
    /// </summary>
    public enum ExceptionHandleResult
    {
        /// <summary>
        /// 通常
        /// </summary>
        Normal = 0,

        /// <summary>
        /// 致命的
        /// </summary>
        Critical = 1,

        /// <summary>
        /// 不正
        /// </summary>
        Illegal = 2,
    }
}
