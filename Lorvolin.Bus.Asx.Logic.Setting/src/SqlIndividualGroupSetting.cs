/*
 * Inserts and deletes the group SEQ rows of T_MINDIVIDUAL_GRP for a caller that fills a collection
 * property first and then passes an open SQLiteDBConnection. The insert and delete commands are
 * built once in the constructor and reused, with only the @groupSeq value rebound for each row.
 * DataConfirmation reports whether the last add or update finished. The two update methods change
 * nothing in the table: they only log and report failure. The per-user read always returns an
 * empty list, because the table has no user column.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 個人グループ（T_MINDIVIDUAL_GRP）のDBアクセスクラスです (IndividualGroupSetting in Setting.cs).
    /// The table holds only GROUP_SEQ (the camera-group number SqlGroupSetting keeps clear of), so
    /// adding and deleting a group SEQ is what can be done; nothing ties a row to a user or an
    /// order, and the update and per-user read report that they could not be done.
    /// </summary>
    public class SqlIndividualGroupSetting : Component
    {
        /// <summary>
        /// The values DataConfirmation can take, as its property comment lists them.
        /// </summary>
        private const int RESULT_OK = 0;
        private const int RESULT_NG = -9999;

        /// <summary>
        /// These commands are shared by every call on this instance, so two calls must not run at
        /// once on the same object. Dispose releases them.
        /// </summary>
        private SQLiteCommand sqlInsertIndividualGroup;
        private SQLiteCommand sqlDeleteIndividualGroup;

        public SqlIndividualGroupSetting()
        {
            this.IndividualGroupSettingCollection = new Collection<IndividualGroupSettingModel>();
            this.IndividualGroupSeqCollection = new Collection<int>();
            this.IndividualGroupModels = new Collection<IndividualGroupModel>();
            // A new instance reports failure until an add has finished.
            this.DataConfirmation = RESULT_NG;

            this.sqlInsertIndividualGroup = new SQLiteCommand("INSERT INTO T_MINDIVIDUAL_GRP (GROUP_SEQ) VALUES (@groupSeq)");
            // The parameter is declared as a 4-byte Int32 with GROUP_SEQ as its source column.
            // Each loop below sets only its Value.
            this.sqlInsertIndividualGroup.Parameters.Add(new SQLiteParameter("@groupSeq", DbType.Int32, 4, "GROUP_SEQ"));
            this.sqlDeleteIndividualGroup = new SQLiteCommand("DELETE FROM T_MINDIVIDUAL_GRP WHERE GROUP_SEQ = @groupSeq");
            this.sqlDeleteIndividualGroup.Parameters.Add(new SQLiteParameter("@groupSeq", DbType.Int32, 4, "GROUP_SEQ"));
        }

        /// <summary>書き込む個人グループ</summary>
        public Collection<IndividualGroupSettingModel> IndividualGroupSettingCollection { get; set; }

        /// <summary>削除する個人グループSEQ</summary>
        public Collection<int> IndividualGroupSeqCollection { get; set; }

        /// <summary>取得対象のユーザーSEQ</summary>
        public int TargetUserSeq { get; set; }

        /// <summary>取得した個人グループ</summary>
        public Collection<IndividualGroupModel> IndividualGroupModels { get; set; }

        /// <summary>0 : 正常 -9999 : 異常</summary>
        public int DataConfirmation { get; set; }

        public void AddIndividualGroupSettingInfo(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SqlIndividualGroupSetting.AddIndividualGroupSettingInfo()");
            if (dbConnect == null) { throw new ArgumentNullException("dbConnect"); }

            // Failure is set before the loop, so if ExecCommand throws partway, DataConfirmation
            // stays NG. Rows already inserted are not rolled back here, because no transaction is
            // opened.
            this.DataConfirmation = RESULT_NG;
            foreach (IndividualGroupSettingModel group in this.IndividualGroupSettingCollection)
            {
                this.sqlInsertIndividualGroup.Parameters["@groupSeq"].Value = group.GroupSeq;
                dbConnect.ExecCommand(this.sqlInsertIndividualGroup);
            }
            // This is reached only after every row is written. An empty collection writes nothing
            // and still reports OK.
            this.DataConfirmation = RESULT_OK;
        }

        public void UpdateIndividualGroupSettingInfo(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SqlIndividualGroupSetting.UpdateIndividualGroupSettingInfo()");
            if (dbConnect == null) { throw new ArgumentNullException("dbConnect"); }

            // T_MINDIVIDUAL_GRP has no column besides the key: there is nothing to update.
            APLog.Print("AsDB", APLog.LogLevel.Error, "T_MINDIVIDUAL_GRP holds no individual group setting to update");
            // This method always reports failure and never touches the table.
            this.DataConfirmation = RESULT_NG;
        }

        public void UpdateIndividualGroupSettingOfListOfOrderInfo(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SqlIndividualGroupSetting.UpdateIndividualGroupSettingOfListOfOrderInfo()");
            if (dbConnect == null) { throw new ArgumentNullException("dbConnect"); }

            // T_MINDIVIDUAL_GRP has no display-order column.
            APLog.Print("AsDB", APLog.LogLevel.Error, "T_MINDIVIDUAL_GRP holds no display order to update");
            // Like the general update, this always reports failure and issues no SQL.
            this.DataConfirmation = RESULT_NG;
        }

        public void DeleteIndividualGroupSettingInfo(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SqlIndividualGroupSetting.DeleteIndividualGroupSettingInfo()");
            if (dbConnect == null) { throw new ArgumentNullException("dbConnect"); }

            // Delete leaves DataConfirmation as it was. A SEQ with no row deletes nothing, and an
            // empty collection issues no command.
            foreach (int groupSeq in this.IndividualGroupSeqCollection)
            {
                this.sqlDeleteIndividualGroup.Parameters["@groupSeq"].Value = groupSeq;
                dbConnect.ExecCommand(this.sqlDeleteIndividualGroup);
            }
        }

        public void GetIndividualGroupListForUserSeq(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "SqlIndividualGroupSetting.GetIndividualGroupListForUserSeq()");
            if (dbConnect == null) { throw new ArgumentNullException("dbConnect"); }

            // No column of T_MINDIVIDUAL_GRP names its user, so no group can be given to TargetUserSeq.
            this.IndividualGroupModels = new Collection<IndividualGroupModel>();
        }

        protected override void Dispose(bool disposing)
        {
            // The shared commands are disposed only on an explicit Dispose and not from a
            // finalizer.
            if (disposing)
            {
                this.sqlInsertIndividualGroup.Dispose();
                this.sqlDeleteIndividualGroup.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
