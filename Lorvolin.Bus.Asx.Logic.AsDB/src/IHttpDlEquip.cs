using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// 設備がHTTP-DL?低機能か?高機能か?判別する。
    /// </summary>
    public interface IHttpDlEquip
    {
        /// <summary>
        /// 指定した設備IDのHTTP-DL判定(HTTP-DLならTrue、それ以外はFalse)
        /// </summary>
        /// <param name="eqId"></param>
        /// <returns></returns>
        bool CheckHttpDlEquip(int eqId);
    }
}
