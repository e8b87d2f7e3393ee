using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// AsDBと連携するインターフェースクラス
    /// </summary>
    public interface ISequenceList : ICommand
    {
        /// <summary>
        /// シーケンスリスト情報を取得する
        /// </summary>
        /// <param name="sequenceListData">シーケンスリスト情報</param>
        /// <returns>処理結果</returns>
        int GetSequenceList(out Collection<SequenceListModel> sequenceListData);
    }
}
