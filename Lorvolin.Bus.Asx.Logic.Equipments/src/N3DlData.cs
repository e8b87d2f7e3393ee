/*
 * Holds the outcome of a call to the N3Dl CGI: the call result and the collection of response
 * bodies. The collection is stored by reference, and Dispose empties that same object, so any
 * other holder of it sees it cleared.
 */
using System;
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>N3Dl.cgiへ送信した時の結果。</summary>
    public class N3DlData : IDisposable
    {
        private CatalogInfoCallCgiResult _result;
        private System.Collections.ObjectModel.Collection<N3DlItem> _N3DlItems;

        /// <summary>コンストラクター。</summary>
        public N3DlData(CatalogInfoCallCgiResult result, Collection<N3DlItem> N3DlItems)
        {
            _result = result;
            _N3DlItems = N3DlItems;
        }

        /// <summary>N3Dl.cgiアクセスの結果。</summary>
        public CatalogInfoCallCgiResult Result
        {
            get { return _result; }
        }

        /// <summary>N3Dl.cgiアクセスの結果。</summary>
        public Collection<N3DlItem> Items
        {
            get { return _N3DlItems; }
        }

        /// <summary>リソースを開放する。</summary>
        public void Dispose()
        {
            // A null collection is tolerated.
            if (_N3DlItems != null)
            { _N3DlItems.Clear(); }
        }
    }
}
