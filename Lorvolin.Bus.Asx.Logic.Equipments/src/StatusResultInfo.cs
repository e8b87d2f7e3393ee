/*
 * Defines the result codes of the recorder status request, with many alias names mapped onto five
 * base values.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 状況詳細取得結果
    /// </summary>
    public enum StatusResultInfo : int
    {
        /// <summary>未取得（状況応答による設定前）</summary>
        NoOperation = 0,

        // Results of the recorder status request.
        OK,
        AuthenticationErr,
        TimeoutErr,
        /// <summary>応答はあったが状況を読み取れなかった</summary>
        Error,
        /// <summary>
        /// Aliases share numbers with the base members, for example Retry equals Error. A value
        /// with several names may print as any of them, and two aliases of one value cannot both be
        /// case labels in a switch.
        /// </summary>
        Normal = OK,
        Successful = OK,
        Success = OK,
        Completion = OK,
        NG = Error,
        Time_Out = TimeoutErr,
        NO_INFO = NoOperation,
        StatusGetSuccess = OK, Retry = Error,
        StatusNotObtained = TimeoutErr, CommunicationError = Error, AnalyzeSucceed = OK,
    }
}
