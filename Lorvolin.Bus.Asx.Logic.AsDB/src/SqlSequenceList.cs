/*
 * Builds the sequence list with each sequence's camera groups attached in the order they were
 * registered. It first loads every camera group through SqlCamera.CameraGroupExecTrans on the
 * caller's connection and indexes them by GroupSeq. It then walks one joined, sorted query and
 * starts a new SequenceListModel whenever SEQUENCE_SEQ changes. When SettingExec is true,
 * sequences left with no groups are dropped, and the finished list replaces SequenceListModels in
 * a single assignment.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data.SQLite;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// 作業リスト（シーケンス）一覧取得処理。T_MSEQUENCE_GRP / T_MSEQUENCE_GRP_INFO の各シーケンスに、
    /// 登録順（INS_COUNT）のカメラグループ（SqlCamera.CameraGroupExecTrans の内容）を付けて返します。
    /// </summary>
    public class SqlSequenceList : Component
    {
        /// <summary>
        /// The LEFT OUTER JOIN keeps sequences that have no group rows; for those, GROUP_SEQ comes
        /// back NULL. Sorting by name and then SEQUENCE_SEQ keeps all rows of one sequence next to
        /// each other even when two sequences share a name, which the grouping loop depends on.
        /// INS_COUNT sets the order of the groups within a sequence.
        /// </summary>
        private const string SQL_SEQUENCE_LIST =
            "SELECT s.SEQUENCE_SEQ, s.SEQUENCE_NAME, i.GROUP_SEQ FROM T_MSEQUENCE_GRP s " +
            "LEFT OUTER JOIN T_MSEQUENCE_GRP_INFO i ON i.SEQUENCE_SEQ = s.SEQUENCE_SEQ " +
            "ORDER BY s.SEQUENCE_NAME, s.SEQUENCE_SEQ, i.INS_COUNT";

        private Collection<SequenceListModel> _sequenceListModels = new Collection<SequenceListModel>();

        /// <summary>
        /// 起動中の作業リストのみ取る（true）か、設定変更可能な作業リスト（false）か。
        /// </summary>
        public bool SettingExec { get; set; }

        /// <summary>シーケンスリスト</summary>
        public Collection<SequenceListModel> SequenceListModels
        {
            get { return this._sequenceListModels; }
        }

        /// <summary>
        /// シーケンスリストを取得します。SettingExec が true のときはグループが 1 件もない作業リストを除きます。
        /// </summary>
        public void SequenceListExecTrans(SQLiteDBConnection connection)
        {
            APLog.Print("AsDB", APLog.LogLevel.DEBUG, "SqlSequenceList.SequenceListExecTrans()");
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // If two entries share a GroupSeq, the later one overwrites the earlier one instead of
            // throwing.
            Dictionary<int, CameraGroupModel> groups = new Dictionary<int, CameraGroupModel>();
            using (SqlCamera sqlCamera = new SqlCamera())
            {
                sqlCamera.CameraGroupExecTrans(connection);
                foreach (CameraGroupModel group in sqlCamera.CameraGroupModels)
                {
                    groups[group.GroupSeq] = group;
                }
            }

            Collection<SequenceListModel> list = new Collection<SequenceListModel>();
            using (SQLiteCommand cmd = new SQLiteCommand(SQL_SEQUENCE_LIST))
            using (SQLiteDataReader reader = connection.ExecQuery(cmd, 0, 1000))
            {
                SequenceListModel current = null;
                while (reader.Read())
                {
                    int sequenceSeq = Convert.ToInt32(reader["SEQUENCE_SEQ"]);
                    // A sequence's rows are contiguous, so a change of SEQUENCE_SEQ starts a new
                    // model. Example: rows (A,1,10), (A,1,12) and (B,2,NULL) give A with groups 10
                    // and 12, and B with an empty group list.
                    if (current == null || current.SequenceSeq != sequenceSeq)
                    {
                        current = new SequenceListModel();
                        current.SequenceSeq = sequenceSeq;
                        current.SequenceName = Convert.ToString(reader["SEQUENCE_NAME"]);
                        current.SeqCameraGroupData = new Collection<CameraGroupModel>();
                        list.Add(current);
                    }
                    if (reader["GROUP_SEQ"] != DBNull.Value)
                    {
                        CameraGroupModel group;
                        // A GROUP_SEQ that is missing from the camera group map is skipped without
                        // notice, so such a sequence can still end up with zero groups.
                        if (groups.TryGetValue(Convert.ToInt32(reader["GROUP_SEQ"]), out group))
                        {
                            current.SeqCameraGroupData.Add(group);
                        }
                    }
                }
            }

            if (this.SettingExec)
            {
                // The loop walks backwards so that RemoveAt does not shift entries that have not
                // yet been checked.
                for (int i = list.Count - 1; i >= 0; i--)
                {
                    if (list[i].SeqCameraGroupData.Count == 0)
                    {
                        list.RemoveAt(i);
                    }
                }
            }
            // The new list is swapped in only after the query and the filtering finish. If
            // anything throws earlier, the previous list stays visible.
            this._sequenceListModels = list;
        }
    }
}
