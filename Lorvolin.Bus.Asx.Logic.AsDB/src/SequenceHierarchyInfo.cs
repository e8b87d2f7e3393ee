/*
 * Reads and replaces the sequence folder tree kept in two SQLite tables: folder rows with an ID, a
 * parent ID, a sibling position and a name, and placement rows that put a sequence into a folder
 * at a position. Each public method runs all its statements inside one
 * SQLiteDBConnection.ExecTransCommand callback and fills local lists, which reach the caller only
 * after the callback returns. Reading works one folder level at a time, or over all placements at
 * once. Writing always replaces the whole tree: both tables are emptied and then refilled from the
 * caller's lists. ReadSequence and AddSettings are the row mappers the methods share.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// シーケンスの階層（フォルダ）情報を読み書きするクラスです。グループ階層（T_MGROUP_HIERARCHY_*）と同じ形で、
    /// T_MSEQUENCE_HIERARCHY_SETTING（フォルダ）と T_MSEQUENCE_HIERARCHY_SEQUENCE（フォルダ内のシーケンス）に保存します。
    /// </summary>
    public class SequenceHierarchyInfo
    {
        /// <summary>
        /// Returns the children of one folder in sibling order. Because the root is asked for with
        /// parent 0, top-level folders are the rows stored with PARENT_HIERARCHY_ID 0.
        /// </summary>
        private const string SQL_GET_SETTING = "SELECT HIERARCHY_ID, PARENT_HIERARCHY_ID, LIST_OF_ORDER, NODE_NAME FROM T_MSEQUENCE_HIERARCHY_SETTING WHERE PARENT_HIERARCHY_ID = @parentID ORDER BY LIST_OF_ORDER";
        /// <summary>
        /// The INNER JOIN leaves out any placement whose SEQUENCE_SEQ has no row in
        /// T_MSEQUENCE_GRP, so such a placement stays in T_MSEQUENCE_HIERARCHY_SEQUENCE but never
        /// shows up in a folder listing.
        /// </summary>
        private const string SQL_GET_SEQUENCE = "SELECT A.SEQUENCE_SEQ, A.HIERARCHY_ID, A.LIST_OF_ORDER, B.SEQUENCE_NAME, B.SEQUENCE_DETAIL FROM T_MSEQUENCE_HIERARCHY_SEQUENCE A INNER JOIN T_MSEQUENCE_GRP B ON A.SEQUENCE_SEQ = B.SEQUENCE_SEQ WHERE A.HIERARCHY_ID = @hierarchyID ORDER BY A.LIST_OF_ORDER";
        /// <summary>
        /// There is no join and no ORDER BY, so rows come back in whatever order SQLite returns
        /// them and only ID, folder and position get filled. Callers that need an order must sort
        /// by HierarchyID and ListOfOrder themselves.
        /// </summary>
        private const string SQL_GET_ALL_SEQUENCE = "SELECT SEQUENCE_SEQ, HIERARCHY_ID, LIST_OF_ORDER FROM T_MSEQUENCE_HIERARCHY_SEQUENCE";
        /// <summary>
        /// Both deletes have no WHERE clause. Only SetSequenceHierarchyInfo uses them, to empty
        /// each table completely before refilling it.
        /// </summary>
        private const string SQL_DELETE_SETTING = "DELETE FROM T_MSEQUENCE_HIERARCHY_SETTING";
        private const string SQL_DELETE_SEQUENCE = "DELETE FROM T_MSEQUENCE_HIERARCHY_SEQUENCE";
        private const string SQL_ADD_SETTING = "INSERT INTO T_MSEQUENCE_HIERARCHY_SETTING (HIERARCHY_ID, PARENT_HIERARCHY_ID, LIST_OF_ORDER, NODE_NAME) VALUES (@hierarchyID, @parentID, @listOfOrder, @nodeName)";
        private const string SQL_ADD_SEQUENCE = "INSERT INTO T_MSEQUENCE_HIERARCHY_SEQUENCE (SEQUENCE_SEQ, HIERARCHY_ID, LIST_OF_ORDER) VALUES (@sequenceSeq, @hierarchyID, @listOfOrder)";

        /// <summary>
        /// 指定フォルダ直下のフォルダとシーケンスを取得します（0 はルート）。
        /// </summary>
        public int GetSequenceHierarchyInfo(int hierarchyID, out List<HierarchySettingModel> hierarchySetting, out List<HierarchySequenceModel> hierarchySequence)
        {
            APLog.Print("AsDB", APLog.LogLevel.DEBUG, "SequenceHierarchyInfo.GetSequenceHierarchyInfo()");
            List<HierarchySettingModel> settings = new List<HierarchySettingModel>();
            List<HierarchySequenceModel> sequences = new List<HierarchySequenceModel>();
            // Both queries run in the same callback, so the folder list and the sequence list come
            // from one pass over the database. The result lists are declared outside the anonymous
            // method because C# does not allow out parameters to be used inside one.
            SQLiteDBConnection.ExecTransCommand(delegate(SQLiteDBConnection connection)
            {
                using (SQLiteCommand cmd = new SQLiteCommand(SQL_GET_SETTING))
                {
                    cmd.Parameters.Add("@parentID", DbType.Int32).Value = hierarchyID;
                    using (SQLiteDataReader reader = connection.ExecQuery(cmd, 0, 1000))
                    {
                        while (reader.Read())
                        {
                            HierarchySettingModel model = new HierarchySettingModel();
                            // Convert.ToInt32 throws on a NULL column, so a NULL ID or order value
                            // in any row aborts the whole read and no lists are returned.
                            model.HierarchyID = Convert.ToInt32(reader["HIERARCHY_ID"]);
                            model.ParentID = Convert.ToInt32(reader["PARENT_HIERARCHY_ID"]);
                            model.ListOfOrder = Convert.ToInt32(reader["LIST_OF_ORDER"]);
                            model.NodeName = Convert.ToString(reader["NODE_NAME"]);
                            settings.Add(model);
                        }
                    }
                }
                using (SQLiteCommand cmd = new SQLiteCommand(SQL_GET_SEQUENCE))
                {
                    cmd.Parameters.Add("@hierarchyID", DbType.Int32).Value = hierarchyID;
                    using (SQLiteDataReader reader = connection.ExecQuery(cmd, 0, 1000))
                    {
                        while (reader.Read())
                        {
                            // ReadSequence fills the ID, the folder and the position. Name and
                            // detail exist only in this joined query, which is why they are set
                            // here and not in the shared mapper.
                            HierarchySequenceModel model = ReadSequence(reader);
                            model.SequenceName = Convert.ToString(reader["SEQUENCE_NAME"]);
                            model.SequenceDetail = Convert.ToString(reader["SEQUENCE_DETAIL"]);
                            sequences.Add(model);
                        }
                    }
                }
            }, 0, 1000);
            // These are assigned only after ExecTransCommand returns. If it throws, the exception
            // goes on to the caller and no partial lists are handed out.
            hierarchySetting = settings;
            hierarchySequence = sequences;
            // Always 0. Failures show up as exceptions, not as return codes.
            return 0;
        }

        /// <summary>
        /// フォルダに入っている全シーケンスを取得します。
        /// </summary>
        public int GetAllSequenceHierarchyInfo(out List<HierarchySequenceModel> hierarchySequence)
        {
            APLog.Print("AsDB", APLog.LogLevel.DEBUG, "SequenceHierarchyInfo.GetAllSequenceHierarchyInfo()");
            List<HierarchySequenceModel> sequences = new List<HierarchySequenceModel>();
            SQLiteDBConnection.ExecTransCommand(delegate(SQLiteDBConnection connection)
            {
                using (SQLiteCommand cmd = new SQLiteCommand(SQL_GET_ALL_SEQUENCE))
                using (SQLiteDataReader reader = connection.ExecQuery(cmd, 0, 1000))
                {
                    while (reader.Read())
                    {
                        sequences.Add(ReadSequence(reader));
                    }
                }
            }, 0, 1000);
            // Each model carries only SequenceID, HierarchyID and ListOfOrder. SequenceName and
            // SequenceDetail keep their defaults because this query joins no names.
            hierarchySequence = sequences;
            return 0;
        }

        /// <summary>
        /// 階層全体を置き換えます（両方のリストに全フォルダ・全シーケンスを渡すこと）。
        /// </summary>
        public int SetSequenceHierarchyInfo(List<HierarchySettingModel> hierarchySetting, List<HierarchySequenceModel> hierarchySequence)
        {
            APLog.Print("AsDB", APLog.LogLevel.DEBUG, "SequenceHierarchyInfo.SetSequenceHierarchyInfo()");
            // Both deletes and every insert run inside one ExecTransCommand callback, so the
            // caller must pass the complete tree: any folder or placement missing from the lists
            // is gone afterwards. A null list counts as empty, so passing null for both lists
            // clears the hierarchy.
            SQLiteDBConnection.ExecTransCommand(delegate(SQLiteDBConnection connection)
            {
                // Both tables are cleared before any insert, so every row present afterwards comes
                // from the passed lists and none is left over from the old tree.
                connection.ExecCommand(new SQLiteCommand(SQL_DELETE_SETTING), 0, 1000);
                connection.ExecCommand(new SQLiteCommand(SQL_DELETE_SEQUENCE), 0, 1000);
                // Folders are written before placements. Each placement's HierarchyID names one of
                // the folders written here.
                AddSettings(connection, SQL_ADD_SETTING, hierarchySetting);
                foreach (HierarchySequenceModel model in hierarchySequence ?? new List<HierarchySequenceModel>())
                {
                    // One new command is built per placement. SequenceID is stored in
                    // SEQUENCE_SEQ, the same column ReadSequence maps back to SequenceID.
                    SQLiteCommand cmd = new SQLiteCommand(SQL_ADD_SEQUENCE);
                    cmd.Parameters.Add("@sequenceSeq", DbType.Int32).Value = model.SequenceID;
                    cmd.Parameters.Add("@hierarchyID", DbType.Int32).Value = model.HierarchyID;
                    cmd.Parameters.Add("@listOfOrder", DbType.Int32).Value = model.ListOfOrder;
                    connection.ExecCommand(cmd, 0, 1000);
                }
            }, 0, 1000);
            return 0;
        }

        /// <summary>
        /// 階層フォルダを登録します（addSql: そのツリーの設定テーブルへの INSERT）。
        /// </summary>
        internal static void AddSettings(SQLiteDBConnection connection, string addSql, List<HierarchySettingModel> hierarchySetting)
        {
            // A null list inserts nothing. Rows go in in list order, but the folder query sorts by
            // the stored LIST_OF_ORDER, not by the order of insertion.
            foreach (HierarchySettingModel model in hierarchySetting ?? new List<HierarchySettingModel>())
            {
                // addSql must use the parameter names @hierarchyID, @parentID, @listOfOrder and
                // @nodeName, because those are the only ones bound here. Any other tree's INSERT
                // passed in must use the same four names.
                SQLiteCommand cmd = new SQLiteCommand(addSql);
                cmd.Parameters.Add("@hierarchyID", DbType.Int32).Value = model.HierarchyID;
                cmd.Parameters.Add("@parentID", DbType.Int32).Value = model.ParentID;
                cmd.Parameters.Add("@listOfOrder", DbType.Int32).Value = model.ListOfOrder;
                cmd.Parameters.Add("@nodeName", DbType.String).Value = model.NodeName;
                connection.ExecCommand(cmd, 0, 1000);
            }
        }

        /// <summary>
        /// Maps only the three columns that SQL_GET_SEQUENCE and SQL_GET_ALL_SEQUENCE both return.
        /// Both queries must keep the names SEQUENCE_SEQ, HIERARCHY_ID and LIST_OF_ORDER for this
        /// mapper to work.
        /// </summary>
        private static HierarchySequenceModel ReadSequence(SQLiteDataReader reader)
        {
            HierarchySequenceModel model = new HierarchySequenceModel();
            model.SequenceID = Convert.ToInt32(reader["SEQUENCE_SEQ"]);
            model.HierarchyID = Convert.ToInt32(reader["HIERARCHY_ID"]);
            model.ListOfOrder = Convert.ToInt32(reader["LIST_OF_ORDER"]);
            return model;
        }
    }
}
