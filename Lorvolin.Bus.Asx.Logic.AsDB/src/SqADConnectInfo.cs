/*
 * Component that reads the ADConnect (LDAP connection) settings table into an ADConnectModel. The
 * connection and the SELECT command are built once in InitializeComponent. GetADConnectSettingInfo
 * receives an SQLiteDBConnection (ADConnectInfo passes it through ExecTransCommand) and leaves its
 * result in ADConnectSetting for the caller to read afterwards. Dispose releases the connection
 * and the command.
 */
using System;
using System.Data.Common;
using System.Data.SQLite;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// DB接続クラス(Stream情報(ADConnect設定情報)取得)
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506", Justification = "The npde of the code is related")]
    public class SqADConnectInfo : Component
    {
        /// <summary>
        /// Streaming情報(ADConnect設定情報)
        /// </summary>
        private ADConnectModel _adConnectSetting;

        /// <summary>
        /// コンテナ
        /// </summary>
        private IContainer components;

        /// <summary>
        /// コネクション
        /// </summary>
        private SQLiteConnection sqlConnection;

        /// <summary>
        /// ADConnect設定情報取得
        /// </summary>
        private SQLiteCommand ADConnectGetInfo;

        /// <summary>
        /// Null until GetADConnectSettingInfo first runs, then replaced by a new model on each
        /// call.
        /// </summary>
        public ADConnectModel ADConnectSetting
        {
            get
            {
                return this._adConnectSetting;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SqADConnectInfo()
        {
            // Creates the connection and the command only; no database work happens until
            // GetADConnectSettingInfo.
            this.InitializeComponent();
        }

        /// <summary>
        /// SqADConnectInfoクラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="container"></param>
        public SqADConnectInfo(IContainer container)
        {
            //
            // Windows.Forms クラス コンポジション デザイナ サポートに必要です
            //
            container.Add(this);

            // Registering with the container first means that disposing the container also
            // disposes this component.
            this.InitializeComponent();
        }

        /// <summary>
        /// Streaming情報取得
        /// </summary>
        /// <param name="dbConnect">接続クラス</param>
        /// <exception cref="ArgumentNullException">dbConnect is null</exception>
        public void GetADConnectSettingInfo(SQLiteDBConnection dbConnect)
        {
            APLog.Print(
                "AsDB",
                APLogIniDefine.LOG_LEVEL_DEBUG,
                "SqlExDeviceSetting.GetADConnectSettingInfo()");

            // 引数チェック
            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            // Null チェック用
            SQLiteDataReader dataReader = null;

            // The finally block closes the reader on every exit: the early return after the first
            // row, a conversion exception, or normal completion.
            try
            {
                // ADConnect設定情報を取得
                dataReader = dbConnect.ExecQuery(this.ADConnectGetInfo, 0, 1000);

                // Streaming情報(ADConnect情報)保持モデル生成
                this._adConnectSetting = new ADConnectModel();

                // 取得できなかったら、空のモデル
                if (dataReader.HasRows)
                {
                    // The model is created before the row check, so an empty table leaves a
                    // default model rather than null. Only the first row is used, because the loop
                    // returns after filling the model. Convert.ToInt32 and Convert.ToBoolean throw
                    // InvalidCastException on a DB null, while Convert.ToString turns it into an
                    // empty string.
                    while (dataReader.Read())
                    {
                        // LDAP連携基盤機能設定ID
                        this._adConnectSetting.ActiveDirectoryID = Convert.ToInt32(dataReader["ACTIVE_DIRECTORY_ID"]);

                        // LDAP連携サーバ使用有無
                        this._adConnectSetting.DirectroryServiceFlag = Convert.ToBoolean(dataReader["DIRECTORY_SERVICE_FLAG"]);

                        // LDAP連携サーバIPアドレス
                        this._adConnectSetting.IPAddress = Convert.ToString(dataReader["LDAP_SERVER_ADDRESS"]);

                        // LDAP連携サーバ接続ポート番号
                        this._adConnectSetting.Port = Convert.ToString(dataReader["LDAP_SERVER_PORT"]);

                        // LDAPスキーマ
                        this._adConnectSetting.Schema = Convert.ToInt32(dataReader["LDAP_SCHEME"]);

                        // LDAPベースDN
                        this._adConnectSetting.BaseDN = Convert.ToString(dataReader["LDAP_BASE_DN"]);

                        // LDAPユーザ名
                        this._adConnectSetting.LogonUser = Convert.ToString(dataReader["LDAP_BIND_DN"]);

                        // LDAPパスワード
                        string fdpPassword = null;

                        // The stored LDAP_PASSWORD text is passed through DBCommon.TDesToString,
                        // and its out value, not the raw column, becomes LogonPassword. There is
                        // no fallback here, so an exception propagates after the reader is closed.
                        DBCommon.TDesToString(Convert.ToString(dataReader["LDAP_PASSWORD"]), out fdpPassword);

                        this._adConnectSetting.LogonPassword = fdpPassword;

                        return;
                    }
                }
            }
            finally
            {
                // NULL チェック
                if (dataReader != null)
                {
                    // クローズ
                    dataReader.Close();
                }
            }
        }

        #region リソースを破棄する
        /// <summary>
        /// Disposeメソッドのオーバーロード バーチャル
        /// バーチャルにすることで継承先でDisposeする項目を記載、ここではコンテナの破棄/継承先で変数のDispose
        /// SqADConnectInfoのコンテナの破棄/変数Connection,Command
        /// </summary>
        /// <param name="disposing">破棄フラグ(true:マネージリソースを破棄する)</param>
        [SuppressMessage("Microsoft.Maintainability", "CA1506", Justification = "The npde of the code is related")]
        protected override void Dispose(bool disposing)
        {
            //disposingがtrueならば、マネージリソースとアンマネージリソースを解放する
            if (disposing)
            {
                // components is disposed only when it is set, and nothing but base.Dispose runs
                // when disposing is false. The connection and the command are disposed separately
                // after base.Dispose because they are plain fields, not entries in that container.
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            // 基本クラスの破棄処理を呼び出す
            base.Dispose(disposing);

            // コネクション
            if (disposing && this.sqlConnection != null)
            {
                this.sqlConnection.Dispose();
            }

            // ADConnect設定情報取得
            if (disposing && this.ADConnectGetInfo != null)
            {
                this.ADConnectGetInfo.Dispose();
            }
        }

        #endregion


        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        ///		コード エディタで変更しないでください。
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1506", Justification = "The npde of the code is related")]
        private void InitializeComponent()
        {
            this.sqlConnection = new System.Data.SQLite.SQLiteConnection();
            this.ADConnectGetInfo = new System.Data.SQLite.SQLiteCommand();
            // 
            // sqlConnection
            // 
            this.sqlConnection.ConnectionString = "Data Source=(local)\\ASM200;Initial Catalog=ASDB;Persist Security Info=True";
            // 
            // ADConnectGetInfo
            // 
            this.ADConnectGetInfo.CommandText = "SELECT            ACTIVE_DIRECTORY_ID, DIRECTORY_SERVICE_FLAG, LDAP_SERVER_ADDRESS" +
    ", LDAP_SERVER_PORT, LDAP_SCHEME, LDAP_BASE_DN, LDAP_BIND_DN, LDAP_PASSWORD\r\nFROM " +
    "             T_MAD_CONNECT";
            this.ADConnectGetInfo.Connection = this.sqlConnection;

        }
        #endregion
    }
}
