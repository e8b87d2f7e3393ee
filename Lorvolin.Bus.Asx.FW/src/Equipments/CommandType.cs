/*
 * Reads an assembly file name and a class name from the assembly and class attributes of an XML
 * element, then has InstanceCreator.FromName create ICommand objects of that class from that file.
 * The file is looked up in the directory returned by ConstantManager.GetAssemblyPath.
 * NewCommand(IEquipment) passes a one-IEquipment signature with the equipment as its argument.
 * NewTypeCommand and NewCommand() pass neither and are built the same way.
 */
using System.Xml;
using System.Xml.XPath;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.FW.Equipments
{
    /// <summary>
    /// コマンド型を読み出し、コマンド型のインスタンスの作成を行う
    /// </summary>
    public class CommandType
    {
        /// <summary>
        /// 読み出したコマンド型のアセンブリのファイルネームを格納
        /// </summary>
        private string _assembly;

        /// <summary>
        /// 読み出したコマンド型名を格納
        /// </summary>
        private string _class;

        /// <summary>
        /// コマンド型を読み出すクエリーを格納
        /// </summary>
        /// <param name="pathNavigate">Command型のクエリー情報</param>
        public CommandType(IXPathNavigable pathNavigate)
        {
            if (pathNavigate == null)
            {
                throw new System.ArgumentNullException("pathNavigate");
            }

            // The argument must really be an XmlElement; any other IXPathNavigable fails this cast
            // with InvalidCastException.
            XmlElement ce = (XmlElement)pathNavigate;

            // GetAttribute returns an empty string for a missing attribute, so an absent attribute
            // only causes trouble later, when a command is created.
            _assembly = ce.GetAttribute("assembly");
            _class = ce.GetAttribute("class");
        }

        /// <summary>
        /// コマンド型のインスタンス作成処理
        /// </summary>
        /// <param name="equipment">コマンド型名とアセンブリ情報より作成するインスタンス</param>
        /// <returns>作成したインスタンス</returns>
        public ICommand NewCommand(IEquipment equipment)
        {
            // Directory and file are joined with a backslash; for example, directory C:\app and
            // assembly Cmd.dll give C:\app\Cmd.dll.
            ICommand command =
                InstanceCreator.FromName(
                ConstantManager.GetAssemblyPath()+"\\"+_assembly, _class, new System.Type[] { typeof(IEquipment) }, new object[] { equipment }) as ICommand;

            if (command != null)
            {
                return command;
            }
            // Reached both when FromName returns null and when the object is not an ICommand,
            // since the as cast yields null.
            throw new System.ArgumentException("型:" + _class + "はICommandを継承していない");
        }

        public ICommand NewTypeCommand()
        {
            ICommand command =
                InstanceCreator.FromName(
                ConstantManager.GetAssemblyPath() + "\\" + _assembly, _class) as ICommand;

            if (command != null)
            {
                return command;
            }
            throw new System.ArgumentException("型:" + _class + "はICommandを継承していない");
        }

        public ICommand NewCommand()
        {
            ICommand command =
                InstanceCreator.FromName(
                ConstantManager.GetAssemblyPath() + "\\" + _assembly, _class) as ICommand;

            if (command != null)
            {
                return command;
            }
            throw new System.ArgumentException("型:" + _class + "はICommandを継承していない");
        }

    }
}
