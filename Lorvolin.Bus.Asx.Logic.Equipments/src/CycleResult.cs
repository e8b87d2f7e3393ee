namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// シーケンス処理結果
    /// </summary>
    public enum CycleResult : int
    {
        /// <summary>
        /// Complete is 0; every nonzero value means the sequence did not finish.
        /// </summary>
        Complete = 0,
        Cancel = 1,
        Abort = 2,

        // Other spellings used by the search components: Abort is the end by an error (an exception in a state).
        Normal = Complete,
        Success = Complete,
        Cancelled = Cancel,
        Error = Abort,
        Failure = Abort,
        Failed = Abort,
        Skip = Abort,
    }
}
