/*
 * Enumerates AcCommon's detail error codes, success included, as one numbered block.
 */
namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    /// <summary>
    /// AcCommon の詳細エラーコード（13,000-13,999）
    /// </summary>
    public enum eErrDetails
    {
        /// <summary>
        /// Zero lies outside that block, so it differs from OK.
        /// </summary>
        Dummy = 0,
        OK = 13000,
        /// <summary>引数がnull</summary>
        ErrArgumentNull = 13001,
    }
}
