/*
 * Pairs the outcome of the Get_Secure_Info request with the parsed secure-info item. The outcome
 * can be reassigned later, while the item reference is fixed at construction and stored without a
 * null check.
 */
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// Get_Secure_Info.cgiのレスポンスデータです。
    /// </summary>
    public class GetSecureInfoData
    {
        private CatalogInfoCallCgiResult _result;
        private GetSecureInfoItem _getSecureInfoItem;

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        /// <param name="result"></param>
        /// <param name="getSecureInfoItem"></param>
        public GetSecureInfoData(CatalogInfoCallCgiResult result, GetSecureInfoItem getSecureInfoItem)
        {
            _result = result;
            // Held by reference, so later changes through the item's setters are visible through
            // Item.
            _getSecureInfoItem = getSecureInfoItem;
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
        public GetSecureInfoItem Item
        {
            get { return _getSecureInfoItem; }
        }
    }
}
