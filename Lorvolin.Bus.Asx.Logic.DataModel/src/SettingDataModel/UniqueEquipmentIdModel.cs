/*
 * Carries the input and outcome of an installation number duplicate check: the equipment ID, an
 * integer result code and the changed installation number. The class does no checking itself; it
 * only holds the values that the checking code writes and reads.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// 設置番号重複チェックを保持するクラスです
    /// </summary>
    [Serializable()]
    public class UniqueEquipmentIdModel
    {
        #region メンバ変数
        /// <summary>
        /// ユニットID
        /// </summary>
        private Int32 _equipmentId;

        /// <summary>
        /// 確保番号重複チェック結果
        /// </summary>
        private Int32 _result;

        /// <summary>
        /// 変更設置番号
        /// </summary>
        private Int32 _tableNumber;
        #endregion

        #region プロパティ
        /// <summary>
        /// ユニットID
        /// </summary>
        public Int32 EquipmentId
        {
            set { this._equipmentId = value; }
            get { return this._equipmentId; }
        }

        /// <summary>
        /// 確保番号重複チェック結果
        /// </summary>
        public Int32 Result
        {
            set { this._result = value; }
            get { return this._result; }
        }

        /// <summary>
        /// 変更設置番号
        /// </summary>
        public int SetTableNumber
        {
            // Exposed as SetTableNumber although it both sets and gets _tableNumber.
            set { this._tableNumber = value; }
            get { return this._tableNumber; }
        }
        #endregion
    }
}
