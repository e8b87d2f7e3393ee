namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    partial class SqlExternalAccessLog
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SqlExternalAccessLog));
            this.sqlGetExternalAccessLog = new System.Data.SQLite.SQLiteCommand();
            this.sqlUpdateExternalAccessLog = new System.Data.SQLite.SQLiteCommand();
            // 
            // sqlGetExternalAccessLog
            // 
            this.sqlGetExternalAccessLog.CommandText = resources.GetString("sqlGetExternalAccessLog.CommandText");
            // 
            // sqlUpdateExternalAccessLog
            // 
            this.sqlUpdateExternalAccessLog.CommandText = resources.GetString("sqlUpdateExternalAccessLog.CommandText");
            this.sqlUpdateExternalAccessLog.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@externalAccessLogFlg", System.Data.DbType.Byte, 1, "EXTERNAL_ACCESS_LOG_FLG"),
            new System.Data.SQLite.SQLiteParameter("@size", System.Data.DbType.Int32, 4, "SIZE"),
            new System.Data.SQLite.SQLiteParameter("@fileNumber", System.Data.DbType.Int32, 4, "FILE_NUMBER")});

        }

        #endregion

        private System.Data.SQLite.SQLiteCommand sqlGetExternalAccessLog;
        private System.Data.SQLite.SQLiteCommand sqlUpdateExternalAccessLog;
    }
}
