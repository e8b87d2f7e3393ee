/*
 * Pairs the outcome of a summer-time information request with the SummerInfoItem it produced. Both
 * values are fixed by the constructor and read-only afterwards. Neither is checked, so Item may be
 * null whatever Result holds.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// サマータイム情報完了通知
    /// </summary>
    public class SummerInfoData
    {
        #region メンバ
        private CatalogInfoCallCgiResult _result;
        private SummerInfoItem _summerInfoItem;
        #endregion

        #region プロパティ
        /// <summary>
        /// サマータイム情報取得結果を取得する。
        /// </summary>
        public CatalogInfoCallCgiResult Result
        {
            get { return _result; }
        }

        /// <summary>
        /// サマータイム情報を取得する。
        /// </summary>
        public SummerInfoItem Item
        {
            get { return this._summerInfoItem; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="result">サマータイム情報取得結果</param>
        /// <param name="summerInfoItem">サマータイム情報</param>
        public SummerInfoData(CatalogInfoCallCgiResult result, SummerInfoItem summerInfoItem)
        {
            _result = result;
            _summerInfoItem = summerInfoItem;
        }
        #endregion
    }
}
