/*
 * Loads CroppingInformation entries from CroppingLayout.xml in the aplxml folder beside this
 * assembly and answers lookups by entry name. One instance is created lazily on first access to
 * Instance, and its private constructor calls Load, so read or parse errors are thrown from the
 * Instance getter. The entry list is static, so each Load replaces what every caller sees.
 */
using System.Collections.Generic;
using System.Xml;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.FW.Equipments
{
    /// <summary>
    /// クロッピングレイアウトを管理するクラス
    /// </summary>
    public class CroppingLayoutManager
    {
        private static object _syncRoot = new object();

        private static CroppingLayoutManager _instance;

        /// <summary>
        /// Computed when the type is initialized; setting XmlPathName before Instance is first used
        /// changes which file the initial load reads.
        /// </summary>
        private static string _fileName = GetApplicationXmlPath() + "\\CroppingLayout.xml";
        //読み込んだXMLリーダー格納用変数
        private XmlDocument _reader;
        
        //定数情報格納用変数
        private static List<CroppingInformation> _cropList;

        public static CroppingLayoutManager Instance
        {
            get
            {
                // The outer check skips the lock once an instance exists, and the inner check
                // stops two threads that both saw null from each constructing one.
                if (_instance == null)
                {
                    lock (_syncRoot)
                    {
                        if (_instance == null)
                        {
                            _instance = new CroppingLayoutManager();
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


        /// <summary>
        /// 定数情報をxmlから全て読み込む
        /// </summary>
        public void Load()
        {
            this._reader = new XmlDocument();
            // With no resolver, loading does not fetch external DTDs or entities named in the
            // file.
            this._reader.XmlResolver = null;
            // Replaced before the file is read, so a failure during Load leaves an empty or partly
            // filled list.
            _cropList = new List<CroppingInformation>();

            _reader.Load(_fileName);
            XmlDocument xmlDoc = (XmlDocument)this._reader.Clone();
            XmlNodeList nodes = xmlDoc.GetElementsByTagName("CroppingInfo");//dispcatalogの数分のノード取得
            for (int i = 0; i < nodes.Count; i++)
            {
                XmlElement element = (XmlElement)nodes.Item(i);
                CroppingInformation cropInfo;
                // Tested in this order: a name containing DispCatalogName keeps the value as text,
                // and one containing Color parses it as hexadecimal (FF8000 becomes 16744448).
                // Every other entry must hold a decimal integer, or int.Parse throws.
                if (element.GetAttribute("name").Contains("DispCatalogName"))
                {
                    //キー、CroppingName
                    cropInfo = new CroppingInformation(
                        element.GetAttribute("name"),
                       element.GetAttribute("value"));
                }else if (element.GetAttribute("name").Contains("Color")){
                    cropInfo = new CroppingInformation(
                                       element.GetAttribute("name"),
                                      System.Convert.ToInt32(element.GetAttribute("value"),16));
                    //色情報は16進数で記載し、intへ変換する。
                }
                else
                {
                    //キー、クロップ情報
                    cropInfo = new CroppingInformation(
                        element.GetAttribute("name"),
                        int.Parse(element.GetAttribute("value")));
                }
                _cropList.Add(cropInfo);
            }
        }

        /// <summary>
        /// intを取得
        /// </summary>
        /// <param name="key">キー名</param>
        public int GetAsInt(string key)
        {
            // Returns the Value of the first entry whose Name equals key exactly, so later
            // duplicates are ignored; no match throws ArgumentException.
            foreach (var ci in _cropList)
            {
                if (ci.Name == key)
                {
                    return ci.Value;
                }
            }
            throw new System.ArgumentException("キー名:" + key + "は定数定義xmlに存在しない");
        }

        /// <summary>
        /// Listを取得
        /// </summary>
        /// <param name="key">キー名</param>
        public List<string> GetAsStringList(string key)
        {
            // Collects cameraName from every matching entry; an unknown key yields an empty list
            // instead of an exception.
            List<string> list = new List<string>();

            foreach (var ci in _cropList)
            { 
                if(ci.Name == key)
                {
                    list.Add(ci.cameraName);
                }
            }
            return list;
        }



        public static string GetAssemblyPath()
        {
            // For example, an assembly at C:\app\bin\Fw.dll yields C:\app\bin, the text before the
            // last directory separator.
            string thisAssemblyPath = System.Reflection.Assembly.GetExecutingAssembly().Location;
            int lastIndex = thisAssemblyPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            return thisAssemblyPath.Substring(0, lastIndex);
        }

        public static string GetApplicationXmlPath()
        {
            return CroppingLayoutManager.GetAssemblyPath() + "\\aplxml";
        }

        /// <summary>
        /// 定数情報管理クラスのコンストラクタ
        /// </summary>
        private CroppingLayoutManager()
        {

            this.Load();
        }
    }
}
