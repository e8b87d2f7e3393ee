/*
 * Exposes the recorder log lists through IRecorderLogList by delegating to LogAcquisitionBase.
 * Each Get method passes a fixed CGI key that selects the request sent. "LogList_Nw_Cgi" also
 * selects six-field parsing with looked-up names, and the other three keys use the four-field
 * layout. BeginGetLogList only traces and returns 0, while EndGetLogList sends a logoff through
 * the recorder. The constructor's equipment becomes the base class's Equipment, so it must be an
 * ExistingRecorder.
 */
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Asr500
{
    /// <summary>
    /// RecorderLogListComponent。
    /// </summary>
    public class RecorderLogListComponent : LogAcquisitionBase, IRecorderLogList, ICommand
    {
        #region コンストラクタ
        /// <summary>  
        /// RecoderLogListComponent。
        /// </summary>
        /// <param name="equipment">IEquipment</param>
        public RecorderLogListComponent(IEquipment equipment)
        {
            APLog.Print(LogDef.THIS_NAME, APLog.LogLevel.Trace, "RecorderLogListComponent.RecorderLogListComponent()");

            // The base setter casts here, so equipment of another type makes the constructor throw
            // InvalidCastException.
            this.Equipment = equipment;
        }
        #endregion

        #region publicメソッド

        /// <summary>
        /// (RecorderLogListInterface) アクセスログ。
        /// </summary>
        /// <param name="logList">logList</param>
        /// <returns>ログ処理完了</returns>
        public int GetAccessLogList(out Collection<RecorderLog> logList)
        {
            APLog.Print(LogDef.THIS_NAME, APLog.LogLevel.Trace, "RecorderLogListComponent.getAccessLogList()");
            // Returns 0 on success, -1 without a uid, -1001 on a failed send, and 1 or -2 for an
            // unparsable reply. Whenever the method returns, logList is non-null.
            return ExecuteControl("LogList_Access_Cgi", out logList);
        }

        /// <summary>
        /// (RecorderLogListInterface) エラーログ。
        /// </summary>
        /// <param name="logList">logList</param>
        /// <returns>ログ処理完了</returns>
        public int GetErrorLogList(out Collection<RecorderLog> logList)
        {
            APLog.Print(LogDef.THIS_NAME, APLog.LogLevel.Trace, "RecorderLogListComponent.getErrLogList()");
            return ExecuteControl("LogList_Err_Cgi", out logList);
        }
        /// <summary>
        /// (RecorderLogListInterface) イベントログ。
        /// </summary>
        /// <param name="logList">logList</param>
        /// <returns>ログ処理完了</returns>
        public int GetEventLogList(out Collection<RecorderLog> logList)
        {
            APLog.Print(LogDef.THIS_NAME, APLog.LogLevel.Trace, "RecorderLogListComponent.getEventLogList()");
            return ExecuteControl("LogList_Event_Cgi", out logList);
        }
        /// <summary>
        /// (RecorderLogListInterface) ネットワーク端末ログ。
        /// </summary>
        /// <param name="logList">logList</param>
        /// <returns>ログ処理完了</returns>
        public int GetNetworkLogList(out Collection<RecorderLog> logList)
        {
            APLog.Print(LogDef.THIS_NAME, APLog.LogLevel.Trace, "RecorderLogListComponent.getNwLogList()");
            // Only this key loads LogNo.xml, on first use, and a missing file surfaces here as an
            // exception.
            return ExecuteControl("LogList_Nw_Cgi", out logList);
        }
        /// <summary>
        /// (RecorderLogListInterface) ログ取得開始通知。
        /// </summary>
        /// <returns>ログ処理開始完了</returns>
        public int BeginGetLogList()
        {
            APLog.Print(LogDef.THIS_NAME, APLog.LogLevel.Trace, "RecorderLogListComponent.BeginGetLogList()");
            // Always 0, since the base method sends no request.
            return ExecuteRecorderLogOn();
        }
        /// <summary>
        /// (RecorderLogListInterface) ログ取得終了通知。
        /// </summary>
        public void EndGetLogList()
        {
            APLog.Print(LogDef.THIS_NAME, APLog.LogLevel.Trace, "RecorderLogListComponent.EndGetLogList()");
            // Calls RecorderLogOff on the equipment with NetworkActive.
            ExecuteRecorderLogOff();
        }
        #endregion
    }
}
