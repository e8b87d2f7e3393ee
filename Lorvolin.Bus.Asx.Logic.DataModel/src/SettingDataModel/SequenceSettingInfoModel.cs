/*
 * One entry of a sequence: it inherits every group field, including its own camera collection,
 * from GroupSettingModel and adds the entry's order number within the sequence.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// システムが作成するシーケンス表示順設定情報を保持するクラスです
    /// </summary>
    [Serializable()]
    public class SequenceSettingInfoModel : GroupSettingModel
    {
        #region メンバ変数
        private Int32 _orderSeq;
        #endregion

        #region プロパティ
        /// <summary>
        /// シーケンス内順序シーケンス番号
        /// </summary>
        /// <remarks> シーケンス内順序シーケンス番号 </remarks>
        public Int32 OrderSeq
        {
            set { _orderSeq = value; }
            get { return _orderSeq; }
        }
        #endregion
    }
}
