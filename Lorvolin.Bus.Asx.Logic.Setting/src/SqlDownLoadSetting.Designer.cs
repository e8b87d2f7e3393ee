using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Text;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// ダウンロード設定情報取得を行います。
    /// </summary>
    public class SqlDownLoadSetting : System.ComponentModel.Component
    {
        /// <summary>ダウンロード設定情報</summary>
        private DownLoadSettingModel _downLoadSettingModel = new DownLoadSettingModel();

        /// <summary>ダウンロード設定情報</summary>
        public DownLoadSettingModel DownLoadSettingModel
        {
            get { return _downLoadSettingModel; }
            set { _downLoadSettingModel = value; }
        }

        /// <summary>コンストラクタです</summary>
        public SqlDownLoadSetting()
        {
            // このメソッドは、Windows フォーム デザイナで必要です。
            InitializeComponent();
        }

        /// <summary>コンストラクタです</summary>
        /// <param name="container">コンテナ</param>
        public SqlDownLoadSetting(System.ComponentModel.IContainer container)
        {
            ///
            /// このメソッドは、Windows フォーム デザイナで必要です。
            ///
            if (container == null) {
                throw new System.ArgumentNullException("container");
            }

            container.Add(this);
            InitializeComponent();
        }

        /// <summary>ダウンロード設定情報取得(SQL文取得)</summary>
        /// <param name="connection">SQLiteDBコネクションクラスのインスタンス</param>
        /// <exception cref="System.Data.SQLite.SQLiteException" />
        /// <exception cref="System.Exception" />
        /// <exception cref="System.ArgumentNullException" />
        public void GetDownLoad(SQLiteDBConnection connection)
        {
            if (connection == null) {
                throw new System.ArgumentNullException("connection");
            }

            System.Data.SQLite.SQLiteCommand sqlCommand = this.sqlGetDownLoad;
            SQLiteDataReader sqlReader = null;

            try {
                sqlReader = connection.ExecQuery(sqlCommand, 0, 1000);
                if (sqlReader.HasRows)
                {
                    // Read()メソッドを参照してレコードを進めて取り出す
                    sqlReader.Read();

                    _downLoadSettingModel.QuickDlPreDlTime = int.Parse(sqlReader["QUICK_DL_PRE_DL_TIME"].ToString());
                    _downLoadSettingModel.QuickDlDlTime = int.Parse(sqlReader["QUICK_DL_DL_TIME"].ToString());
                    _downLoadSettingModel.QuickDlFileFormat = int.Parse(sqlReader["QUICK_DL_FILE_FORMAT"].ToString());
                    _downLoadSettingModel.N3rDlMethodNx= int.Parse(sqlReader["N3R_DL_METHOD_NX"].ToString());
                }
            }
            catch (System.Data.SQLite.SQLiteException e)
            {
                StringBuilder logStr = new StringBuilder();
                logStr.Append(e.ToString());
                APLog.Print(APDef.Module.SQLTRACE, APLog.LogLevel.Error, logStr.ToString());
                throw;
            }
            catch (System.Exception e)
            {
                APLog.Print(APDef.Module.SQLTRACE, APLog.LogLevel.Error, e.ToString());
                throw;
            }
            finally
            {
                if (sqlReader != null)
                {
                    sqlReader.Close();
                }
            }
        }

        /// <summary>ダウンロード設定情報更新(SQL文)</summary>
        /// <param name="connection">SQLiteDBコネクションクラスのインスタンス</param>
        /// <exception cref="System.Data.SQLite.SQLiteException" />
        /// <exception cref="System.Exception" />
        /// <exception cref="System.ArgumentNullException" />
        public void UpdateDownLoad(SQLiteDBConnection connection)
        {
            if (connection == null) {
                throw new System.ArgumentNullException("connection");
            }

            System.Data.SQLite.SQLiteCommand sqlCommand = this.sqlUpdateDownLoad;
            SQLiteDataReader sqlReader = null;

            try
            {
                // パラメータ設定
                sqlCommand.Parameters["@quickDlPreDlTime"].Value = _downLoadSettingModel.QuickDlPreDlTime;
                sqlCommand.Parameters["@quickDlDlTime"].Value = _downLoadSettingModel.QuickDlDlTime;
                sqlCommand.Parameters["@quickDlFileFormat"].Value = _downLoadSettingModel.QuickDlFileFormat;
                sqlCommand.Parameters["@n3rDlMethodNx"].Value = _downLoadSettingModel.N3rDlMethodNx;

                sqlReader = connection.ExecQuery(sqlCommand, 0, 1000);
            }
            catch (System.Data.SQLite.SQLiteException e)
            {
                StringBuilder logStr = new StringBuilder();
                logStr.Append(e.ToString());
                APLog.Print(APDef.Module.SQLTRACE, APLog.LogLevel.Error, logStr.ToString());
                throw;
            }
            catch (System.Exception e)
            {
                APLog.Print(APDef.Module.SQLTRACE, APLog.LogLevel.Error, e.ToString());
                throw;
            }
            finally
            {
                if (sqlReader != null) {
                    sqlReader.Close();
                }
            }
        }
        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
		private System.ComponentModel.IContainer components;

        private System.Data.SQLite.SQLiteConnection sqlConnection1;
        private System.Data.SQLite.SQLiteCommand sqlGetDownLoad;
        private System.Data.SQLite.SQLiteCommand sqlUpdateDownLoad;

        /// <summary>
        /// 破棄する変数です。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SqlDownLoadSetting));
            this.sqlConnection1 = new System.Data.SQLite.SQLiteConnection();
            this.sqlGetDownLoad = new System.Data.SQLite.SQLiteCommand();
            this.sqlUpdateDownLoad = new System.Data.SQLite.SQLiteCommand();
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=(local)\\ASM200;Initial Catalog=ASDB;Integrated Security=True";
            // 
            // sqlGetDownLoad
            // 
			this.sqlGetDownLoad.CommandText = resources.GetString("sqlGetDownLoad.CommandText");

            this.sqlGetDownLoad.Connection = this.sqlConnection1;

            // 
            // sqlUpdateDownLoad
            // 
			this.sqlUpdateDownLoad.CommandText = resources.GetString("sqlUpdateDownLoad.CommandText");

            this.sqlUpdateDownLoad.Connection = this.sqlConnection1;
            this.sqlUpdateDownLoad.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[]
            {
                new System.Data.SQLite.SQLiteParameter("@quickDlPreDlTime", System.Data.DbType.Int32, 4, "QUICK_DL_PRE_DL_TIME"),
                new System.Data.SQLite.SQLiteParameter("@quickDlDlTime", System.Data.DbType.Int32, 4, "QUICK_DL_DL_TIME"),
                new System.Data.SQLite.SQLiteParameter("@quickDlFileFormat", System.Data.DbType.Int32, 4, "QUICK_DL_FILE_FORMAT"),
                new System.Data.SQLite.SQLiteParameter("@n3rDlMethodNx", System.Data.DbType.Int32, 4, "N3R_DL_METHOD_NX")

            });
        }
        #endregion
        #endregion
    }
}
