/*
 * Manages sequence settings and their screen groups. Inputs are stored on one SqlSequenceSetting
 * helper, its methods are passed to SQLiteDBConnection.ExecTransCommand, and results are read back
 * from its properties. The helper is created with the object and reused by every call, and
 * CollectionSequenceSettingModels exposes the helper's collection directly. Adding and updating
 * first run a name-duplicate query through RepetitionSequenceNameCheck and write only when
 * RepetitionCount is zero. Integer results follow one scheme: 0 for success, 1 when a query yields
 * no rows or a confirm count is nonzero, and 2 when the name check finds a match.
 */
using System;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// シーケンス情報クラス
    /// </summary>
    public class SequenceSetting : IDisposable
    {

        private SqlSequenceSetting _sqlSequenceSetting;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SequenceSetting()
        {
            // Every method reuses this helper and assigns the inputs its callback needs just
            // before running it.
            _sqlSequenceSetting = new SqlSequenceSetting();

        }

        #region IDisposableメンバ

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // A second Dispose finds the field null and does nothing.
                if (_sqlSequenceSetting != null)
                {
                    _sqlSequenceSetting.Dispose();
                    _sqlSequenceSetting = null;
                }
            }
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// シーケンス情報設定取得
        /// </summary>
        public Collection<SequenceSettingModel> CollectionSequenceSettingModels
        {
            // Passes straight through to the helper, so callers read or replace whatever the
            // helper currently holds.
            get { return _sqlSequenceSetting.CollectionSequenceSettingModels; }
            set { _sqlSequenceSetting.CollectionSequenceSettingModels = value; }
        }

        #endregion

        /// <summary>
        /// シーケンス情報の取得
        /// </summary>
        /// <param name="sequenceList">シーケンスリストセッティングモデル</param>
        /// <returns>実行結果</returns>
        public int GetSequenceList(out Collection<SequenceSettingModel> sequenceList)
        {
            APLog.Print("TRACE", APLog.LogLevel.Detail, "SequenceSetting.GetSequenceList()");

            //DB情報取得
            SQLiteDBConnection.ExecTransCommand(_sqlSequenceSetting.SequenceListExecTrans);

            //要素確認
            sequenceList = _sqlSequenceSetting.CollectionSequenceSettingModels;
            // 0 when at least one sequence is returned and 1 for none; sequenceList is assigned in
            // both cases.
            if (sequenceList.Count != 0)
            {
                return 0;
            }
            
            return 1;
        }

        /// <summary>
        /// シーケンス情報の設定
        /// </summary>
        /// <param name="sequenceData">シーケンスモデル</param>
        /// <returns>実行結果</returns>
        public int AddSequenceInfo(SequenceSettingModel sequenceData)
        {
            APLog.Print("TRACE", APLog.LogLevel.Detail, "SequenceSetting.AddSequenceInfo()");

            if (sequenceData == null)
            {
                throw new ArgumentNullException("sequenceData");
            }
            // Starts as 2, the duplicate-name result, and changes to 0 only once the check passes.
            var returnValue = 2;

            //シーケンス名の重複確認
            this.RepetitionSequenceNameCheck(sequenceData);

            //登録済みの場合
            if (_sqlSequenceSetting.RepetitionCount > 0)
            {
                return returnValue;
            }

            // sequenceData reaches the helper only through RepetitionSequenceNameCheck, which put
            // it in SequenceSettingModels. AddSequenceDataExecTrans then runs on that same helper.
            returnValue = 0;

            //シーケンス情報追加
            SQLiteDBConnection.ExecTransCommand(_sqlSequenceSetting.AddSequenceDataExecTrans);

            return returnValue;
        }

        /// <summary>
        /// シーケンス情報の更新
        /// </summary>
        /// <param name="sequenceData">シーケンスモデル</param>
        /// <returns>実行結果</returns>
        public int UpdateSequenceInfo(SequenceSettingModel sequenceData)
        {
            APLog.Print("TRACE", APLog.LogLevel.Detail, "SequenceSetting.UpdateSequenceInfo()");

            if (sequenceData == null)
            {
                throw new ArgumentNullException("sequenceData");
            }
            // Same flow as AddSequenceInfo: a name match returns 2 without writing; otherwise
            // UpdateSequenceDataExecTrans runs on the helper that holds sequenceData, and 0 is
            // returned.
            var returnValue = 2;
            //シーケンス名の重複確認
            this.RepetitionSequenceNameCheck(sequenceData);

            //登録済みの場合
            if (_sqlSequenceSetting.RepetitionCount > 0)
            {
                return returnValue;
            }

            returnValue = 0;
            //シーケンス情報更新
            SQLiteDBConnection.ExecTransCommand(_sqlSequenceSetting.UpdateSequenceDataExecTrans);
            return returnValue;
        }

        /// <summary>
        /// シーケンス情報の削除
        /// </summary>
        /// <param name="sequenceData">シーケンスモデル</param>
        public void DeleteSequenceInfo(Collection<SequenceSettingModel> sequenceData)
        {
            APLog.Print("TRACE", APLog.LogLevel.Detail, "SequenceSetting.DeleteSequenceInfo()");

            if (sequenceData == null)
            {
                throw new ArgumentNullException("sequenceData");
            }

            // The whole collection is handed to the helper for DeleteSequenceDataExecTrans; an
            // empty collection is not rejected here.
            _sqlSequenceSetting.CollectionSequenceSettingModels = sequenceData;

            //シーケンス情報削除
            SQLiteDBConnection.ExecTransCommand(_sqlSequenceSetting.DeleteSequenceDataExecTrans);
        }

        /// <summary>
        /// シーケンス情報グループ取得
        /// </summary>
        /// <param name="screenCount"></param>
        /// <param name="groupList"></param>
        public int GetSequenceSettingGroupList(SettingScreenCount screenCount, out Collection<GroupSettingModel> groupList)
        {
            APLog.Print("TRACE", APLog.LogLevel.Detail, "SequenceSetting.GetSequenceSettingGroupList()");
            //引数確認
            if (screenCount == SettingScreenCount.TypeError)
            {
                // Only SettingScreenCount.TypeError is refused; every other member goes to the
                // helper as its integer value.
                throw new ArgumentNullException("screenCount/groupList");
            }

            _sqlSequenceSetting.ScreenCount = (int)screenCount;

            //DB情報取得
            SQLiteDBConnection.ExecTransCommand(_sqlSequenceSetting.GroupListExecTrans);
            // 0 when groups are found and 1 when none are; groupList is assigned in both cases.
            groupList = _sqlSequenceSetting.CollectionGroupSettingModels;
            //要素確認
            if (groupList.Count != 0)
            {
                return 0;
            }

            return 1;
        }

        /// <summary>
        /// システム設定で使用中のシーケンス情報の確認
        /// </summary>
        /// <param name="sequenceData">シーケンスモデル</param>
        public int ConfirmSystemSettingSequenceInfoUsage(Collection<SequenceSettingModel> sequenceData)
        {
            APLog.Print("TRACE", APLog.LogLevel.Detail, "SequenceSetting.ConfirmSequenceInfo()");

            if (sequenceData == null)
            {
                throw new ArgumentNullException("sequenceData");
            }

            // The three confirm methods share this shape and differ only in the callback. Each
            // returns 0 when ConfirmSequenceCount is 0 after the query and 1 otherwise.
            _sqlSequenceSetting.CollectionSequenceSettingModels = sequenceData;
            //DB情報シーケンス設定確認
            SQLiteDBConnection.ExecTransCommand(_sqlSequenceSetting.ConfirmSequenceDataExecTrans);

            if (_sqlSequenceSetting.ConfirmSequenceCount == 0)
            {
                return 0;
            }
            
            return 1;
        }

        /// <summary>
        /// システム設定で使用中のシーケンス情報の確認
        /// </summary>
        /// <param name="sequenceData">シーケンスモデル</param>
        public int ConfirmSystemSettingSequenceASE201InfoUsage(Collection<SequenceSettingModel> sequenceData)
        {
            APLog.Print("TRACE", APLog.LogLevel.Detail, "SequenceSetting.ConfirmSequenceInfoASE201()");

            if (sequenceData == null)
            {
                throw new ArgumentNullException("sequenceData");
            }

            // Same as ConfirmSystemSettingSequenceInfoUsage, but runs
            // ConfirmSequenceASE201DataExecTrans.
            _sqlSequenceSetting.CollectionSequenceSettingModels = sequenceData;
            //DB情報シーケンス設定確認
            SQLiteDBConnection.ExecTransCommand(_sqlSequenceSetting.ConfirmSequenceASE201DataExecTrans);

            if (_sqlSequenceSetting.ConfirmSequenceCount == 0)
            {
                return 0;
            }

            return 1;
        }

        /// <summary>
        /// システム設定で使用中のシーケンス情報の確認
        /// </summary>
        /// <param name="sequenceData">シーケンスモデル</param>
        public int ConfirmSystemSettingSequenceASE202InfoUsage(Collection<SequenceSettingModel> sequenceData)
        {
            APLog.Print("TRACE", APLog.LogLevel.Detail, "SequenceSetting.ConfirmSequenceInfoASE202()");

            if (sequenceData == null)
            {
                throw new ArgumentNullException("sequenceData");
            }

            // Same as ConfirmSystemSettingSequenceInfoUsage, but runs
            // ConfirmSequenceASE202DataExecTrans.
            _sqlSequenceSetting.CollectionSequenceSettingModels = sequenceData;
            //DB情報シーケンス設定確認
            SQLiteDBConnection.ExecTransCommand(_sqlSequenceSetting.ConfirmSequenceASE202DataExecTrans);

            if (_sqlSequenceSetting.ConfirmSequenceCount == 0)
            {
                return 0;
            }

            return 1;
        }
        /// <summary>
        /// シーケンス名の重複確認
        /// </summary>
        /// <param name="sequenceData">シーケンスモデル</param>
        private void RepetitionSequenceNameCheck(SequenceSettingModel sequenceData)
        {
            APLog.Print("TRACE", APLog.LogLevel.Detail, "SequenceSetting.RepetitionSequenceNameCheck()");

            //引数設定
            if (sequenceData == null)
            {
                throw new ArgumentNullException("sequenceData");
            }

            // Stores the single model on SequenceSettingModels. The caller reads RepetitionCount
            // once this returns, and its add or update runs on the same helper.
            _sqlSequenceSetting.SequenceSettingModels = sequenceData;

            //DB情報シーケンス名重複確認
            SQLiteDBConnection.ExecTransCommand(_sqlSequenceSetting.RepetitionSequenceNameCheckExecTrans);
        }
    }
}
