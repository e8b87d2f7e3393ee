/*
 * Represents one behavior definition read from an XML element. It holds a catalog name, a version,
 * the assembly and class to instantiate, and four keyed tables built in the constructor. The
 * tables cover controls, per-equipment commands, per-type commands and name/value information. The
 * constructor throws on any duplicate key, so a finished instance has unique names in each table.
 * After that the class works as a factory: NewEquipment loads the named class from the named
 * assembly, while NewControl, NewCommand and NewTypeCommand pass the call to the stored
 * ControlType or CommandType. Lookups throw ArgumentException for unknown names.
 * ContainsCommandName, ContainsTypeCommandName and TryGetInfo let callers test first.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.FW.Equipments
{
    /// <summary>
    /// 挙動ファイル1つを表す型のクラス
    /// </summary>
    public class EquipmentType
    {
        /// <summary>
        /// 型情報の情報名称「型」
        /// </summary>
        public const string INFO_NAME_TYPE = "Type";
        /// <summary>
        /// 型情報の情報名称「型」の情報値「レコーダ」
        /// </summary>
        public const string INFO_VALUE_TYPE_REC = "Recorder";
        /// <summary>
        /// 型情報の情報名称「型」の情報値「カメラ」
        /// </summary>
        public const string INFO_VALUE_TYPE_CAM = "Camera";
        /// <summary>
        /// 型情報の情報名称「型」の情報値「エンコーダ」
        /// </summary>
        public const string INFO_VALUE_TYPE_ENC = "Encoder";
        /// <summary>
        /// 型情報の情報名称「型」の情報値「デコーダ」
        /// </summary>
        public const string INFO_VALUE_TYPE_DEC = "Decoder";
        /// <summary>
        /// 型情報の情報名称「型」の情報値「FM-Server」
        /// </summary>
        public const string INFO_VALUE_TYPE_FMS = "FMServer";
        /// <summary>
        /// 型情報の情報名称「型」の情報値「ネットワークマイク」
        /// </summary>
        public const string INFO_VALUE_TYPE_MIC = "NetworkMic";
        /// <summary>
        /// HD300型のログ出力元（APLog.Print の id、機器 058 が使う）
        /// </summary>
        public const string Hd300 = "Hd300";
        /// <summary>
        /// 型情報の情報名称「自立型」
        /// </summary>
        public const string INFO_NAME_INDEPENDENCE_TYPE = "IndependenceType";
        /// <summary>
        /// 型情報の情報名称「自立型」の情報値「True(自立型)」
        /// </summary>
        public const string INFO_VALUE_INDEPENDENCE_TYPE_INDEPENDENCE = "True";
        /// <summary>
        /// 型情報の情報名称「自立型」の情報値「False(レコーダ配下)」
        /// </summary>
        public const string INFO_VALUE_INDEPENDENCE_TYPE_UNDER_RECORDER = "False";
        // The equipment kinds the LiveMonitorIP viewer (016) compares an area's equipment type with:
        // a camera is the database's type 1 (053 DBEquipmentType.Camera); a still picture is a value of its own.
        public const int Camera = 1, StillImage = 100;
        // The console (017) compares an area's equipment type with the database's recorder (0) and encoder (2).
        public const int Recoder = 0, Encoder = 2;
        /// <summary>
        /// カタログ名称
        /// </summary>
        private string _catalogName = null;
        /// <summary>
        /// バージョン
        /// </summary>
        private string _version = null;
        /// <summary>
        /// アセンブリ
        /// </summary>
        private string _assembly = null;
        /// <summary>
        /// クラス
        /// </summary>
        private string _class = null;
        /// <summary>
        /// ActiveX情報(Key:機能名)
        /// </summary>
        private Dictionary<string,ControlType> _controls = new Dictionary<string,ControlType>();
        /// <summary>
        /// コマンド情報(Key:コマンド名)
        /// </summary>
        private Dictionary<string,CommandType> _commands = new Dictionary<string, CommandType>();
        /// <summary>
        /// 情報情報(Key:情報名)
        /// </summary>
        private Dictionary<string,string> _infos = new Dictionary<string, string>();
        /// <summary>
        /// 型毎のコマンド情報(Key:コマンド名)
        /// </summary>
        private Dictionary<string,CommandType> _typeCommands = new Dictionary<string, CommandType>();

        /// <summary>
        /// パスナビゲータからコンストラクタ
        /// </summary>
        /// <param name="pathNavigate">パスナビゲータ</param>
        public EquipmentType(IXPathNavigable pathNavigate)
        {
            // Null is rejected before the cast. Any other object that is not an XmlElement fails
            // the cast below with InvalidCastException.
            if (pathNavigate == null)
            {
                throw new ArgumentNullException("pathNavigate");
            }
            
            //挙動ファイル読み込み
            XmlElement root = (XmlElement) pathNavigate;

            //カタログ名称
            _catalogName = root.GetAttribute("name");
            //バージョン
            _version = root.GetAttribute("version");
            //アセンブリ
            _assembly= root.GetAttribute("assembly");
            //クラス
            _class = root.GetAttribute("class");

            //ActiveX情報作成
            XmlNodeList controlsList = root.GetElementsByTagName("controls");
            // Only the first controls element below root, in document order, is used. Its control
            // descendants at any depth become entries keyed by their type attribute.
            if (controlsList != null && 0 < controlsList.Count)
            {
                XmlNodeList controlList = ((XmlElement)controlsList[0]).GetElementsByTagName("control");
                if (controlList != null)
                {
                    for (int i = 0; i < controlList.Count; i++)
                    {
                        XmlElement controlElment = (XmlElement) controlList.Item(i);
                        ControlType control = new ControlType(controlElment);

                        String type = controlElment.GetAttribute("type");
                        // A repeated type aborts construction with ArgumentException, so no partly
                        // built EquipmentType is returned.
                        if (_controls.ContainsKey(type))
                        {
                            throw new ArgumentException("control type:" + type + "は重複している");
                        }
                        _controls.Add(type,control);
                    }
                }
            }
            //型毎のコマンド情報作成
            XmlNodeList typesList = root.GetElementsByTagName("type");
            // GetElementsByTagName matches at any depth, so the first element named type anywhere
            // under root supplies the per-type commands. Its command elements go into
            // _typeCommands, which is separate from _commands.
            if (typesList != null && 0 < typesList.Count)
            {
                XmlNodeList typeList = ((XmlElement)typesList[0]).GetElementsByTagName("command");
                if (typeList != null)
                {
                    for (int i = 0; i < typeList.Count; i++)
                    {
                        XmlElement typeElment = (XmlElement) typeList.Item(i);
                        CommandType type = new CommandType(typeElment);

                        String name = typeElment.GetAttribute("name");
                        if (_typeCommands.ContainsKey(name))
                        {
                            throw new ArgumentException("コマンド名:" + name + "は重複している");
                        }
                        _typeCommands.Add(name, type);
                    }
                }
            }
            //コマンド情報作成
            XmlNodeList commandsList = root.GetElementsByTagName("commands");
            // Same pattern for commands. Names must be unique within _commands, but a name may
            // also appear in _typeCommands, because the two tables are checked separately.
            if (commandsList != null && 0 < commandsList.Count)
            {
                XmlNodeList commandList = ((XmlElement)commandsList[0]).GetElementsByTagName("command");
                if (commandList != null)
                {
                    for (int i = 0; i < commandList.Count; i++)
                    {
                        XmlElement commandElment = (XmlElement)commandList.Item(i);
                        CommandType command = new CommandType(commandElment);

                        String name = commandElment.GetAttribute("name");
                        if (_commands.ContainsKey(name))
                        {
                            throw new ArgumentException("コマンド名:" + name + "は重複している");
                        }
                        _commands.Add(name, command);
                    }
                }
            }
            //情報情報作成
            XmlNodeList informationsList = root.GetElementsByTagName("informations");
            // Information values are stored as raw strings. A duplicate information name throws
            // just as in the other sections.
            if (informationsList != null && 0 < informationsList.Count)
            {
                XmlNodeList informationList = ((XmlElement)informationsList[0]).GetElementsByTagName("information");
                if (informationList != null)
                {
                    for (int i = 0; i < informationList.Count; i++)
                    {
                        XmlElement informationElment = (XmlElement)informationList.Item(i);
                        String name = informationElment.GetAttribute("name");
                        String value = informationElment.GetAttribute("value");

                        if (_infos.ContainsKey(name))
                        {
                            throw new ArgumentException("情報名:" + name + "は重複している");
                        }
                        _infos.Add(name, value);
                    }
                }
            }
        }
    
        /// <summary>
        /// 情報取得
        /// </summary>
        /// <param name="name">情報名</param>
        /// <returns>情報値</returns>
        public string GetInfo(String name)
        {
            // Unlike TryGetInfo, an unknown name throws ArgumentException instead of returning
            // false.
            if (_infos.ContainsKey(name))
            {
                return _infos[name];
            }
            else
            {
                throw new ArgumentException("情報名：" + name + "は登録されていない");
            }
        }

        /// <summary>
        /// 情報取得
        /// </summary>
        /// <param name="name">情報名</param>
        /// <param name="value">情報値</param>
        /// <returns>情報名に一致する情報値があれば、true。なければ、false</returns>
        public bool TryGetInfo(String name, out string value)
        {
            // An out parameter must be assigned on every path, so a miss returns false with value
            // null.
            value = null;
            if (_infos.ContainsKey(name))
            {
                value = _infos[name];
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// カタログ名称
        /// </summary>
        public string CatalogName
        {
            get { return _catalogName; }
        }
        /// <summary>
        /// プロトコルバージョン
        /// </summary>
        public string Version
        {
            get { return _version; }
        }
         /// <summary>
        /// 情報情報(Key:情報名)
        /// </summary>
        public Dictionary<string, string> Infos
        {
            // Returns the internal dictionary itself. Changes made by a caller also change what
            // GetInfo and TryGetInfo see.
            get { return _infos; }
        }
        
        /// <summary>
        /// インスタンス生成メソッド
        /// </summary>
        /// <returns>HW機器のインターフェースタイプ</returns>
        /// <exception cref="ArgumentException">クラスがIEquipmentを継承していない場合</exception>
        public IEquipment NewEquipment()
        {
            // The configured assembly file name is joined, with a backslash, to the directory that
            // ConstantManager.GetAssemblyPath() returns.
            String assemblyPath = ConstantManager.GetAssemblyPath() + "\\" + _assembly;
            // The as cast yields null when the created object does not implement IEquipment, or if
            // FromName returns null. Either case ends in the ArgumentException below.
            IEquipment equipment = InstanceCreator.FromName(assemblyPath, _class) as IEquipment;
            if (equipment != null)
            { 
               return equipment;
            }
            else
            {
                throw new ArgumentException("クラス名：" + _class + "はIEquipmentを継承していない");
            }
        }
        /// <summary>
        /// ActiveX情報作成メソッド
        /// </summary>
        /// <param name="type">ActiveXのタイプ</param>
        /// <returns>指定されたタイプのActiveXのインスタンス</returns>
        /// <exception cref="ArgumentException">タイプが存在しない場合</exception>
        public Object NewControl(String type)
        {
            if (_controls.ContainsKey(type))
            {
                // There is no Contains method for controls, so callers asking for an unregistered
                // type must be ready for the ArgumentException.
                return _controls[type].NewControl();
            }
            else
            {
                throw new ArgumentException("タイプ：" + type + "のActiveXは登録されていない");
            }
        }

        /// <summary>
        /// コマンドインスタンス作成メソッド
        /// </summary>
        /// <param name="name">コマンド名</param>
        /// <param name="equipment">コマンド実行対象のHW機器</param>
        /// <returns>指定されたCommandクラスのコマンドインスタンス</returns>
        /// <exception cref="ArgumentException">コマンド名が存在しない場合</exception>
        public Lorvolin.Bus.Asx.FW.Common.ICommand NewCommand(string name,IEquipment equipment)
        {
            if (_commands.ContainsKey(name))
            {
                // The equipment is handed to the stored CommandType, which builds the command for
                // that target. Per-type commands in NewTypeCommand take no equipment.
                return _commands[name].NewCommand(equipment);
            }
            else
            {
                throw new ArgumentException("コマンド名：" + name + "のコマンドは実装されていない");
            }
        }

        /// <summary>
        /// 型毎コマンドインスタンス作成メソッド
        /// </summary>
        /// <param name="name">コマンド名</param>
        /// <returns>指定されたCommandクラスのコマンドインスタンス</returns>
        /// <exception cref="ArgumentException">コマンド名が存在しない場合</exception>
        public Lorvolin.Bus.Asx.FW.Common.ICommand NewTypeCommand(string name)
        {
            if (_typeCommands.ContainsKey(name))
            {
                return _typeCommands[name].NewTypeCommand();
            }
            else
            {
                throw new ArgumentException("型毎のコマンド名：" + name + "のコマンドは実装されていない");
            }
        }

        /// <summary>
        /// コマンド名存在を確認
        /// </summary>
        /// <param name="name">確認するコマンド名</param>
        /// <returns>コマンド名が存在している場合はtrue</returns>
        public bool ContainsCommandName(string name)
        {
            // Checks only _commands. A name that exists only as a per-type command returns false
            // here and needs ContainsTypeCommandName.
            if (_commands.ContainsKey(name))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 型コマンド名存在を確認
        /// </summary>
        /// <param name="name">確認する型コマンド名</param>
        /// <returns>型コマンド名が存在している場合はtrue</returns>
        public bool ContainsTypeCommandName(string name)
        {
            if (_typeCommands.ContainsKey(name))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
