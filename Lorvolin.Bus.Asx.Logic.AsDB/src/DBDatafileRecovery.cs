/*
 * Checks one of three SQLite database files when an instance is built and, if SQLite reports it
 * corrupt or not a database, replaces it with its backup copy. The constructor resolves both paths
 * from the chosen type and calls Check. Only when Check detects corruption does it call Recovery,
 * which deletes the file, copies the backup over it and runs Check again on the result. The
 * outcome is left in State for callers to read after construction.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using Lorvolin.Bus.Asx.FW.RegistryLib;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// DBクラス
    /// </summary>
    public class DBDatafileRecovery
    {
        /// <summary>
        /// 状態：ファイルOK
        /// </summary>
        public const int DBFileOK = 0;

        /// <summary>
        /// 状態：ファイルリカバリ成功
        /// </summary>
        public const int DBFileRecoveryOK = 1;

        /// <summary>
        /// 状態：ファイルリカバリ失敗
        /// </summary>
        public const int DBFileRecoveryError = 2;


        /// <summary>
        /// 状態格納メンバ
        /// </summary>
        private int _state;

        /// <summary>
        /// 状態取得プロパティ
        /// </summary>
        public int State
        {
            get
            {
                // Stays DBFileOK, the int default 0, when the first check finds nothing wrong,
                // because the constructor only assigns it after a detected corruption.
                return _state;
            }
        }

        /// <summary>
        /// DBパス格納メンバ
        /// </summary>
        private string _dbPath = string.Empty;

        /// <summary>
        /// バックアップDBパス格納メンバ
        /// </summary>
        private string _recovPath = string.Empty;
        
        /// <summary>
        /// DB種類列挙子
        /// </summary>
        public enum DBFileType
        {
            ASDB,               // ASDBファイルの場合
            ASTLDB,             // ASTLDBファイルの場合
            ASHDDINFODB         // ASHDDINFODBファイルの場合
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dbType">対象DB</param>
        public DBDatafileRecovery(DBFileType dbType)
        {
            // Each path is the common application data folder followed by whichever of the two
            // relative paths RegistryMove.FileMoveInstallPass returns. The backup sits beside the
            // database with a .bak extension.
            switch (dbType)
            {
                case DBFileType.ASDB:
                    _dbPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData)
                        + RegistryMove.FileMoveInstallPass(
                        @"\Lorvolin\ASM300\db\asdb.db",
                        @"\i-PRO\ASM300\db\asdb.db");
                    _recovPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData)
                        + RegistryMove.FileMoveInstallPass(
                        @"\Lorvolin\ASM300\db\asdb.bak",
                        @"\i-PRO\ASM300\db\asdb.bak"); ;
                    break;
                case DBFileType.ASTLDB:
                    _dbPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData)
                        + RegistryMove.FileMoveInstallPass(
                        @"\Lorvolin\ASM300\db\astldb.db",
                        @"\i-PRO\ASM300\db\astldb.db");
                    _recovPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData)
                        + RegistryMove.FileMoveInstallPass(
                        @"\Lorvolin\ASM300\db\astldb.bak",
                        @"\i-PRO\ASM300\db\astldb.bak"); ;
                    break;
                case DBFileType.ASHDDINFODB:
                    _dbPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData)
                        + RegistryMove.FileMoveInstallPass(
                        @"\Lorvolin\ASM300\db\ashddInfo.db",
                        @"\i-PRO\ASM300\db\ashddInfo.db");
                    _recovPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData)
                        + RegistryMove.FileMoveInstallPass(
                        @"\Lorvolin\ASM300\db\ashddInfo.bak",
                        @"\i-PRO\ASM300\db\ashddInfo.bak");
                    break;
                // An unlisted value leaves both paths empty before Check runs.
                default:
                    break;
            }

            // Example: for ASDB with a corrupt asdb.db, Check sees error code 11 and returns true.
            // Recovery then copies asdb.bak in, and the Check on that copy returns false, so State
            // becomes DBFileRecoveryOK.
            if (Check())
            {
                // Recovery returns the result of checking the restored copy, so true here means
                // the copy is damaged as well or no backup exists.
                if (Recovery())
                {
                    _state = DBFileRecoveryError;
                }
                else
                {
                    _state = DBFileRecoveryOK;
                }
            }
        }

        /// <summary>
        /// ファイルチェックメソッド
        /// </summary>
        /// <returns>判定結果</returns>
        private bool Check()
        {
            // False means no corruption was detected, either after a successful open and query or
            // after any SQLite error other than the two codes below. Exceptions that are not
            // SQLiteException are not caught; they leave the method once the finally block has
            // closed the connection.
            bool ret = false;

            // DB接続
            SQLiteConnection conn = new SQLiteConnection();
            DataTable dt = new DataTable();

            try
            {
                // DB設定
                SQLiteConnectionStringBuilder conn_sb = new SQLiteConnectionStringBuilder()
                {
                    DataSource = _dbPath,     // データベースファイル
                    Version = 3,        // データベースのバージョン
                    ForeignKeys = true, // 外部キー制約を有効にする
                    DateTimeKind = DateTimeKind.Utc,
                };

                // Replaces the placeholder connection created above, so the finally block still
                // has an object to close if this line throws.
                conn = new SQLiteConnection(conn_sb.ToString());
                conn.Open();

                // テーブル一覧取得
                SQLiteDataAdapter adapter = new SQLiteDataAdapter("select name from sqlite_master where type='table'", conn);
                // The query makes SQLite read the file's schema; the returned rows themselves are
                // not used.
                adapter.Fill(dt);
            }
            catch (System.Data.SQLite.SQLiteException ex)
            {
                // Only these two result codes count as a damaged file; every other SQLite error
                // reports the file as fine.
                if (ex.ErrorCode == 11 || ex.ErrorCode == 26)
                {
                    ret = true;     // SQLITE_CORRUPT=11 SQLITE_NOTADB=26
                }
                else
                {
                    ret = false;
                }

                // Every SQLiteException is logged, including ones not treated as corruption.
                Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("DBDatafileCheck", FW.APLogLib.APLog.LogLevel.Error, "Check() ex.Message=" + ex.Message.ToString() + " ex.StackTrace=" + ex.StackTrace.ToString() + " ex.Source=" + ex.Source.ToString());
            }
            finally
            {
                conn.Close();
            }

            return ret;
        }

        /// <summary>
        /// リカバリ処理メソッド
        /// </summary>
        /// <returns>リカバリ後のファイルチェック結果</returns>
        private bool Recovery()
        {
            bool ret = false;
            
            // The damaged file is deleted first because File.Copy without an overwrite flag fails
            // when the destination exists. File.Delete does not fail when the file is already
            // missing.
            try
            {
                // 現行DBを削除
                System.IO.File.Delete(_dbPath);

                if (System.IO.File.Exists(_recovPath))
                {
                    // バックアップDBを現行DBにコピー
                    System.IO.File.Copy(_recovPath, _dbPath);
                }
                else
                {
                    // With no backup the damaged file is already gone, and true makes the
                    // constructor record DBFileRecoveryError.
                    return true;
                }

                // Checks the restored copy by the same rules, so a backup that is itself corrupt
                // yields true and the constructor records DBFileRecoveryError.
                ret = Check();
            }
            catch
            {
                // Any exception from deleting, copying or the second check lands here and returns
                // false, the same value as a successful restore.
                return false;
            }

            return ret;
        }

    }
}
