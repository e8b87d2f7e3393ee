/*
 * Reads FishEyeCamera.xml from the aplxml folder beside the executing assembly. It answers
 * questions about camera display names: mic linkage, dewarp support, the single PTZ restriction
 * and 5M or 9M model membership. It also serves named constants as strings, ints or floats.
 * Instance creates the one object under a double-checked lock, and the constructor calls Load;
 * Load is public and rebuilds every collection from the file, so calling it again reloads.
 * XmlPathName changes the path used by later Load calls, including the first one if it is set
 * before Instance is read. Most name checks match by ordinal substring, so a configured name
 * matches any longer display name that contains it.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Xml;


namespace Lorvolin.Bus.Asx.FW.Equipments
{
    /// <summary>
    /// 魚眼カメラ情報を管理するクラス
    /// </summary>
    public class FishEyeCameraManager
    {
        /// <summary>
        /// XmlPathの値に対応したxmlのパス
        /// </summary>
        private static object _syncRoot = new Object();
        /// <summary>
        /// Static and settable through XmlPathName. The default is built once, when the type
        /// initializes.
        /// </summary>
        private static string _fileName = GetApplicationXmlPath() + "\\FishEyeCamera.xml";

        private XmlDocument _reader;
        private static FishEyeCameraManager _instance;
        /// <summary>
        /// This list, _defMicLink and _fCamMicLinkList are static and belong to the type, while the
        /// remaining collections are per instance; Load rewrites both kinds.
        /// </summary>
        private static List<FishEyeCameraInfomation> _fCamList;
        private static int _defMicLink;
        private static List<FishEyeCameraMicLinkageInformation> _fCamMicLinkList;
        private Dictionary<string, string> _constants;
        private List<string> _dewarpEnableCameraList;
        private List<string> _singlePTZRestrictedCameraList = new List<string>();

        #region プロパティ

        /// <summary>
        /// 本クラスのインスタンスを取得する
        /// </summary>
        public static FishEyeCameraManager Instance
        {
            get
            {
                // Double-checked locking. The outer test skips the lock once the instance exists,
                // and the inner test stops a thread that waited on the lock from building a second
                // instance.
                if (_instance == null)
                {
                    lock (_syncRoot)
                    {
                        if (_instance == null)
                        {
                            _instance = new FishEyeCameraManager();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// パスを管理する値
        /// </summary>
        public static string XmlPathName
        {
            get { return _fileName; }
            // Setting the path does not reload anything; the new path is read on the next Load
            // call.
            set { _fileName = value; }
        }

        /// <summary>
        /// 魚眼カメラ情報のリスト
        /// </summary>
        public List<FishEyeCameraInfomation> FishEyeInfoList
        {
            // Returns the live list, not a copy. Load swaps in a new list, so a reference taken
            // before a reload keeps the old entries.
            get { return _fCamList; }
        }

        /// <summary>
        /// デフォルトマイク連動種別
        /// </summary>
        public int DefaultMicLinkage
        {
            // Stays 1 unless the file contains a DefaultMicLinkage element. IsMicLinkableCamera
            // treats any nonzero value as linked by default.
            get { return _defMicLink; }
        }

        /// <summary>
        /// マイク連動可能カメラ情報
        /// </summary>
        public List<FishEyeCameraMicLinkageInformation> MicLinkageInfoList
        {
            get { return _fCamMicLinkList; }
        }

        #endregion プロパティ

        /// <summary>
        /// 初期化処理
        /// </summary>
        private FishEyeCameraManager()
        {
            Load();
        }

        #region IsMicLinkableCamera

        /// <summary>
        /// 指定されたカメラ名が、マイク連動可能カメラであるかどうかを判定する
        /// </summary>
        /// <param name="dispCatalogName">機材名(表示用の機材名)</param>
        /// <returns>true：マイク連動可能カメラである / false：マイク連動可能カメラでない</returns>
        public bool IsMicLinkableCamera(string dispCatalogName)
        {
            // The result starts from the default linkage type. It is then overridden by the first
            // MicLinkageInfo entry, in file order, whose display name occurs inside
            // dispCatalogName. Both values are read through Instance, which is this same object
            // once it exists. Example: with a default of 1 and a matching entry of type 0, the
            // result is false; with no matching entry it stays true.
            bool isMicLink = false;

            // デフォルト設定
            if (Instance.DefaultMicLinkage != 0)
            {
                isMicLink = true;
            }

            // 例外カメラ
            foreach (var camInfo in Instance.MicLinkageInfoList)
            {
                // 指定機種とマイク連動可能カメラの表示名が一致
                if (dispCatalogName.Contains(camInfo.DispCatalog))
                {
                    // Any nonzero type counts as linkable; only 0 turns linkage off.
                    if (camInfo.Type != 0)
                    {
                        isMicLink = true;
                    }
                    else
                    {
                        isMicLink = false;
                    }

                    // The loop stops at the first match, so later entries cannot override it. An
                    // entry with an empty name is contained in every string, so if it comes first
                    // it decides the result for every camera.
                    break;
                }
            }

            return isMicLink;
        }

        #endregion

        #region Is5mFisheyeCamera

        /// <summary>
        /// 指定されたカメラ名が、5M魚眼カメラであるかどうかを判定する
        /// </summary>
        /// <param name="dispCatalogName">機材名(表示用の機材名)</param>
        /// <returns>true：5M魚眼カメラである / false：5M魚眼カメラでない</returns>
        public bool Is5mFisheyeCamera(string dispCatalogName)
        {
            // The list is rebuilt on every call. The check is ordinal, case-sensitive substring
            // containment, so a name written in lower case never matches.
            List<string> Cameras = new List<string>
                                       {
                                           "S4150",     // S4150
                                           "S4550",     // S4550
                                           "S4550L",	// S4550L
                                           "S4550LM",	// S4550LM
                                           "S4151",     // S4151
                                           "S4551",     // S4551
                                           "S4551L",    // S4551L
                                           "S4156",     // S4156
                                           "S4556",     // S4556
                                           "X4556"      // X4556
                                       };

            // Returns true when at least one listed code occurs anywhere inside dispCatalogName; a
            // null argument throws NullReferenceException from Contains.
            return Cameras.Where(data => dispCatalogName.Contains(data)).Count() > 0;
        }

        #endregion

        #region Is9mXSeriesFisheyeCamera
        /// <summary>
        /// 指定されたカメラ名がXシリーズの9M魚眼カメラであるかどうかを判定する
        /// </summary>
        /// <param name="dispCatalogName">機材名(表示用の機材名)</param>
        /// <returns>true：9MXシリーズ魚眼カメラである / false：9MXシリーズ魚眼カメラでない</returns>
        public bool Is9mXSeriesFisheyeCamera(string dispCatalogName)
        {
            // Uses the same substring test as Is5mFisheyeCamera but with its own list. The two
            // checks are independent, so a single name can satisfy both.
            List<string> Cameras = new List<string>
                                   {
                                       "X4171",        // X4171
                                       "X4170",        // X4170
                                       "X4571",        // X4571
                                       "X4571L",       // X4571L
                                       "X4571LM",      // X4571LM
                                       "X4172",        // X4172
                                       "X4173",        // X4173
                                       "X4573",        // X4573
                                       "X4573L",       // X4573L
                                       "S4176",        // S4176
                                       "S4576",        // S4576
                                       "X4576"         // X4576
                                   };
            
            return Cameras.Where(data => dispCatalogName.Contains(data)).Count() > 0;
        }

        #endregion

        /// <summary>
        /// 指定されたカメラ名が、単独PTZを制限するカメラであるかどうかを判定する
        /// </summary>
        /// <param name="dispCatalogName">機材名(表示用の機材名)</param>
        /// <returns>true：制限するカメラである / false：制限するカメラでない</returns>
        public bool IsSinglePTZRestrictedCamera(string dispCatalogName)
        {
            // Returns true if any configured name is contained in dispCatalogName. When the file
            // has no SinglePTZRestrictedCamera elements, the result is always false.
            return _singlePTZRestrictedCameraList.Any(name => dispCatalogName.Contains(name));
        }

        /// <summary>
        /// fisheyecamera.xmlを読み込む
        /// </summary>
        public void Load()
        {
            // Every collection and the default type are reset before the file is read. If the read
            // throws, the manager is left with empty lists and a default linkage type of 1.
            _reader = new XmlDocument();
            _fCamList = new List<FishEyeCameraInfomation>();
            _defMicLink = 1;
            _fCamMicLinkList = new List<FishEyeCameraMicLinkageInformation>();
            _constants = new Dictionary<string, string>();
            _dewarpEnableCameraList = new List<string>();
            _singlePTZRestrictedCameraList = new List<string>();

            // Throws on a missing file or malformed XML, and none of the sections below run in
            // that case.
            _reader.Load(_fileName);

            // 読み込んだXMLファイルのコピーをつくる.
            XmlDocument copyReader = (XmlDocument)_reader.Clone();

            #region 魚眼カメラ情報

            // Each section collects its elements at any depth, in document order. A missing Type
            // attribute gives an empty string, on which int.Parse throws FormatException and
            // aborts the rest of Load.
            XmlNodeList ResIdNodeList = copyReader.GetElementsByTagName("FishEyeCameraInfo");
            for (int i = 0; i < ResIdNodeList.Count; i++)
            {
                XmlElement node = (XmlElement)ResIdNodeList.Item(i);
                FishEyeCameraInfomation fCamInfo = new FishEyeCameraInfomation(
                    node.GetAttribute("DispCatalogName"),
                    int.Parse(node.GetAttribute("Type")));

                _fCamList.Add(fCamInfo);
            }

            #endregion 魚眼カメラ情報

            #region デフォルトマイク連動種別

            ResIdNodeList = copyReader.GetElementsByTagName("DefaultMicLinkage");
            // Each DefaultMicLinkage element overwrites the value, so the last one in the file
            // wins.
            for (int i = 0; i < ResIdNodeList.Count; i++)
            {
                XmlElement node = (XmlElement)ResIdNodeList.Item(i);
                _defMicLink = int.Parse(node.GetAttribute("Type"));
            }

            #endregion デフォルトマイク連動種別

            #region マイク連動可能カメラ情報

            // File order is kept. This matters because IsMicLinkableCamera stops at the first
            // entry whose name is contained.
            ResIdNodeList = copyReader.GetElementsByTagName("MicLinkageInfo");
            for (int i = 0; i < ResIdNodeList.Count; i++)
            {
                XmlElement node = (XmlElement)ResIdNodeList.Item(i);
                FishEyeCameraMicLinkageInformation fCamInfo = new FishEyeCameraMicLinkageInformation(
                    node.GetAttribute("DispCatalogName"),
                    int.Parse(node.GetAttribute("Type")));

                _fCamMicLinkList.Add(fCamInfo);
            }

            #endregion マイク連動可能カメラ情報

            #region 定数定義

            ResIdNodeList = copyReader.GetElementsByTagName("constant");
            for (int i = 0; i < ResIdNodeList.Count; i++)
            {
                XmlElement node = (XmlElement)ResIdNodeList.Item(i);
                string key = node.GetAttribute("name");
                string value = node.GetAttribute("value");
                // Dictionary.Add throws ArgumentException on a repeated name, so constant names
                // must be unique within the file.
                _constants.Add(key, value);
            }

            #endregion 定数定義

            #region Dewarp可能カメラ情報

            ResIdNodeList = copyReader.GetElementsByTagName("DewarpEnableCamera");
            for (int i = 0; i < ResIdNodeList.Count; i++)
            {
                var node = (XmlElement)ResIdNodeList.Item(i);
                var camInfo = node.GetAttribute("DispCatalogName");

                // Names are stored exactly as written. CheckDewarpEnableCamera later matches them
                // by substring.
                _dewarpEnableCameraList.Add(camInfo);
            }

            #endregion Dewarp可能カメラ情報

            #region 単独PTZ制限カメラ情報

            // Iterates with foreach instead of an index, which gives the same walk in document
            // order as the sections above.
            XmlNodeList SDListNodeList = copyReader.GetElementsByTagName("SinglePTZRestrictedCamera");
            foreach (var e in SDListNodeList)
            {
                var node = (XmlElement)e;
                var camInfo = node.GetAttribute("DispCatalogName");

                _singlePTZRestrictedCameraList.Add(camInfo);
            }
            #endregion 単独PTZ制限カメラ情報
        }

        /// <summary>
        /// 指定したキーが定数定義xmlに存在するかのチェック
        /// </summary>
        /// <param name="key">キー名</param>
        /// <returns>存在するか否か</returns>
        public bool CheckKey(string key)
        {
            // Lets callers test for a key before calling GetAsString or the typed getters, which
            // throw when the key is absent.
            return _constants.ContainsKey(key);
        }

        /// <summary>
        /// 指定されたキーから文字列データを取得する
        /// </summary>
        /// <param name="key">定数名</param>
        /// <returns>該当文字列</returns>
        public string GetAsString(string key)
        {
            if (_constants.ContainsKey(key) == true)
            {
                return _constants[key];
            }
            else
            {
                // A missing key is an error here, unlike ScreenLayoutManager.GetAsStringList,
                // which returns null.
                throw new ArgumentException("キー名:" + key + "は定数定義xmlに存在しない");
            }
        }

        /// <summary>
        /// 指定されたキーから数値データを取得する
        /// </summary>
        /// <param name="key">定数名</param>
        /// <returns>該当文字列(数値変換)</returns>
        public int GetAsInt(string key)
        {
            // 取得する値
            string getValue = GetAsString(key);

            int resultValue;
            // int.TryParse uses the integer style and the current culture. For example, 42 gives
            // 42, while 4.2 or an empty value fails and throws an ArgumentException that names
            // both the key and the value.
            if (int.TryParse(getValue, out resultValue) == true)
            {
                return resultValue;
            }
            else
            {
                throw new ArgumentException("キー名:" + key + " 値:" + getValue + "はint型へ変換できない");
            }
        }

        /// <summary>
        /// 指定されたキーから浮動小数点データを取得する
        /// </summary>
        /// <param name="key">定数名</param>
        /// <returns>該当文字列(浮動小数点数変換)</returns>
        public float GetAsFloat(string key)
        {
            // 取得する値
            string getValue = GetAsString(key);

            float resultValue;
            // float.TryParse reads the value with the current culture's number format, so the
            // separators written in the file must follow that culture; for example, 2.5 reads as
            // 2.5 under a culture that uses a dot as decimal separator.
            if (float.TryParse(getValue, out resultValue) == true)
            {
                return resultValue;
            }
            else
            {
                throw new ArgumentException("キー名:" + key + " 値:" + getValue + "はfloat型へ変換できない");
            }
        }

        /// <summary>
        /// 指定されたキーから大角度補正ができるカメラであるか確認する
        /// </summary>
        /// <param name="key">機材名</param>
        /// <returns>true：補正可能なカメラである / false：補正可能なカメラでない</returns>
        public bool CheckDewarpEnableCamera(string key)
        {
            bool isDewarpEnabled = false;

            // Tests by ordinal substring in list order and stops at the first configured name
            // found inside key. It returns false when the list is empty, and a null key throws
            // once the list has any entry.
            foreach (string instance in _dewarpEnableCameraList)
            {
                if (key.Contains(instance))
                {
                    isDewarpEnabled = true;
                    break;
                }
            }

            return isDewarpEnabled;
        }

        /// <summary>
        /// 実行中アセンブリのフォルダパスを取得する
        /// </summary>
        /// <returns>フォルダパス</returns>
        public static string GetAssemblyPath()
        {
            string location = System.Reflection.Assembly.GetExecutingAssembly().Location;
            int index = location.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            // Returns the text before the last directory separator of the assembly location, the
            // same derivation the other managers use.
            return location.Substring(0, index);
        }

        /// <summary>
        /// アプリケーションXMLフォルダのパスを取得する
        /// </summary>
        /// <returns>フォルダパス</returns>
        public static string GetApplicationXmlPath()
        {
            return GetAssemblyPath() + "\\aplxml";
        }
    }
}
