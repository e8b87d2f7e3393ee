/*
 * Fetches the sequence list models by running a transaction delegate owned by a SqlSequenceList
 * helper, then reading the models that helper holds. The overload taking settingExec stores its
 * flag on the helper before calling the parameterless overload, so the flag stays in effect for
 * later calls that do not pass one. Dispose releases the helper, and the class must not be used
 * after that.
 */
using System;
using System.Collections.ObjectModel;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    ///　作業リスト情報のSQL実行クラス
    /// </summary>
    public class SequenceList : ISequenceList, ICommand, IDisposable
    {
        /// <summary>
        /// Owned helper that Dispose sets to null, so SequenceListModels and GetSequenceList
        /// dereference null if called after disposal.
        /// </summary>
        private SqlSequenceList scSeqList = new SqlSequenceList();

        /// <summary>
        /// シーケンスリストのリストを取得
        /// </summary>
        public Collection<SequenceListModel> SequenceListModels
        {
            get { return this.scSeqList.SequenceListModels; }
        }

        /// <summary>
        /// シーケンスリストリストを取得する
        /// </summary>
        /// <param name="sequenceListData">[OUT]シーケンスリストリストの情報</param>
        /// <param name="settingExec">起動中の作業リストのみ取るならtrue 設定変更可能な作業リストはfalse</param>
        /// <returns>取得結果 0:正常 1:異常 </returns>
        public int GetSequenceList(out Collection<SequenceListModel> sequenceListData, bool settingExec)
        {
            // The flag stays set on the shared helper, so later calls to the parameterless
            // overload reuse it.
            this.scSeqList.SettingExec = settingExec;
            return this.GetSequenceList(out sequenceListData);
        }

        /// <summary>
        /// シーケンスリストリストを取得する
        /// </summary>
        /// <param name="sequenceListData">[OUT]シーケンスリストリストの情報</param>
        /// <returns>取得結果 0:正常 1:異常または対象データなし</returns>
        public int GetSequenceList(out Collection<SequenceListModel> sequenceListData)
        {
            APLog.Print("AsDB", APLog.LogLevel.DEBUG, "SequenceList.GetSequenceList()");

            int iResult = 1;
            // Starts as a fresh empty collection so the out value is never null, even when no data
            // comes back.
            sequenceListData = new Collection<SequenceListModel>();

            // トランザクション開始
            SQLiteDBConnection.ExecTransCommand(this.scSeqList.SequenceListExecTrans, 0, 1000, false);

            // 作業リストの情報を返却
            if (this.scSeqList.SequenceListModels.Count == 0)
            {
                // An empty result reports 1, the same code as a failure, so callers cannot tell
                // the two apart.
                iResult = 1;
            }
            else
            {
                // Hands back the helper's own collection reference rather than a copy, so caller
                // changes are also seen through SequenceListModels.
                sequenceListData = this.scSeqList.SequenceListModels;
                iResult = 0;
            }

            return iResult;
        }

        #region Disposeメソッド

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.scSeqList != null)
                {
                    this.scSeqList.Dispose();
                    this.scSeqList = null;
                }
            }
        }

        #endregion
    }
}
