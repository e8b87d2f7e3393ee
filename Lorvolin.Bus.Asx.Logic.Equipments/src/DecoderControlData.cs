/*
 * Carries the result of a decoder status request: an overall Result that starts as Ng, a screen
 * number, and a list of error numbers. It also holds DecoderControlAreaItem entries keyed by area
 * number. Areas can only be added, never replaced or removed. GetAreaInfo returns null for an
 * unknown area instead of throwing.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// デコーダ状態取得完了イベントパラメータ
    /// </summary>
    public class DecoderControlData {
        /// <summary>
        /// デコーダ状態取得結果
        /// </summary>
        /// <see cref="DecoderControlResult"/>
        private DecoderControlResult _decoderStatusResult = DecoderControlResult.Ng;

        /// <summary>
        /// 領域情報
        /// </summary>
        private System.Collections.Generic.Dictionary<int, DecoderControlAreaItem> _dicAreaInfo = new System.Collections.Generic.Dictionary<int, DecoderControlAreaItem>();

        /// <summary>
        /// 結果
        /// </summary>
        public DecoderControlResult Result
        {
            get
            {
                return _decoderStatusResult;
            }
            set
            {
                _decoderStatusResult = value;
            }
        }

        /// <summary>
        /// 取得した画面の最終番号
        /// </summary>
        private int _screen;

        /// <summary>
        /// 取得した画面の最終番号
        /// </summary>
        public int Screen
        {
            get
            {
                return _screen;
            }
            set
            {
                _screen = value;
            }
        }

        /// <summary>
        /// 取得した全エラー情報 リスト
        /// </summary>
        private System.Collections.Generic.List<int> _errorNumberList = new System.Collections.Generic.List<int>();

        /// <summary>
        /// 取得した全エラー情報 リスト
        /// </summary>
        public
            System.Collections.Generic.List<int> ErrorNumberList
        {
            get
            {
                return _errorNumberList;
            }
            set
            {
                // The list is replaced without any check, so a null value set here is what later
                // readers receive.
                _errorNumberList = value;
            }
        }

        /// <summary>
        /// デコーダ状態取得完了イベントパラメータのコンストラクタ
        /// </summary>
        public DecoderControlData()
        {
            // This repeats the field initializer, so a new object always reports Ng until Result
            // is set.
            _decoderStatusResult = DecoderControlResult.Ng;
        }

        /// <summary>
        /// 領域情報追加
        /// </summary>
        /// <param name="areaNo">領域no.</param>
        /// <param name="item">領域情報</param>
        /// <returns>
        /// True/False
        /// </returns>
        public bool AddAreaInfo( int areaNo ,
            DecoderControlAreaItem item )
        {
            // A duplicate area number returns false and keeps the first item. For example,
            // AddAreaInfo(1, a) returns true, AddAreaInfo(1, b) returns false, and GetAreaInfo(1)
            // still returns a.
            if( this._dicAreaInfo.ContainsKey( areaNo ) )
            {
                return false;
            }

            this._dicAreaInfo.Add( areaNo , item );

            return true;
        }

        /// <summary>
        /// 領域情報取得
        /// </summary>
        /// <param name="areaNo">領域no.</param>
        /// <returns>
        /// 領域情報
        ///</returns>
        public DecoderControlAreaItem GetAreaInfo( int areaNo )
        {
            // A missing area gives null, but so does an area that was added with a null item, so
            // null alone does not tell the two apart.
            if( this._dicAreaInfo.ContainsKey( areaNo ) == false )
            {
                return null;
            }

            return this._dicAreaInfo[ areaNo ];
        }
    }
}
