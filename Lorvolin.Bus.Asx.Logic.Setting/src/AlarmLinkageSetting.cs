/*
 * Each public method follows the same sequence: put the input into an SqlAlarmLinkage helper, run
 * one helper method as the callback of SQLiteDBConnection.ExecTransCommand, then read the outcome
 * from the helper's properties (AlarmLinkageCollection, DataConfirmation, DuplicationID). Add,
 * update and delete first replace the helper with a new instance, so each of these starts from
 * empty collections and unset result fields. The read method reuses whatever helper is current:
 * the one made by the constructor, or the one left by the last add, update or delete. Dispose
 * releases the helper that is current at that moment.
 */
using System;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// アクション設定クラス
    /// </summary>
    public class AlarmLinkageSetting : IDisposable
    {
        /// <summary>
        /// アクション設定のSQLクラス
        /// </summary>
        private SqlAlarmLinkage _sqlGroupLinkage;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AlarmLinkageSetting()
        {
            this._sqlGroupLinkage = new SqlAlarmLinkage();
        }

        /// <summary>
        /// アクション設定情報を取得する
        /// </summary>
        /// <param name="groupData">「アクション設定情報」オブジェクトのコレクションクラス</param>
        /// <returns>成功：0 失敗：1</returns>
        public int GetAlarmLinkageSetting(out Collection<AlarmLinkageModel> groupData)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "GroupSetting.GetGroupSetting()");

            // The result is read from the helper only after this call returns, so the callback
            // must run before AlarmLinkageCollection is read.
            SQLiteDBConnection.ExecTransCommand(new SQLiteDBConnection.ExecTransCommandCallback(this._sqlGroupLinkage.GetAlarmLinkageSettingExecTrans), 0, 1000, false);

            // The out value is whatever the helper's AlarmLinkageCollection property returns. It
            // is handed out even when it has no entries, in which case the method returns 1.
            groupData = this._sqlGroupLinkage.AlarmLinkageCollection;

            // The return value says only whether any entries came back: none gives 1 and one or
            // more gives 0.
            if (this._sqlGroupLinkage.AlarmLinkageCollection.Count == 0)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// アクション設定情報を追加する
        /// </summary>
        /// <param name="groupData">「アクション設定情報」オブジェクト</param>
        /// <param name="duplicationID">重複しているアクション設定ID</param>
        /// <returns>追加結果（重複：2）</returns>
        public int AddAlarmLinkageSetting(AlarmLinkageModel groupData, ref int duplicationID)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "GroupSetting.AddGroupSetting()");

            if (groupData == null)
            {
                throw new ArgumentNullException("groupData");
            }

            // A new helper holds only groupData in its collection, so DataConfirmation and
            // DuplicationID come from this call alone.
            this._sqlGroupLinkage = new SqlAlarmLinkage();
            this._sqlGroupLinkage.AlarmLinkageCollection.Add(groupData);

            SQLiteDBConnection.ExecTransCommand(new SQLiteDBConnection.ExecTransCommandCallback(this._sqlGroupLinkage.AddAlarmLinkageSettingInfo), 0, 1000, false);

            // duplicationID is a ref parameter and is written only when the result is 2. For any
            // other result it keeps the value the caller passed in.
            if (this._sqlGroupLinkage.DataConfirmation == 2)
            {
                duplicationID = this._sqlGroupLinkage.DuplicationID;
            }

            // The helper's DataConfirmation is passed back unchanged. This class gives meaning
            // only to the value 2, which means duplicate.
            return this._sqlGroupLinkage.DataConfirmation;
        }

        /// <summary>
        /// アクション設定情報を更新する
        /// </summary>
        /// <param name="groupData">「アクション設定情報」オブジェクト</param>
        /// <param name="duplicationID">重複しているアクション設定ID</param>
        /// <returns>更新結果（重複：2）</returns>
        public int UpdateAlarmLinkageSetting(AlarmLinkageModel groupData, ref int duplicationID)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "GroupSetting.UpdateGroupSetting()");

            if (groupData == null)
            {
                throw new ArgumentNullException("groupData");
            }

            // Same pattern as the add path: a new helper holding the single model, and results
            // read back from that helper after the callback.
            this._sqlGroupLinkage = new SqlAlarmLinkage();
            this._sqlGroupLinkage.AlarmLinkageCollection.Add(groupData);

            SQLiteDBConnection.ExecTransCommand(new SQLiteDBConnection.ExecTransCommandCallback(this._sqlGroupLinkage.UpdateAlarmLinkageSettingInfo), 0, 1000, false);

            if (this._sqlGroupLinkage.DataConfirmation == 2)
            {
                duplicationID = this._sqlGroupLinkage.DuplicationID;
            }

            return this._sqlGroupLinkage.DataConfirmation;
        }

        /// <summary>
        /// アクション設定情報を削除する
        /// </summary>
        /// <param name="cameraGroupSeq">削除するアクション設定のシーケンス番号</param>
        public void DeleteAlarmLinkageSetting(Collection<int> cameraGroupSeq)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "GroupSetting.DeleteGroupSetting()");

            if (cameraGroupSeq == null)
            {
                throw new ArgumentNullException("cameraGroupSeq");
            }


            // An empty collection is rejected before a helper is created or any database call
            // runs.
            if (cameraGroupSeq.Count == 0)
            {
                throw new ArgumentException("CameraGroupSeqCollection");
            }

            this._sqlGroupLinkage = new SqlAlarmLinkage();
            // The caller's collection is assigned directly as the list of sequence numbers that
            // the delete callback reads.
            this._sqlGroupLinkage.AlarmLinkageSeqCollection = cameraGroupSeq;

            SQLiteDBConnection.ExecTransCommand(new SQLiteDBConnection.ExecTransCommandCallback(this._sqlGroupLinkage.DeleteAlarmSettingInfo), 0, 1000, false);
        }

        /// <summary>
        /// アクション設定テーブルのクリーンアップ
        /// </summary>
        public void CleanupAlarmLinkageSetting()
        {
            // Only logs. No database work happens here.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "AlarmLinkageSetting.CleanupAlarmLinkageSetting()");
        }

        #region "Dispose処理"

        /// <summary>
        /// Disposeメソッド
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 各オブジェクトの開放
        /// </summary>
        /// <param name="disposing">ネイティブリソースとマネージリソースを開放もしくはマネージリソースのみ開放のフラグ</param>
        protected virtual void Dispose(bool disposing)
        {
            // When disposing is false, nothing is released.
            if (disposing)
            {
                if (this._sqlGroupLinkage != null)
                {
                    this._sqlGroupLinkage.Dispose();
                    // Clearing the field makes a second Dispose call skip the release.
                    this._sqlGroupLinkage = null;
                }
            }
        }

        #endregion
    }
}
