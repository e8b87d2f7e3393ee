/*
 * Loads one user's logon data from SQLite into an AccountDataSet: the caller sets UserId, then
 * calls LoadLogOnUserInfoExecTrans with a connection. The user query runs first. Its row supplies
 * the level and camera-part keys for the five dependent queries, through a completion handler that
 * the load method calls itself. Each query's rows go into the dataset table named by its key in
 * _commandTable. When the user's camera part is flagged all-enabled, the per-part hardware rows
 * are replaced by every equipment and camera row. Disposing the component also disposes the
 * dataset it holds at that time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// ログオンユーザー情報構築クラス
    /// </summary>
    public class SqlLogOnUserInfo : Component
    {
        #region #### フィールド ####

        /// <summary>
        /// ログオンユーザー情報データセットフィールド
        /// </summary>
        private AccountDataSet _accountData;

        /// <summary>コンポーネント管理クラス</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>DB接続</summary>
        private System.Data.SQLite.SQLiteConnection sqlConnection1;

        /// <summary>ユーザー情報取得コマンド</summary>
        private System.Data.SQLite.SQLiteCommand sqlGetUserInfo;

        /// <summary>認証レベル情報取得コマンド</summary>
        private System.Data.SQLite.SQLiteCommand sqlGetAccessLevelInfo;

        /// <summary>動作レベル情報取得コマンド</summary>
        private System.Data.SQLite.SQLiteCommand sqlGetOperateLevelInfo;

        /// <summary>有効コマンド情報取得コマンド</summary>
        private System.Data.SQLite.SQLiteCommand sqlGetEnableCommandInfo;

        /// <summary>カメラ操作パート情報取得コマンド</summary>
        private System.Data.SQLite.SQLiteCommand sqlGetCameraPartInfo;

        /// <summary>操作可能機器情報取得コマンド</summary>
        private System.Data.SQLite.SQLiteCommand sqlGetEnableHwInfo;

        /// <summary>全機器取得コマンド</summary>
        private System.Data.SQLite.SQLiteCommand sqlGetAllEquipment;

        /// <summary>全カメラ取得コマンド</summary>
        private System.Data.SQLite.SQLiteCommand sqlGetAllCamera;

        /// <summary>コマンド毎の操作対象テーブルDIC</summary>
        private Dictionary<string, System.Data.SQLite.SQLiteCommand> _commandTable =
                new Dictionary<string, System.Data.SQLite.SQLiteCommand>();

        #endregion

        #region #### コンストラクション ####

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SqlLogOnUserInfo()
        {
            // InitializeComponent must run first, because InitializeField stores the command
            // objects it creates into _commandTable; in the reverse order the dictionary would
            // hold null values.
            InitializeComponent();

            InitializeField();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SqlLogOnUserInfo( IContainer container )
        {
            ///
            /// Windows.Forms クラス コンポジション デザイナ サポートに必要です
            ///
            container.Add( this );

            // Same order as the parameterless constructor. The container.Add call above makes
            // disposing the container dispose this component as well.
            InitializeComponent();
            //
            InitializeField();
        }

        #endregion

        #region #### プロパティ ####

        /// <summary>
        /// ユーザーIDプロパティ
        /// </summary>
        public string UserId
        {
            get
            {
                // The user ID is kept only in the user command's parameter, so "as string" yields
                // null while nothing has been assigned or when a non-string value was set.
                return sqlGetUserInfo.Parameters[ "@USER_ID" ].Value as string;
            }

            set
            {
                // Must be set before LoadLogOnUserInfoExecTrans, which reads the user through
                // sqlGetUserInfo with this value.
                sqlGetUserInfo.Parameters[ "@USER_ID" ].Value = value;
            }
        }

        /// <summary>
        /// ログオンユーザー情報プロパティ
        /// </summary>
        public AccountDataSet AccountData
        {
            get
            {
                return _accountData;
            }
            set
            {
                // Replacing the dataset sends later loads into the new one, and the Disposed
                // handler disposes whichever dataset is held at that moment.
                _accountData = value;
            }
        }
        #endregion

        #region #### メソッド ####

        /// <summary> ログオンユーザー情報読込メソッド</summary>
        /// <remarks>指定ユーザーIDのログオンユーザー情報を取得する。</remarks>
        public void LoadLogOnUserInfoExecTrans( SQLiteDBConnection dbConnect )
        {
            // Relies on T_MUSER being read before the other keys, since its handler fills the
            // parameters of the dependent commands; InitializeField adds it first.
            foreach ( string key in _commandTable.Keys )
            {
                // 対象テーブルのデータを取得する
                using ( System.Data.SQLite.SQLiteDataReader reader =
                        dbConnect.ExecQuery( _commandTable[ key ], 0, 1000 ) )
                {
                    // 取得データを格納
                    if ( reader.HasRows )
                    {
                        // The dictionary key doubles as the table name, so every key in
                        // _commandTable must match a table of AccountDataSet.
                        _accountData.Tables[ key ].Load( reader );

                        // Only T_MUSER feeds the handler; an empty result for any other key just
                        // leaves that table as it was.
                        if ( key == "T_MUSER" )
                        {
                            // For a found user, a count of 1 makes the handler copy row 0's access
                            // level, operate level and camera-part sequence into the dependent
                            // commands' parameters.
                            this.sqlGetUserInfo_StatementCompleted(this, new System.Data.StatementCompletedEventArgs(1));
                        }
                    }
                    else if ( key == "T_MUSER" )
                    {
                        // 該当ユーザーなし
                        this.sqlGetUserInfo_StatementCompleted(this, new System.Data.StatementCompletedEventArgs(0));
                    }
                }
            }
            // カメラ操作パートが全機器操作可能の場合、
            // 全機器・全カメラを操作可能機器情報とする
            // An unknown user ID loads no part row: nothing more is read, and the caller sees the
            // empty T_MUSER table.
            if( _accountData.T_MCAMERA_PART.Rows.Count > 0 && _accountData.T_MCAMERA_PART[ 0 ].ALL_ENABLED_FLG )
            {
                // Drops the rows the per-part hardware query loaded in the loop, so the table ends
                // up holding only the full lists loaded below.
                _accountData.T_MENABLE_HW_INFO.Clear();
                // A part row is found only through a T_MUSER row, so T_MUSER has one here.
                AccountDataSet.T_MUSERRow accountRowData = _accountData.T_MUSER[ 0 ];

                // 全機器取得
                sqlGetAllEquipment.Parameters[ "@CAMERA_PART_SEQ" ].Value =
                        accountRowData.CAMERA_PART_SEQ;
                // Each equipment row comes back shaped like T_MENABLE_HW_INFO with HW_TYPE 0; for
                // camera-part sequence 5 a row reads (5, 0, EQUIPMENT_ID).
                using ( System.Data.SQLite.SQLiteDataReader reader =
                        dbConnect.ExecQuery( sqlGetAllEquipment, 0, 1000 ) )
                {
                    if ( reader.HasRows )
                    {
                        _accountData.T_MENABLE_HW_INFO.Load( reader );
                    }
                }

                // 全カメラ取得
                sqlGetAllCamera.Parameters[ "@CAMERA_PART_SEQ" ].Value =
                        accountRowData.CAMERA_PART_SEQ;
                using ( System.Data.SQLite.SQLiteDataReader reader =
                        dbConnect.ExecQuery( sqlGetAllCamera, 0, 1000 ) )
                {
                    if ( reader.HasRows )
                    {
                        using ( AccountDataSet.T_MENABLE_HW_INFODataTable cameraTable =
                                new AccountDataSet.T_MENABLE_HW_INFODataTable() )
                        {
                            cameraTable.Load( reader );
                            // Cameras are loaded into a separate table of the same schema and then
                            // merged in, adding rows of the form (5, 1, CAMERA_ID) beside the
                            // equipment rows.
                            _accountData.T_MENABLE_HW_INFO.Merge( cameraTable );
                        }
                    }
                }
            }

        }

        #region ## private メソッド ##

        /// <summary>フィールド初期化</summary>
        private void InitializeField()
        {
            // データセットのインスタンス作成
            _accountData = new AccountDataSet();

            // コマンドとテーブルの紐付け
            _commandTable.Add( "T_MUSER", sqlGetUserInfo );
            _commandTable.Add( "T_MEQUIP_ACC_LEVEL", sqlGetAccessLevelInfo );
            _commandTable.Add( "T_MOPERATE_LEVEL", sqlGetOperateLevelInfo );
            _commandTable.Add( "T_MENABLE_COMMAND_INFO", sqlGetEnableCommandInfo );
            _commandTable.Add( "T_MCAMERA_PART", sqlGetCameraPartInfo );
            _commandTable.Add( "T_MENABLE_HW_INFO", sqlGetEnableHwInfo );

            // Ties disposal of this component to disposal of the dataset.
            this.Disposed += new System.EventHandler( this.SqlLogOnUserInfo_Disposed );
        }

        /// <summary>ログオンユーザー情報読込完了時処理</summary>
        /// <param name="sender">イベント発火元</param>
        /// <param name="e">イベント引数</param>
        private void sqlGetUserInfo_StatementCompleted( object sender,
                System.Data.StatementCompletedEventArgs e)
        {
            // The count comes from the direct calls in LoadLogOnUserInfoExecTrans: 1 when T_MUSER
            // got rows and 0 when it got none.
            if ( e.RecordCount > 0 )
            {
                // Only the first user row is used.
                AccountDataSet.T_MUSERRow userRow = _accountData.T_MUSER[ 0 ];

                sqlGetAccessLevelInfo.Parameters["@ACCESS_LEVEL"].Value =
                        userRow.ACCESS_LEVEL;
                sqlGetOperateLevelInfo.Parameters["@OPERATE_LEVEL"].Value =
                        userRow.OPERATE_LEVEL;

                //操作可能コマンド情報取得
                sqlGetEnableCommandInfo.Parameters["@OPERATE_LEVEL"].Value =
                        userRow.OPERATE_LEVEL;

                // カメラ操作パート情報
                sqlGetCameraPartInfo.Parameters[ "@CAMERA_PART_SEQ" ].Value =
                        userRow.CAMERA_PART_SEQ;

                // 操作可能機器情報
                sqlGetEnableHwInfo.Parameters["@CAMERA_PART_SEQ"].Value =
                        userRow.CAMERA_PART_SEQ;
                // Returning here skips the fallback values below.
                return;
            }

            // 該当ユーザーなしの場合は存在しない値で検索する
            sqlGetAccessLevelInfo.Parameters["@ACCESS_LEVEL"].Value = -1;
            sqlGetOperateLevelInfo.Parameters["@OPERATE_LEVEL"].Value = -1;
            sqlGetEnableCommandInfo.Parameters["@OPERATE_LEVEL"].Value = -1;
            sqlGetCameraPartInfo.Parameters[ "@CAMERA_PART_SEQ" ].Value = -1;
            sqlGetEnableHwInfo.Parameters["@CAMERA_PART_SEQ"].Value = -1;
        }

        /// <summary>Disposed時のイベント </summary>
        private void SqlLogOnUserInfo_Disposed( object sender, EventArgs e )
        {
            // Runs from base.Dispose through the Disposed event, so it disposes the dataset held
            // in _accountData at that moment.
            this._accountData.Dispose();
        }
        #endregion

        #endregion

        #region #### コンポーネント デザイナが生成したコード ####

        /// <summary> 
        ///  デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                    new System.ComponentModel.ComponentResourceManager( typeof(
                    SqlLogOnUserInfo ) );
            this.sqlConnection1 = new System.Data.SQLite.SQLiteConnection();
            this.sqlGetUserInfo = new System.Data.SQLite.SQLiteCommand();
            this.sqlGetAccessLevelInfo = new System.Data.SQLite.SQLiteCommand();
            this.sqlGetOperateLevelInfo = new System.Data.SQLite.SQLiteCommand();
            this.sqlGetEnableCommandInfo = new System.Data.SQLite.SQLiteCommand();
            this.sqlGetCameraPartInfo = new System.Data.SQLite.SQLiteCommand();
            this.sqlGetEnableHwInfo = new System.Data.SQLite.SQLiteCommand();
            this.sqlGetAllEquipment = new System.Data.SQLite.SQLiteCommand();
            this.sqlGetAllCamera = new System.Data.SQLite.SQLiteCommand();

            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=(local)\\ASM200;Initial Catalog=ASDB;Persist Security Info=True";
            // 
            // sqlGetUserInfo
            // 
            this.sqlGetUserInfo.CommandText = "SELECT           T_MUSER.USER_SEQ, T_MUSER2.USER_ID, T_MUSER2.PASSWORD, T_MUSER.ACCESS_LEVEL, T_MUSER.OPERATE_LEVEL, \r\n                      T_MUSER.CAMERA_PART_SEQ, T_MUSER.DELETE_ENABLE_FLG\r\nFROM            T_MUSER\r\nINNER JOIN T_MUSER2 ON T_MUSER.USER_SEQ = T_MUSER2.USER_SEQ\r\nWHERE           (T_MUSER2.USER_ID = @USER_ID)";
            this.sqlGetUserInfo.Connection = this.sqlConnection1;
            this.sqlGetUserInfo.Parameters.AddRange( new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@USER_ID", System.Data.DbType.String, 128, "USER_ID")});
            // 
            // sqlGetAccessLevelInfo
            // 
            this.sqlGetAccessLevelInfo.CommandText = "SELECT          ACCESS_LEVEL, EQUIPMENT_LOG_ID, EQUIPMENT_LOG_PASS, \r\n                      DELETE_ENABLE_FLG\r\nFROM            T_MEQUIP_ACC_LEVEL\r\nWHERE           (ACCESS_LEVEL = @ACCESS_LEVEL)";
            this.sqlGetAccessLevelInfo.Connection = this.sqlConnection1;
            this.sqlGetAccessLevelInfo.Parameters.AddRange( new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@ACCESS_LEVEL", System.Data.DbType.Int32, 4, "ACCESS_LEVEL")});
            // 
            // sqlGetOperateLevelInfo
            // 
            this.sqlGetOperateLevelInfo.CommandText = "SELECT          OPERATE_LEVEL\r\nFROM            T_MOPERATE_LEVEL\r\nWHERE           (OPERATE_LEVEL = @OPERATE_LEVEL)";
            this.sqlGetOperateLevelInfo.Connection = this.sqlConnection1;
            this.sqlGetOperateLevelInfo.Parameters.AddRange( new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@OPERATE_LEVEL", System.Data.DbType.Int32, 4, "OPERATE_LEVEL")});
            // 
            // sqlGetEnableCommandInfo
            // 
            this.sqlGetEnableCommandInfo.CommandText = "SELECT          OPERATE_LEVEL, COMMAND_CATEGORY_NAME\r\nFROM            T_MENABLE_COMMAND_INFO\r\nWHERE           (OPERATE_LEVEL = @OPERATE_LEVEL)";
            this.sqlGetEnableCommandInfo.Connection = this.sqlConnection1;
            this.sqlGetEnableCommandInfo.Parameters.AddRange( new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@OPERATE_LEVEL", System.Data.DbType.Int32, 4, "OPERATE_LEVEL")});
            // 
            // sqlGetCameraPartInfo
            // 
            this.sqlGetCameraPartInfo.CommandText = "SELECT          CAMERA_PART_SEQ, ALL_ENABLED_FLG, DELETE_ENABLE_FLG\r\nFROM            T_MCAMERA_PART\r\nWHERE           (CAMERA_PART_SEQ = @CAMERA_PART_SEQ)";
            this.sqlGetCameraPartInfo.Connection = this.sqlConnection1;
            this.sqlGetCameraPartInfo.Parameters.AddRange( new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@CAMERA_PART_SEQ", System.Data.DbType.Int32, 4, "CAMERA_PART_SEQ")});
            // 
            // sqlGetEnableHwInfo
            // 
            this.sqlGetEnableHwInfo.CommandText = resources.GetString("sqlGetEnableHwInfo.CommandText");
            this.sqlGetEnableHwInfo.Connection = this.sqlConnection1;
            this.sqlGetEnableHwInfo.Parameters.AddRange( new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@CAMERA_PART_SEQ", System.Data.DbType.Int32, 4, "CAMERA_PART_SEQ")});
            // 
            // sqlGetAllEquipment
            // 
            this.sqlGetAllEquipment.CommandText = "SELECT          @CAMERA_PART_SEQ AS CAMERA_PART_SEQ, 0 AS HW_TYPE, \r\n                      EQUIPMENT_ID AS HW_ID\r\nFROM            T_MEQUIPMENT";
            this.sqlGetAllEquipment.Connection = this.sqlConnection1;
            this.sqlGetAllEquipment.Parameters.AddRange( new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@CAMERA_PART_SEQ", System.Data.DbType.String, 1024)} );
            // 
            // sqlGetAllCamera
            // 
            this.sqlGetAllCamera.CommandText = "SELECT          @CAMERA_PART_SEQ AS CAMERA_PART_SEQ, 1 AS HW_TYPE, \r\n                      CAMERA_ID AS HW_ID\r\nFROM            T_MCAMERA";
            this.sqlGetAllCamera.Connection = this.sqlConnection1;
            this.sqlGetAllCamera.Parameters.AddRange( new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@CAMERA_PART_SEQ", System.Data.DbType.String, 1024)} );
        }
        #endregion

        #region Dispose

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            // base.Dispose raises Disposed, which runs SqlLogOnUserInfo_Disposed.
            base.Dispose( disposing );
        }
        #endregion
    }
}
