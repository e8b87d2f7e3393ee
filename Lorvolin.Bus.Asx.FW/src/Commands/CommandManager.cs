/*
 * Loads the command definitions from commands.xml into a table keyed by name and answers queries
 * by name. A query is answered either by creating the command here or by forwarding it to
 * EquipmentManager for the equipment in the query parameters or for its parent. The singleton is
 * created on first access to Instance, and creating it loads the file. Load can be called again to
 * rebuild the table from the file.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.FW.Commands
{
    /// <summary>
    /// コマンド名からコマンドを問い合わせる（aplxml\commands.xml に定義されたコマンド）
    /// &lt;command name="" category="" equipment="0|1|2" assembly="" class=""/&gt;:
    /// equipment (EquipmentFlg) 0 = the command is created here from assembly/class, 1 = the
    /// equipment in the parameter answers it, 2 = the parent equipment of that one answers it.
    /// </summary>
    public class CommandManager
    {
        /// <summary>
        /// The path is fixed on first use of the class, from ConstantManager's application XML
        /// directory.
        /// </summary>
        private static string _fileName = ConstantManager.GetApplicationXmlPath() + @"\commands.xml";
        private static object _syncRoot = new object();
        private static CommandManager _commandManager;

        private Dictionary<string, CommandData> _commands;

        private class CommandData
        {
            public string Category;
            public EquipmentFlg Equipment;
            public CommandType Type;
        }

        private CommandManager()
        {
            Load();
        }

        /// <summary>
        /// CommandManagerシングルトンオブジェクト取得
        /// </summary>
        public static CommandManager Instance
        {
            get
            {
                // Double-checked creation: the outer test skips the lock once the instance exists,
                // and the inner test stops two threads that both saw null from loading twice.
                if (_commandManager == null)
                {
                    lock (_syncRoot)
                    {
                        if (_commandManager == null)
                        {
                            _commandManager = new CommandManager();
                        }
                    }
                }
                return _commandManager;
            }
        }

        /// <summary>
        /// コマンド定義ファイルを読み込む
        /// </summary>
        public void Load()
        {
            // Starts from an empty table, so a reload drops commands that are no longer in the
            // file.
            _commands = new Dictionary<string, CommandData>();
            XmlDocument reader = new XmlDocument();
            reader.Load(_fileName);
            XmlNodeList nodeList = reader.GetElementsByTagName("command");
            for (int i = 0; i < nodeList.Count; i++)
            {
                XmlElement element = (XmlElement)nodeList.Item(i);
                CommandData data = new CommandData();
                data.Category = element.GetAttribute("category");
                // Int32.Parse throws when the attribute is missing or not an integer; the number
                // selects the EquipmentFlg branch in QueryCommand.
                data.Equipment = (EquipmentFlg)Int32.Parse(element.GetAttribute("equipment"));
                data.Type = new CommandType(element);
                // Dictionary.Add throws on a repeated name, so every command name in the file must
                // be unique.
                _commands.Add(element.GetAttribute("name"), data);
            }
        }

        /// <summary>
        /// コマンドの分野（カテゴリ名）を取得する
        /// </summary>
        /// <param name="commandName">コマンド名</param>
        /// <returns>カテゴリ名（未登録のコマンドは空文字）</returns>
        public string GetCategoryName(string commandName)
        {
            CommandData data;
            // An unknown name gives an empty string rather than an error.
            return _commands.TryGetValue(commandName, out data) ? data.Category : string.Empty;
        }

        /// <summary>
        /// コマンドを問い合わせる
        /// </summary>
        /// <param name="name">コマンド名</param>
        /// <param name="queryParameter">パラメータ情報（機器を使うコマンドは機器IDを指定）</param>
        /// <returns>コマンド情報</returns>
        public CommandInfo QueryCommand(string name, IQueryParameter queryParameter = null)
        {
            CommandData data;
            if (!_commands.TryGetValue(name, out data))
            {
                APLog.Print("CommandManager", APLog.LogLevel.Debug, "QueryCommand() not found : " + name);
                // An unknown name returns CommandNotFound with no command instead of throwing.
                return new CommandInfo(CommandStatus.CommandNotFound, null);
            }

            // NOT_USE_EQUIPMENT builds the command from the type given in the XML,
            // USE_PARENT_EQUIPMENT asks the parent of the given equipment, and every other value
            // asks the given equipment. Both equipment paths read queryParameter.EquipmentId, so
            // they need a parameter.
            switch (data.Equipment)
            {
                case EquipmentFlg.NOT_USE_EQUIPMENT:
                    return new CommandInfo(CommandStatus.Ok, data.Type.NewCommand());
                case EquipmentFlg.USE_PARENT_EQUIPMENT:
                    return EquipmentManager.Instance.QueryCommand(
                        EquipmentManager.GetParentEquipmentId(queryParameter.EquipmentId), name, queryParameter);
                default:
                    return EquipmentManager.Instance.QueryCommand(queryParameter.EquipmentId, name, queryParameter);
            }
        }
    }
}
