/*
 * Wraps the outcome of a catalog-info call for HDR items: a CatalogInfoCallCgiResult, the
 * collection of HdrInfoItem entries, and a flag for the camera-password item order. The
 * two-argument constructor leaves IsCameraPassProperty false. The three-argument constructor
 * chains to it and then sets the flag.
 */
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// HDR情報通知コマンドパラメータ
    /// </summary>
    public class HdrInfoData
    {
        /// <summary>
        /// HTTP結果
        /// </summary>
        private CatalogInfoCallCgiResult _result;

        /// <summary>
        /// HDR情報アイテム
        /// </summary>
        private System.Collections.ObjectModel.Collection<HdrInfoItem> _hdrInfoItems;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="result">HTTPステータスコード</param>
        /// <param name="hdrInfoItems">HDR情報アイテム</param>
        public HdrInfoData(CatalogInfoCallCgiResult result, System.Collections.ObjectModel.Collection<HdrInfoItem> hdrInfoItems)
        {
            this._result = result;
            // Only the reference is stored, so Items returns the very collection the caller passed
            // in, and later changes to it show through.
            this._hdrInfoItems = hdrInfoItems;
        }

        /// <summary>
        /// HTTP結果を取得する
        /// </summary>
        /// <summary>
        /// 録画装置がカメラのパスワードを返す形式（カメラ情報の項目の並びが違う）だったか
        /// </summary>
        public HdrInfoData(CatalogInfoCallCgiResult result, System.Collections.ObjectModel.Collection<HdrInfoItem> hdrInfoItems, bool isCameraPassProperty)
            : this(result, hdrInfoItems)
        {
            // Runs after the chained constructor, so the result and items are already stored when
            // the flag is set.
            this.IsCameraPassProperty = isCameraPassProperty;
        }

        /// <summary>
        /// The setter is private, so only the constructors can set it, and it defaults to false.
        /// </summary>
        public bool IsCameraPassProperty { get; private set; }

        /// <summary>
        /// Read-only: the result is fixed when the object is constructed.
        /// </summary>
        public CatalogInfoCallCgiResult Result
        {
            get
            {
                return this._result;
            }
        }

        /// <summary>
        /// HDR情報アイテムを取得する
        /// </summary>
        public System.Collections.ObjectModel.Collection<HdrInfoItem> Items
        {
            get
            {
                return this._hdrInfoItems;
            }
        }
    }
}
