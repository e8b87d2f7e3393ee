/*
 * Pairs a CGI call result with the collection of binary response bodies it produced. The
 * collection is kept by reference, so Dispose, which only clears it, also empties the caller's
 * collection object.
 */
using System;
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>バイナリデータを送信したCGIの結果。</summary>
    public class HttpBinData : IDisposable
    {
        private CatalogInfoCallCgiResult _result;
        private System.Collections.ObjectModel.Collection<HttpBinItem> _HttpBinItems;

        /// <summary>コンストラクター。</summary>
        public HttpBinData(CatalogInfoCallCgiResult result, Collection<HttpBinItem> HttpBinItems)
        {
            _result = result;
            _HttpBinItems = HttpBinItems;
        }

        /// <summary>Hdr.cgiアクセスの結果。</summary>
        public CatalogInfoCallCgiResult Result
        {
            get { return _result; }
        }

        /// <summary>Hdr.cgiアクセスの結果。</summary>
        public Collection<HttpBinItem> Items
        {
            get { return _HttpBinItems; }
        }

        /// <summary>リソースを開放する。</summary>
        public void Dispose()
        {
            // A null collection is tolerated, and repeated calls simply clear an already empty
            // list.
            if (_HttpBinItems != null)
            { _HttpBinItems.Clear(); }
        }
    }
}
