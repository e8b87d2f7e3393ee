/*
 * Keeps an XML element's assembly and class attributes and, on each NewControl call, passes the
 * assembly file under ConstantManager's assembly path plus the class name to
 * InstanceCreator.FromName, throwing ArgumentException if nothing comes back.
 */
using System;
using System.Xml;
using System.Xml.XPath;

using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.FW.Equipments
{
    public class ControlType
    {
        private string _assembly;
        private string _class;

        public ControlType(IXPathNavigable pathNavigate)
        {
            // Any IXPathNavigable other than XmlElement makes this cast throw
            // InvalidCastException.
            XmlElement elem = (XmlElement)pathNavigate;

            this._assembly = elem.GetAttribute("assembly");
            this._class = elem.GetAttribute("class");
        }

        public object NewControl()
        {
            object control = InstanceCreator.FromName(
                    ConstantManager.GetAssemblyPath() + "\\" + this._assembly, this._class);

            if (control != null)
            {
                return control;
            }
            else
            {
                throw new ArgumentException("クラス名:" + this._class + "の生成に失敗");
            }
        }
    }
}
