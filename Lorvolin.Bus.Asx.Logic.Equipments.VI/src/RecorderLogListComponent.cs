/*
 * Retrieves recorder logs by passing a fixed CGI name for each log kind to
 * LogAcquisitionBase.ExecuteControl. That name also fixes the reply layout: only the network
 * request is parsed in the six-field form with code tables. BeginGetLogList and EndGetLogList
 * bracket the getters with logon and logoff calls. The getters do not check that BeginGetLogList
 * ran.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.VI
{
    using System.Collections.ObjectModel;
    using System.Diagnostics.CodeAnalysis;
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.Common;
    using Lorvolin.Bus.Asx.Logic.Equipments.Common;

    /// <summary>
    /// 録画機材ログリスト取得
    /// </summary>
    public class RecorderLogListComponent : LogAcquisitionBase, IRecorderLogList, ICommand
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">装置 (録画機材)</param>
        public RecorderLogListComponent(Lorvolin.Bus.Asx.FW.Equipments.IEquipment equipment)
        {
            APLog.Print("VI", APLog.LogLevel.Trace, "RecorderLogListComponent.RecorderLogListComponent()");
            // Stored through the base property, whose cast rejects anything that is not an
            // ExistingRecorder.
            this.Equipment = equipment;
        }

        /// <summary>
        /// アクセスログ情報リストを取得する
        /// </summary>
        /// <param name="logList">アクセスログ情報リスト</param>
        /// <returns>処理結果</returns>
        [SuppressMessage("Microsoft.Design", "CA1021:URI、GUID、ハッシュ パラメータを除く出力パラメータをマークします。", Justification = "インスタンスを作成しているため")]
        public int GetAccessLogList(out Collection<RecorderLog> logList)
        {
            // Returns ExecuteControl's code: 0 success, 1 no quoted data, -1 no Uid, -2 parse
            // error, -1001 CGI failure.
            APLog.Print("VI", APLog.LogLevel.Trace, "RecorderLogListComponent.getAccessLogList()");

            // ログリスト取得 CGI送信処理
            return this.ExecuteControl("LogList_Access_Cgi", out logList);
        }

        /// <summary>
        /// エラーログ情報リストを取得する
        /// </summary>
        /// <param name="logList">エラーログ情報リスト</param>
        /// <returns>処理結果</returns>
        [SuppressMessage("Microsoft.Design", "CA1021:URI、GUID、ハッシュ パラメータを除く出力パラメータをマークします。", Justification = "インスタンスを作成しているため")]
        public int GetErrorLogList(out Collection<RecorderLog> logList)
        {
            // Uses the same four-field layout as the access log.
            APLog.Print("VI", APLog.LogLevel.Trace, "RecorderLogListComponent.getErrLogList()");

            // ログリスト取得 CGI送信処理
            return this.ExecuteControl("LogList_Err_Cgi", out logList);
        }

        /// <summary>
        /// イベントログ情報リストを取得する
        /// </summary>
        /// <param name="logList">イベントログ情報リスト</param>
        /// <returns>処理結果</returns>
        [SuppressMessage("Microsoft.Design", "CA1021:URI、GUID、ハッシュ パラメータを除く出力パラメータをマークします。", Justification = "インスタンスを作成しているため")]
        public int GetEventLogList(out Collection<RecorderLog> logList)
        {
            // Uses the same four-field layout as the access and error logs.
            APLog.Print("VI", APLog.LogLevel.Trace, "RecorderLogListComponent.getEventLogList()");

            // ログリスト取得 CGI送信処理
            return this.ExecuteControl("LogList_Event_Cgi", out logList);
        }

        /// <summary>
        /// ネットワークログ情報リストを取得する
        /// </summary>
        /// <param name="logList">ネットワークログ情報リスト</param>
        /// <returns>処理結果</returns>
        [SuppressMessage("Microsoft.Design", "CA1021:URI、GUID、ハッシュ パラメータを除く出力パラメータをマークします。", Justification = "インスタンスを作成しているため")]
        public int GetNetworkLogList(out Collection<RecorderLog> logList)
        {
            // The only request that takes the six-field network layout and loads the XML code
            // tables.
            APLog.Print("VI", APLog.LogLevel.Trace, "RecorderLogListComponent.getNwLogList()");

            // ログリスト取得 CGI送信処理
            return this.ExecuteControl("LogList_Nw_Cgi", out logList);
        }

        /// <summary>
        /// ログ取得開始処理
        /// </summary>
        /// <returns>処理結果</returns>
        public int BeginGetLogList()
        {
            // Always returns 0, because the base logon only writes a trace entry.
            APLog.Print("VI", APLog.LogLevel.Trace, "RecorderLogListComponent.BeginGetLogList()");

            // ログオン処理
            return this.ExecuteRecorderLogOn();
        }

        /// <summary>
        /// ログ取得終了処理
        /// </summary>
        public void EndGetLogList()
        {
            // Logs off the stored recorder; this runs whether or not any getter was called.
            APLog.Print("VI", APLog.LogLevel.Trace, "RecorderLogListComponent.EndGetLogList()");

            // ログオフ処理
            this.ExecuteRecorderLogOff();
        }
    }
}
