/*
 * Holds the outcome of a call to the SDDl CGI: the call result, the collection of response block
 * items and an integer result code. All three come from the constructor and are read-only
 * afterwards. Dispose clears the shared item collection but leaves Result and Error readable.
 */
using System;
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>SDDl.cgiへ送信した時の結果。</summary>
    public class SDDlData : IDisposable
    {
        private CatalogInfoCallCgiResult _result;
        private System.Collections.ObjectModel.Collection<SDDlItem> _SDDlItems;
        private int _error;

        /// <summary>コンストラクター。</summary>
        public SDDlData(CatalogInfoCallCgiResult result, Collection<SDDlItem> SDDlItems, int error)
        {
            _result = result;
            _SDDlItems = SDDlItems;
            // Stored without interpretation; the meaning of each code is left to the caller.
            _error = error;
        }

        /// <summary>SDDl.cgiアクセスの結果。</summary>
        public CatalogInfoCallCgiResult Result
        {
            get { return _result; }
        }

        /// <summary>SDDl.cgiアクセスのブロック結果リスト。</summary>
        public Collection<SDDlItem> Items
        {
            get { return _SDDlItems; }
        }

        /// <summary>SDDl.cgiアクセスのリザルトコードのブロック結果。</summary>
        public int Error
        {
            get { return _error; }
        }

        /// <summary>リソースを開放する。</summary>
        public void Dispose()
        {
            if (_SDDlItems != null)
            { _SDDlItems.Clear(); }
        }
    }
}
