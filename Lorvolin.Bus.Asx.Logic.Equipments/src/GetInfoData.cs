/*
 * Pairs the outcome of the Get_Info request with the parsed item. Result can be reassigned later,
 * while the item is fixed at construction and stored without a null check.
 */
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// Get_Info.cgiのレスポンスデータです。
    /// </summary>
    public class GetInfoData
    {
        private CatalogInfoCallCgiResult _result;
        private GetInfoItem _getInfoItem;

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        /// <param name="result"></param>
        /// <param name="getInfoItem"></param>
        public GetInfoData(CatalogInfoCallCgiResult result, GetInfoItem getInfoItem)
        {
            _result = result;
            // Held by reference, so changes made through the item's setters are visible through
            // Item as well.
            _getInfoItem = getInfoItem;
        }

        /// <summary>
        /// 結果を取得・設定します。
        /// </summary>
        public CatalogInfoCallCgiResult Result
        {
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>
        /// Get_InfoアイテムをSstを取得します。
        /// </summary>
        public GetInfoItem Item
        {
            get { return _getInfoItem; }
        }
    }
}
