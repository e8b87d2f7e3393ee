/*
 * Maintains the list of mail destinations, each an ID, name and address, stored in
 * T_MMAIL_SETTING. Callers set the properties, then call one operation with an SQLiteDBConnection.
 * GetMailSettingExecTrans fills MailList from the table, and AddMailSettingInfo inserts Name and
 * MailAddr under the lowest free ID found by GetNextID. UpdateMailSettingInfo rewrites the row
 * matching MailID, and DeleteMailSettingInfo removes each ID in DeleteIDList. The add and update
 * paths reset DataConfirmation to 0 once their command has run.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;

using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// Mail設定DB処理クラス
    /// </summary>
    public class SqlMailSetting : Component
    {
        /// <summary>
        /// メール設定の配列
        /// </summary>
        private Collection<MailSettingData> _mailList = new Collection<MailSettingData>();

        /// <summary>
        /// メールID
        /// </summary>
        private Int32 _mailID;

        /// <summary>
        /// 名称
        /// </summary>
        private String _name;

        /// <summary>
        /// メール送信先アドレス
        /// </summary>
        private String _mailAddr;

        /// <summary>
        /// 取得メール情報IDのリスト
        /// </summary>
        private Collection<Int32> _idList;

        /// <summary>
        /// データ更新確認フラグ(0:DB更新未、1:登録、2:更新、3:削除)
        /// </summary>
        private Int32 _dataConfirmation;

        #region コンストラクタ
        /// <summary>
        /// constructor
        /// </summary>
        public SqlMailSetting()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="container">IContainer</param>
        public SqlMailSetting(IContainer container)
        {
            container.Add(this);

            this.InitializeComponent();
        }
        #endregion

        /// <summary>
        /// メールリストのSetterとGetter
        /// </summary>
        public Collection<MailSettingData> MailList
        {
            get { return _mailList; }
            // GetMailSettingExecTrans replaces this collection wholesale, so a reference taken
            // before that call keeps the old entries.
            set { _mailList = value; }
        }

        /// <summary>
        /// メールIDのSetterとGetter
        /// </summary>
        public Int32 MailID
        {
            get { return _mailID; }
            // Read only by UpdateMailSettingInfo. AddMailSettingInfo computes its own ID and
            // ignores this value.
            set { _mailID = value; }
        }

        /// <summary>
        /// 名称のSetterとGetter
        /// </summary>
        public String Name
        {
            get { return _name; }
            // Shared by the insert and update commands, which both bind it to @name.
            set { _name = value; }
        }

        /// <summary>
        /// メール送信先アドレスのSetterとGetter
        /// </summary>
        public String MailAddr
        {
            get { return _mailAddr; }
            set { _mailAddr = value; }
        }

        /// <summary>
        /// 削除対象IDリストのSetterとGetter
        /// </summary>
        public Collection<Int32> DeleteIDList
        {
            // Must be set before DeleteMailSettingInfo. MakeSeqString joins its values into the
            // DELETE statement's IN list.
            get { return _idList; }
            set { _idList = value; }
        }

        /// <summary>
        /// データ更新確認フラグのSetterとGetter
        /// </summary>
        public Int32 DataConfirmation
        {
            get { return _dataConfirmation; }
            // AddMailSettingInfo and UpdateMailSettingInfo reset this to 0. Nothing in this class
            // sets any other value.
            set { _dataConfirmation = value; }
        }

        /// <summary>
        /// メールアドレスを取得
        /// </summary>
        /// <param name="dbConnect">DB接続インスタンス</param>
        public void GetMailSettingExecTrans(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SqlMailSetting.GetMailSettingExecTrans()");

            if (dbConnect == null)
            { throw new ArgumentNullException("dbConnect"); }

            SQLiteDataReader reader = null;
            try
            {
                // Rows arrive ordered by MAIL_ID, so MailList keeps ascending ID order.
                reader = dbConnect.ExecQuery(this.MailSettingGetInfo, 0, 1000);

                // A new collection is created on every call, so an empty table leaves an empty,
                // non-null MailList rather than stale entries.
                _mailList = new Collection<MailSettingData>();

                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        MailSettingData data = new MailSettingData();
                        data.MailID = Convert.ToInt32(reader["MAIL_ID"]);
                        data.Name = Convert.ToString(reader["MAIL_NAME"]);
                        // Convert.ToString turns a DBNull name or address into an empty string. A
                        // DBNull MAIL_ID makes Convert.ToInt32 throw.
                        data.MailAddr = Convert.ToString(reader["MAIL_ADDRESS"]);

                        _mailList.Add(data);
                    }
                }
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// メールアドレスを追加
        /// </summary>
        /// <param name="dbConnect">DB接続インスタンス</param>
        public void AddMailSettingInfo(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SqlMailSetting.AddMailSettingInfo()");

            if (dbConnect == null)
            { throw new ArgumentNullException("dbConnect"); }

            // The ID is chosen on the same connection just before the insert. For stored IDs 1, 2
            // and 4 it returns 3.
            Int32 mailID = GetNextID(dbConnect);
            this.MailSettingInsertSql.Parameters["@mailID"].Value = mailID;
            this.MailSettingInsertSql.Parameters["@name"].Value = _name;
            this.MailSettingInsertSql.Parameters["@mailAddr"].Value = _mailAddr;

            dbConnect.ExecCommand(this.MailSettingInsertSql, 0, 1000);
            // Reached only if ExecCommand returned, so a failed insert leaves the flag as it was.
            _dataConfirmation = 0;
        }

        /// <summary>
        /// メールアドレスを更新
        /// </summary>
        /// <param name="dbConnect">DB接続インスタンス</param>
        public void UpdateMailSettingInfo(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SqlMailSetting.UpdateMailSettingInfo()");

            if (dbConnect == null)
            { throw new ArgumentNullException("dbConnect"); }

            // The row to change is matched by MailID, while Name and MailAddr supply its new
            // values.
            this.MailSettingUpdateSql.Parameters["@mailID"].Value = _mailID;
            this.MailSettingUpdateSql.Parameters["@name"].Value = _name;
            this.MailSettingUpdateSql.Parameters["@mailAddr"].Value = _mailAddr;

            dbConnect.ExecCommand(this.MailSettingUpdateSql, 0, 1000);
            // As with the insert, this reset is skipped when ExecCommand throws.
            _dataConfirmation = 0;
        }

        /// <summary>
        /// メールアドレスを削除
        /// </summary>
        /// <param name="dbConnect">DB接続インスタンス</param>
        public void DeleteMailSettingInfo(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SqlMailSetting.DeleteMailSettingInfo()");

            if (dbConnect == null)
            { throw new ArgumentNullException("dbConnect"); }

            // For DeleteIDList {3, 5, 8} this yields "3,5,8", giving DELETE FROM T_MMAIL_SETTING
            // WHERE (MAIL_ID IN (3,5,8)).
            String seqString = this.MakeSeqString();
            // The text is rebuilt from the current DeleteIDList on every call, so two deletes in a
            // row each use their own list.
            this.MailSettingDeleteSql.CommandText = SqlMailSetting.CreateDeleteSqlString(seqString);
            dbConnect.ExecCommand(this.MailSettingDeleteSql, 0, 1000);
        }

        #region プライベートメソッド

        /// <summary>
        /// 次IDを取得します。
        /// </summary>
        /// <param name="connection">DBコネクション情報</param>
        /// <returns>次IDが返却されます</returns>
        private Int32 GetNextID(SQLiteDBConnection connection)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SqlMailSetting.GetNextID()");

            Int32 ret = -1;
            try
            {
                if (connection == null)
                { throw new ArgumentNullException("dbConnect"); }

                // Reuses the ordered list query, so IDs are scanned in ascending order.
                using (SQLiteDataReader reader = connection.ExecQuery(this.MailSettingGetInfo, 0, 1000))
                {
                    // cnt ends as the answer minus one, and index is the ID expected at the
                    // current position, starting from 1.
                    Int32 cnt = 0;
                    Int32 index = 1;
                    while (reader.Read())
                    {
                        Int32 value = Convert.ToInt32(reader["MAIL_ID"]);
                        if (cnt < value)
                        { cnt = value; }

                        // At the first gap the expected ID is free. With IDs 1, 2, 4 the loop
                        // breaks at index 3, cnt becomes 2, and 3 is returned. With IDs 2, 3 it
                        // breaks at index 1 and returns 1.
                        if (index != value)
                        {
                            cnt = index - 1;
                            break;
                        }
                        index++;
                    }
                    // With no gap, cnt ends at the largest ID, so IDs 1, 2, 3 give 4, and an empty
                    // table gives 1.
                    ret = cnt + 1;
                }
            }
            catch
            {
                throw;
            }

            return ret;
        }

        /// <summary>
        /// IDをString型にします。
        /// </summary>
        /// <returns>StringでIDが返却されます</returns>
        private String MakeSeqString()
        {
            System.Text.StringBuilder idString = new System.Text.StringBuilder();
            // Commas go only between entries, so an empty list gives an empty string. A null list
            // throws here.
            for (Int32 cnt = 0; cnt < _idList.Count; cnt++)
            {
                idString.Append(_idList[cnt]);
                if (cnt != (_idList.Count - 1))
                {
                    idString.Append(",");
                }
            }

            return idString.ToString();
        }

        /// <summary>
        /// 指定したIDのメールアドレスを削除するSQLを作成します
        /// </summary>
        /// <param name="seqString">指定のメールIDのカンマ区切り文字列</param>
        private static String CreateDeleteSqlString(String seqString)
        {
            // The ID list is placed into the statement text. Because it is built from Int32
            // values, it holds only digits, minus signs and commas.
            return "DELETE FROM T_MMAIL_SETTING WHERE (MAIL_ID IN (" + seqString + "))";
        }
        #endregion

        #region リソース解放
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            // Releases the container, then the connection, then the list and insert commands, in
            // that order.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);

            if (disposing && (this.sqlConnection != null))
            {
                this.sqlConnection.Dispose();
            }

            if (disposing && (this.MailSettingGetInfo != null))
            {
                this.MailSettingGetInfo.Dispose();
            }

            if (disposing && (this.MailSettingInsertSql != null))
            {
                this.MailSettingInsertSql.Dispose();
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// All four commands are bound to this connection in InitializeComponent.
        /// </summary>
        private SQLiteConnection sqlConnection;
        private SQLiteCommand MailSettingInsertSql;
        private SQLiteCommand MailSettingUpdateSql;

        private SQLiteConnection sqlConnection1;
        /// <summary>
        /// GetNextID relies on its ORDER BY MAIL_ID, which also gives MailList its order.
        /// </summary>
        private System.Data.SQLite.SQLiteCommand MailSettingGetInfo;
        /// <summary>
        /// DeleteMailSettingInfo overwrites its SELECT text with a DELETE statement before each
        /// run.
        /// </summary>
        private System.Data.SQLite.SQLiteCommand MailSettingDeleteSql;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.sqlConnection = new System.Data.SQLite.SQLiteConnection();
            this.sqlConnection1 = new System.Data.SQLite.SQLiteConnection();
            this.MailSettingInsertSql = new System.Data.SQLite.SQLiteCommand();
            this.MailSettingUpdateSql = new System.Data.SQLite.SQLiteCommand();
            this.MailSettingGetInfo = new System.Data.SQLite.SQLiteCommand();
            this.MailSettingDeleteSql = new System.Data.SQLite.SQLiteCommand();

            // 
            // sqlConnection
            // 
            this.sqlConnection.ConnectionString = "Data Source=(local)\\ASM200;Initial Catalog=ASDB;Persist Security Info=True";
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=(local)\\ASM200;Initial Catalog=ASDB;Persist Security Info=True";
            // 
            // MailSettingInsertSql
            // 
            this.MailSettingInsertSql.CommandText = @"INSERT INTO  T_MMAIL_SETTING
                        (MAIL_ID, MAIL_NAME, MAIL_ADDRESS)
VALUES          (@mailID,@name,@mailAddr)";
            this.MailSettingInsertSql.Connection = this.sqlConnection;
            this.MailSettingInsertSql.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {

            new System.Data.SQLite.SQLiteParameter("@mailID",System.Data.DbType.Int32, 4, "MAIL_ID"),
            new System.Data.SQLite.SQLiteParameter("@name", System.Data.DbType.String, 255, "MAIL_NAME"),
            new System.Data.SQLite.SQLiteParameter("@mailAddr",System.Data.DbType.String,255,"MAIL_ADDRESS")});
            // 
            // MailSettingUpdateSql
            // 
            this.MailSettingUpdateSql.CommandText = @"UPDATE          T_MMAIL_SETTING
SET                  MAIL_NAME = @name, MAIL_ADDRESS = @mailAddr
WHERE             (MAIL_ID = @mailID)";
            this.MailSettingUpdateSql.Connection = this.sqlConnection;
            this.MailSettingUpdateSql.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@name",System.Data.DbType.String,255,"MAIL_NAME"),
            new System.Data.SQLite.SQLiteParameter("@mailAddr", System.Data.DbType.String, 255, "MAIL_ADDRESS"),
            new System.Data.SQLite.SQLiteParameter("@mailID", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "MAIL_ID", System.Data.DataRowVersion.Original, null)});

            // 
            // MailSettingGetInfo
            // 
            this.MailSettingGetInfo.CommandText = @"SELECT            MAIL_ID, MAIL_ADDRESS, MAIL_NAME
FROM              T_MMAIL_SETTING
ORDER BY          MAIL_ID";
            this.MailSettingGetInfo.Connection = this.sqlConnection;
            // 
            // MailSettingDeleteSql
            // 
            this.MailSettingDeleteSql.CommandText = @"SELECT            MAIL_ID
FROM              T_MMAIL_SETTING";
            this.MailSettingDeleteSql.Connection = this.sqlConnection;
        }

        #endregion
    }
}
