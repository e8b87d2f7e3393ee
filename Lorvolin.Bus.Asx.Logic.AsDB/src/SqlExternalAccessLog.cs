/*
 * Loads and saves the external access log settings (a flag, a file size and a file count) held in
 * an ExternalAccessLogModel. It uses two SQLite commands whose SQL text comes from the component's
 * resources. GetExternalAccessLog fills the model from the query result. SetExternalAccessLog
 * checks the connection and model, then passes control to UpdateExternalAccessLog, which binds the
 * three values and records the outcome in Result.
 */
using System;
using System.Data.SQLite;
using System.ComponentModel;

using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// 外部接続ログテーブルの処理クラス
    /// </summary>
    public partial class SqlExternalAccessLog : Component
    {
        /// <summary>
        /// Holds 0 after an update whose ExecCommand returns nonzero and -2 when it returns 0. It
        /// holds -9999 when the update stops early with an exception.
        /// </summary>
        private int _result = 0;
        /// <summary>
        /// Null until GetExternalAccessLog reads at least one row or a caller assigns it. Saving
        /// while it is null throws ArgumentNullException.
        /// </summary>
        private ExternalAccessLogModel _externalAccessLogModel = null;

        /// <summary>
        /// 処理結果を取得します。
        /// </summary>
        public int Result
        {
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>
        /// 外部接続ログModelを取得し、設定します。
        /// </summary>
        public ExternalAccessLogModel ExternalAccessLogModel
        {
            get { return _externalAccessLogModel; }
            set { _externalAccessLogModel = value; }
        }

        /// <summary>
        /// SqlExternalAccessLog クラスの新しいインスタンスを初期化します。
        /// </summary>
        public SqlExternalAccessLog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// プロパティの値をDBに登録/更新します
        /// </summary>
        /// <param name="connection">SQLiteDBConnectionへのコネクション</param>        
        /// <exception cref="ArgumentNullException">引数の値がnullの場合</exception>
        /// <exception cref="SQLiteException">検索に失敗した場合</exception>
        public void SetExternalAccessLog(SQLiteDBConnection connection)
        {
            APLog.Print("AsDB", APLog.LogLevel.Information, "SqlExternalAccessLog.SetExternalAccessLog()");

            if (connection == null) throw new ArgumentNullException("connection");
            // Checked before the update, so a missing model fails here and never reaches the
            // database.
            if (_externalAccessLogModel == null) throw new ArgumentNullException("_externalAccessLogModel");

            UpdateExternalAccessLog(connection);
        }

        /// <summary>
        /// DBから情報を取得し、プロパティにセットします。
        /// </summary>
        /// <param name="connection">SQLiteDBConnectionへのコネクション</param>
        /// <exception cref="ArgumentNullException">引数の値がnullの場合</exception>
        /// <exception cref="SQLiteException">検索に失敗した場合</exception>
        public void GetExternalAccessLog(SQLiteDBConnection connection)
        {
            APLog.Print("AsDB", APLog.LogLevel.Information, "SqlExternalAccessLog.GetExternalAccessLog()");

            if (connection == null) throw new ArgumentNullException("connection");

            SQLiteDataReader reader = null;
            try
            {
                reader = connection.ExecQuery(sqlGetExternalAccessLog);

                if (reader.HasRows)
                {
                    // Each row builds a new model that replaces the previous one, so with several
                    // rows the last row wins. With no rows, the existing model is left as it was
                    // and may still be null.
                    while (reader.Read())
                    {
                        _externalAccessLogModel = new ExternalAccessLogModel()
                        {
                            ExternalAccessLogFlg = Convert.ToInt32(reader["EXTERNAL_ACCESS_LOG_FLG"]),   // ログ取得状態
                            Size = Convert.ToInt32(reader["SIZE"]),   // ファイルサイズ
                            FileNumber = Convert.ToInt32(reader["FILE_NUMBER"])   // ファイル数
                        };
                    }
                }
                if (reader != null) reader.Close();
            }
            finally
            {
                if (reader != null) reader.Close();
            }
        }

        /// <summary>
        /// 外部接続ログを更新する
        /// </summary>
        /// <param name="connection">SQLiteDBConnectionへのコネクション</param>   
        /// <exception cref="ArgumentNullException">引数の値がnullの場合</exception>
        /// <exception cref="SQLiteException">検索に失敗した場合</exception>      
        private void UpdateExternalAccessLog(SQLiteDBConnection connection)
        {
            APLog.Print("AsDB", APLog.LogLevel.Information, "SqlExternalAccessLog.UpdateExternalAccessLog()");

            // Set before the null checks and the command. If any of them throws, Result stays
            // -9999 as the failure marker.
            Result = -9999;

            if (connection == null) throw new ArgumentNullException("connection");
            if (_externalAccessLogModel == null) throw new ArgumentNullException("_externalAccessLogModel");

            try
            {
                SQLiteCommand command = sqlUpdateExternalAccessLog;

                // 外部接続ログ取得状態
                command.Parameters["@externalAccessLogFlg"].Value = _externalAccessLogModel.ExternalAccessLogFlg;

                // ファイルサイズ
                command.Parameters["@size"].Value = _externalAccessLogModel.Size;

                // ファイル数
                command.Parameters["@fileNumber"].Value = _externalAccessLogModel.FileNumber;

                // A return of 0 from ExecCommand sets -2, which the code's comment marks as no
                // matching item. Any other value, such as 1, sets 0.
                if (connection.ExecCommand(command) == 0)
                {
                    //該当項目なし
                    Result = -2;
                }
                else
                {
                    Result = 0;
                }
            }
            catch
            {
                // Rethrows the exception unchanged. Result keeps -9999 for any caller that catches
                // it.
                throw;
            }
        }
    
    }
}
