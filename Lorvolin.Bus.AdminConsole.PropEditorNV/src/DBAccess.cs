using System.Data;
using System.Data.SQLite;
using System.IO;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// エディタのデータベース（カメラ機種表 t_models、録画レート表 t_capacity、表示バージョン t_version）
    /// への接続
    /// </summary>
    public abstract class DBAccess
    {
        /// <summary>接続</summary>
        protected IDbConnection Connection { get; set; }
    }

    /// <summary>
    /// SQLite のデータベースへの接続：SQL ファイルの実行と検索
    /// </summary>
    public class SQLiteAccess : DBAccess
    {
        /// <param name="connectionString">SQLite の接続文字列</param>
        public SQLiteAccess(string connectionString)
        {
            SQLiteConnection connection = new SQLiteConnection(connectionString);
            connection.Open();
            Connection = connection;
        }

        /// <summary>
        /// SQL ファイルの文をすべて実行する（テーブル作成・初期データ）
        /// </summary>
        /// <param name="path">SQL ファイル（UTF-8）</param>
        public void ExecFromFile(string path)
        {
            using (SQLiteCommand command = new SQLiteCommand(File.ReadAllText(path), (SQLiteConnection)Connection))
            {
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 検索結果を table に読み込む
        /// </summary>
        public void SelectDB(DataTable table, string sql)
        {
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(sql, (SQLiteConnection)Connection))
            {
                adapter.Fill(table);
            }
        }
    }

    /// <summary>
    /// メモリ上の SQLite データベース（エディタの起動ごとに SQL ファイルから作る）
    /// </summary>
    public class DBMemAccess : SQLiteAccess
    {
        public DBMemAccess()
            : base("Data Source=:memory:")
        {
        }
    }
}
