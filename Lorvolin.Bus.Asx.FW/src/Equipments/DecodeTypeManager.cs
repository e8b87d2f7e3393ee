/*
 * Loads decoder settings from Camera_H264DecodeType.xml in the aplxml folder beside this assembly.
 * The settings are one default range and decoder type, plus a list pairing each DispCatalogName
 * with a decoder type. DecoderInfomation is the plain record for one list entry.
 * DecoderTypeManager is a lazily created single instance whose private constructor calls Load, so
 * the file is read on first access to Instance and errors surface there.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.FW.Equipments
{
    public class DecoderInfomation
    {
        #region フィールド定義

        private string _dispCatalog;
        private int _decodeType;

        #endregion

        #region プロパティー定義

        public string DispCatalog
        {
            get { return _dispCatalog; }
            set { _dispCatalog = value; }
        }

        public int DecodeType
        {
            get { return _decodeType; }
            set { _decodeType = value; }
        }

        #endregion

        #region 初期化処理

        public DecoderInfomation(string dispCatalogName, int decodeType)
        {
            _dispCatalog = dispCatalogName;
            _decodeType = decodeType;
        }

        #endregion
    }

    /// <summary>
    /// カメラのデコーダ種別を管理するクラス
    /// </summary>
    public class DecoderTypeManager
    {
        private static object _syncRoot = new object();

        private static DecoderTypeManager _instance;

        /// <summary>
        /// Computed at type initialization; XmlPathName must be set before Instance is first used
        /// for the initial load to read another file.
        /// </summary>
        private static string _fileName = GetApplicationXmlPath() + "\\Camera_H264DecodeType.xml";

        /// <summary>
        /// Stay 0 if the file has no DefaultDecorder element; on a repeated Load without one they
        /// keep their earlier values.
        /// </summary>
        private int _defRange;
        private int _defDec;

        //読み込んだXMLリーダー格納用変数
        private XmlDocument _reader;

        //定数情報格納用変数
        private static List<DecoderInfomation> _decList;

        /// <summary>
        /// Uses the same two-step null check around the lock as CroppingLayoutManager.Instance.
        /// </summary>
        public static DecoderTypeManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_syncRoot)
                    {
                        if (_instance == null)
                        {
                            _instance = new DecoderTypeManager();
                        }
                    }
                }

                return _instance;
            }
        }

        /// <summary>
        /// xmlファイルのパスを設定する
        /// </summary>
        public static string XmlPathName
        {
            get
            {
                return _fileName;
            }
            set
            {
                _fileName = value;
            }
        }

        public int DefaultRange
        {
            get { return _defRange; }
        }

        public int DefaultDecorder
        {
            get { return _defDec; }
        }

        /// <summary>
        /// Returns the shared static list itself, so a caller's changes are seen by everyone until
        /// the next Load installs a new list.
        /// </summary>
        public List<DecoderInfomation> DecoderInfoList
        {
            get { return _decList; }
        }

        /// <summary>
        /// 定数情報をxmlから全て読み込む
        /// </summary>
        public void Load()
        {
            this._reader = new XmlDocument();
            this._reader.XmlResolver = null;
            _decList = new List<DecoderInfomation>();

            _reader.Load(_fileName);
            XmlDocument xmlDoc = (XmlDocument)this._reader.Clone();

            //デフォルトデコーダの取得
            XmlNodeList defDecnodes = xmlDoc.GetElementsByTagName("DefaultDecorder");
            // Only the first DefaultDecorder element is used, because the break stops the loop
            // after it. Its Range and Type attributes must be decimal integers, or int.Parse
            // throws.
            for (int i = 0; i < defDecnodes.Count; i++)
            {
                XmlElement element = (XmlElement)defDecnodes.Item(i);

                _defRange = int.Parse(element.GetAttribute("Range"));
                _defDec = int.Parse(element.GetAttribute("Type"));

                break;
            }

            // Each DecorderInfo element becomes one entry in document order, and duplicates are
            // kept. A missing or non-numeric Type attribute throws, leaving the entries added so
            // far in the list.
            XmlNodeList nodes = xmlDoc.GetElementsByTagName("DecorderInfo");//dispcatalogの数分のノード取得

            for (int i = 0; i < nodes.Count; i++)
            {
                XmlElement element = (XmlElement)nodes.Item(i);

                DecoderInfomation cropInfo = new DecoderInfomation(
                    element.GetAttribute("DispCatalogName"),
                    int.Parse(element.GetAttribute("Type"))
                    );
                _decList.Add(cropInfo);
            }
        }

        public static string GetAssemblyPath()
        {
            string thisAssemblyPath = System.Reflection.Assembly.GetExecutingAssembly().Location;
            int lastIndex = thisAssemblyPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            return thisAssemblyPath.Substring(0, lastIndex);
        }

        public static string GetApplicationXmlPath()
        {
            return DecoderTypeManager.GetAssemblyPath() + "\\aplxml";
        }

        /// <summary>
        /// 定数情報管理クラスのコンストラクタ
        /// </summary>
        private DecoderTypeManager()
        {

            this.Load();
        }
    }
}
