/*
 * Reads capabilitytarget.xml from the application XML folder. It collects the product attribute of
 * every name element, in document order, into a string collection. The Instance getter only
 * creates the object. Load must be called before ProductTypeCollection returns anything but null,
 * and each Load replaces the collection with a fresh one.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml;
using Lorvolin.Bus.Asx.FW.APLogLib;


namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// ProductType型クラス
    /// </summary>
    public class ProductType
    {
        #region フィールド

        private Collection<string> _products;
        private XmlDocument _reader;

        private static object _syncRoot = new Object();
        private static ProductType _ProductType = null;
        private static string _fileName = ConstantManager.GetApplicationXmlPath() + "\\" + "capabilitytarget.xml";

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ProductType()
        {
        }

        #endregion

        #region メソッド    
       
        /// <summary>
        /// ファイルロード
        /// </summary>
        public void Load()
        {
            _products = new Collection<string>();
            _reader = new XmlDocument();
            // There is no exception handling here, so a missing or malformed file propagates to
            // the caller. _products is then left as the new empty collection.
            _reader.Load(_fileName);

            string product;

            // XmlNodeListをコレクションへ追加
            XmlNodeList _Productos = ((XmlDocument)_reader.Clone()).GetElementsByTagName("name");
            for (int defCount = 0; defCount < _Productos.Count; defCount++)
            {
                product = ((XmlElement)_Productos.Item(defCount)).GetAttribute("product");
                // Repeated product values are added again, so the collection can hold duplicates.
                _products.Add(product);
            }
        }

        /// <summary>
        /// コレクションの取得
        /// </summary>
        /// <returns>list</returns>
        public Collection<string> ProductTypeCollection()
        {
            // Returns the collection itself, not a copy. A caller's changes show up for every
            // other caller until the next Load.
            return _products;
        }
         
        #endregion

        #region プロパティ

        /// <summary>
        /// インスタンスフィールドプロパティ
        /// </summary>
        public static ProductType Instance
        {
            // The constructor is public, so instances with their own collections can exist besides
            // this shared one.
            get
            {
                if (_ProductType == null)
                {
                    lock (_syncRoot)
                    {
                        if (_ProductType == null)
                        {
                            _ProductType = new ProductType();
                        }
                    }
                }
                return _ProductType;
            }
        }

        #endregion
    }
}
