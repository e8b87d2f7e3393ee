/*
 * Exposes the four HD300 log kinds through IRecorderLogList, each by passing a fixed CGI id to the
 * inherited ExecuteControl. BeginGetLogList logs on, each Get method fetches one log kind and
 * returns ExecuteControl's code, and EndGetLogList logs off. A Get call returns -1 while the
 * equipment has no UID.
 */
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    /// <summary>
    /// HD300ログ取得クラス
    /// </summary>
    public class RecorderLogListComponent : LogAcquisitionBase, IRecorderLogList, ICommand
    {
        /// <summary>
        /// RecorderLogListComponent クラスを初期化します。
        /// </summary>
        /// <param name="equipment">機種コントロール</param>
        public RecorderLogListComponent(IEquipment equipment)
        {
            APLog.Print("Hd300", APLog.LogLevel.DEBUG, "RecorderLogListComponent.RecorderLogListComponent()");
            // The equipment must be an ExistingRecorder, because the inherited setter casts it and
            // throws InvalidCastException otherwise.
            this.Equipment = equipment;
        }
        #region IRecorderLogList メンバ

        /// <summary>
        /// アクセスログを取得する。
        /// </summary>
        /// <param name="logList">アクセスログ情報格納用コレクション</param>
        /// <returns>実行結果</returns>
        public int GetAccessLogList(out Collection<RecorderLog> logList)
        {
            APLog.Print("Hd300", APLog.LogLevel.DEBUG, "RecorderLogListComponent.getAccessLogList()");
            // Access, error and event logs all use the four-field layout in LogTextConvert.
            return ExecuteControl("LogList_Access_Cgi", out logList);
        }

        /// <summary>
        /// エラーログを取得する
        /// </summary>
        /// <param name="logList">エラーログ情報格納用コレクション</param>
        /// <returns>実行結果</returns>
        public int GetErrorLogList(out Collection<RecorderLog> logList)
        {
            APLog.Print("Hd300", APLog.LogLevel.DEBUG, "RecorderLogListComponent.getErrLogList()");
            return ExecuteControl("LogList_Err_Cgi", out logList);
        }

        /// <summary>
        /// イベントログを取得する
        /// </summary>
        /// <param name="logList">イベントログ情報格納用コレクション</param>
        /// <returns>実行結果</returns>
        public int GetEventLogList(out Collection<RecorderLog> logList)
        {
            APLog.Print("Hd300", APLog.LogLevel.DEBUG, "RecorderLogListComponent.getEventLogList()");
            return ExecuteControl("LogList_Event_Cgi", out logList);
        }

        /// <summary>
        /// ネットワークログを取得する
        /// </summary>
        /// <param name="logList">ネットワークログ情報格納用コレクション</param>
        /// <returns>実行結果</returns>
        public int GetNetworkLogList(out Collection<RecorderLog> logList)
        {
            APLog.Print("Hd300", APLog.LogLevel.DEBUG, "RecorderLogListComponent.getNwLogList()");
            // Only this exact id selects the six-field layout and the XML code lookup in
            // LogTextConvert.
            return ExecuteControl("LogList_Nw_Cgi", out logList);
        }

        /// <summary>
        /// ログ取得の開始制御
        /// </summary>
        /// <returns>実行結果</returns>
        public int BeginGetLogList()
        {
            // Returns 0 when the forced log-on succeeds and -1 otherwise.
            APLog.Print("Hd300", APLog.LogLevel.DEBUG, "RecorderLogListComponent.BeginGetLogList()");
            // ログオン
            return ExecuteRecorderLogOn();
        }

        /// <summary>
        /// 機器のログオフ制御を行う。
        /// </summary>
        public void EndGetLogList()
        {
            APLog.Print("Hd300", APLog.LogLevel.DEBUG, "RecorderLogListComponent.EndGetLogList()");
            // Log-off runs whether or not log-on succeeded, and no result is reported.
            ExecuteRecorderLogOff();
        }

        #endregion
    }
}
