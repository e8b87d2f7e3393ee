/*
 * Reads RS485target.xml from the application XML folder. It collects the product attribute of
 * every name element, in document order, into a string collection. Instance only creates the
 * object. Load must run first, otherwise RS485CameraCollection returns null, and each Load builds
 * a new collection.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml;

namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// RS485接続対応カメラリスト情報クラス
    /// </summary>
    public class RS485Camera
    {

        #region Fields

        private static object _syncRoot = new Object();
        private static RS485Camera _RS485Camera = null;
        private static string _fileName = ConstantManager.GetApplicationXmlPath() + "\\" + "RS485target.xml";

        private Collection<string> _rs485Cams;
        private XmlDocument _reader;
        #endregion

        #region  Constructros
        /// <summary>
        /// Initializes a new instance of the RS485Camera class.
        /// </summary>
        public RS485Camera()
        {

        }
        #endregion

        #region Public Methods
        /// <summary>
        /// ファイルロード
        /// </summary>
        public void Load()
        {
            _rs485Cams = new Collection<string>();
            _reader = new XmlDocument();
            // Load or parse failures propagate to the caller, leaving _rs485Cams as the empty
            // collection just created.
            _reader.Load(_fileName);

            string product;

            // XmlNodeListをコレクションへ追加
            XmlNodeList _Productos = ((XmlDocument)_reader.Clone()).GetElementsByTagName("name");
            for (int defCount = 0; defCount < _Productos.Count; defCount++)
            {
                product = ((XmlElement)_Productos.Item(defCount)).GetAttribute("product");
                // Repeated product names are added again, so the collection can hold duplicates.
                _rs485Cams.Add(product);
            }
        }

        /// <summary>
        /// コレクションの取得
        /// </summary>
        /// <returns>list</returns>
        public Collection<string> RS485CameraCollection()
        {
            // Returns the collection itself, not a copy. Callers share it and can change it until
            // Load replaces it.
            return _rs485Cams;
        }
        #endregion

        #region Properties
        /// <summary>
        /// インスタンスフィールドプロパティ
        /// </summary>
        public static RS485Camera Instance
        {
            // Double-checked locking creates one shared instance, though the public constructor
            // still allows other instances.
            get
            {
                if (_RS485Camera == null)
                {
                    lock (_syncRoot)
                    {
                        if (_RS485Camera == null)
                        {
                            _RS485Camera = new RS485Camera();
                        }
                    }
                }
                return _RS485Camera;
            }
        }
        #endregion
    }

}
