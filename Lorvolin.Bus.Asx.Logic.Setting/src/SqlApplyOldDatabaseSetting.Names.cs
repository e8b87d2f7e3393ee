/*
 * Supplies the enums and string helpers used when importing an old database, where each row is
 * carried as an INSERT statement. The VALUES list is split on commas and matched by position
 * against a comma-separated list of column names. GetTableValue cuts out the VALUES contents.
 * GetColumnValue and CheckValue read one column from it, and ConvertInsertValue rebuilds the whole
 * statement with one column replaced. ConvertBoolToInt combines these to turn a quoted True or
 * False into 1 or 0. The two ASM300 Lite version methods create a SqlMaintenance for each call and
 * pass the connection through.
 */
using System;
using System.Data.SQLite;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 旧データベース取り込みの値の名前と、書き出す INSERT 文（"INSERT INTO 表 (列,...) VALUES (値,...)"）
    /// の列の値を読み替える処理。値は WriteTableData と同じくカンマで区切る（値の中にカンマがない前提）。
    /// </summary>
    public partial class SqlApplyOldDatabaseSetting
    {
        /// <summary>処理結果（Result）</summary>
        private enum ReturnCode { NormalEnd = 0, AbnormalEnd = 1 }

        /// <summary>旋回台の有無（T_MCAMERA.PAN_TILT_TYPE）</summary>
        private enum TiltTypeValue { PAN_TILT = ConstantManager.PanTiltType.PanTiltOk, NO_PAN_TILT = ConstantManager.PanTiltType.Fixed }

        /// <summary>4ストリーム（T_MCAMERA.FOUR_STREAM_MODE）</summary>
        private enum FourStreamMode { FourStream = Equipments.FourStreamModeType.On, OtherAp = Equipments.FourStreamModeType.Off }

        /// <summary>FTP ポート番号</summary>
        private enum FtpPortNo { PORT_88 = 88 }

        /// <summary>取得形式（T_MCAMERA.GET_TARGET）。この版の登録は 0（機器）と 1（カメラ）だけを書き、低速モードで登録されたカメラはない。</summary>
        private enum GetTargetModeType { LowModeType = -1 }

        /// <summary>ストリーム種別（低速モードのカメラは自動）</summary>
        private enum StreamType { MultiStream = Equipments.StreamType.Auto }

        /// <summary>本体ライセンスの種類（ASM300Lite はライト版のカテゴリ）</summary>
        private enum ELicenceKeyOptionType { ASM300Lite = LicenceKeyManage.Category.LITE }

        /// <summary>ASM300 Lite の取込済 DB バージョン（SqlMaintenance のものを使う）</summary>
        private void GetASM300LiteVerInfo(SQLiteDBConnection connection, out string backupDbVersion)
        {
            // The SqlMaintenance is disposed as soon as this single call returns.
            using (SqlMaintenance sqlMaintenance = new SqlMaintenance())
            {
                sqlMaintenance.GetASM300LiteVerInfo(connection, out backupDbVersion);
            }
        }

        /// <summary>ASM300 Lite の取込済 DB バージョンを削除（SqlMaintenance のものを使う）</summary>
        private void delASM300LiteVerInfo(SQLiteDBConnection connection)
        {
            // As above, one disposable SqlMaintenance serves only this deletion on the given
            // connection.
            using (SqlMaintenance sqlMaintenance = new SqlMaintenance())
            {
                sqlMaintenance.delASM300LiteVerInfo(connection);
            }
        }

        /// <summary>INSERT 文の VALUES (...) の中身</summary>
        private static string GetTableValue(string insert)
        {
            // Expects the statement to contain ' VALUES (' and to end with ')'; the value text
            // starts just after the first such marker.
            int start = insert.IndexOf(" VALUES (", StringComparison.Ordinal) + " VALUES (".Length;
            // Drops the final closing parenthesis; for example, "INSERT INTO T (A,B) VALUES
            // (1,'x')" gives "1,'x'".
            return insert.Substring(start, insert.Length - start - 1);
        }

        /// <summary>列名の並び columnName で列 column に当たる値（列がなければ null）</summary>
        private static string GetColumnValue(string column, string tableValue, string columnName)
        {
            // The column's position in the name list selects the value, so a name must match
            // exactly, with no spaces around the commas.
            int index = Array.IndexOf(columnName.Split(','), column);
            string[] values = tableValue.Split(',');
            // A value list shorter than the column list gives null rather than throwing.
            return (index < 0 || index >= values.Length) ? null : values[index];
        }

        /// <summary>列 column の値が value か</summary>
        private static bool CheckValue(string tableName, string column, string tableValue, string columnName, string value)
        {
            // A missing column reads as null, which equals value only when value is also null.
            return GetColumnValue(column, tableValue, columnName) == value;
        }

        /// <summary>列 column の値を value に替えた INSERT 文（列がなければ null）</summary>
        private static string ConvertInsertValue(string tableName, string column, string tableValue, string columnName, string value)
        {
            int index = Array.IndexOf(columnName.Split(','), column);
            string[] values = tableValue.Split(',');
            if (index < 0 || index >= values.Length)
            {
                return null;
            }
            // Example: columns 'A,B', values '1,2', column B and value 9 give 'INSERT INTO T (A,B)
            // VALUES (1,9)'.
            values[index] = value;
            return "INSERT INTO " + tableName + " (" + columnName + ") VALUES (" + string.Join(",", values) + ")";
        }

        /// <summary>bool で読んだ列（'True' / 'False'）を 1 / 0 にした INSERT 文（bool 値でなければ null）</summary>
        private static string ConvertBoolToInt(string tableName, string column, string writeString, string columnName, string writeColumnData)
        {
            // Trailing commas are removed from writeString before writeColumnData is appended
            // directly, and the joined text is the value list that columnName indexes.
            string tableValue = writeString.TrimEnd(',') + writeColumnData;
            string value = GetColumnValue(column, tableValue, columnName);
            // Only the quoted forms 'True' and 'False' match, so 'True' becomes 1 in the rebuilt
            // statement; any other value, or a missing column, returns null.
            if (value == "'True'" || value == "'False'")
            {
                return ConvertInsertValue(tableName, column, tableValue, columnName, value == "'True'" ? "1" : "0");
            }
            return null;
        }
    }
}
