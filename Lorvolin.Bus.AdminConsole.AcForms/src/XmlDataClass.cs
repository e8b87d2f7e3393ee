/*
 * Schema classes for XmlSerializer. XmlDataListClass is the document root, and each XmlDataClass
 * in its list is written as a child element holding Model, DispVer, ArgVer and BinVer elements.
 * The "xml_data" root name applies only when an XmlDataClass is serialized on its own. The
 * constructors set defaults, so elements missing from the input deserialize as 0 or an empty
 * string.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Security.Permissions;

namespace Lorvolin.Bus.AdminConsole.AcForms {
    /// <summary>
    /// モデル(型番)情報XMLスキーマクラス
    /// </summary>
    [SerializableAttribute()]
    [XmlRootAttribute(ElementName = ("xml_data"))]
    [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
    public class XmlDataClass {
        /// <summary>モデル番号</summary>
        [XmlElement("Model")]
        public Int32 Model { get; set; }
        /// <summary>データ表示名</summary>
        [XmlElement("DispVer")]
        public String DispVer { get; set; }
        /// <summary>バージョン</summary>
        [XmlElement("ArgVer")]
        public String ArgVer { get; set; }
        /// <summary>TabletパスID</summary>
        [XmlElement("BinVer")]
        public String BinVer { get; set; }

        /// <summary>
        /// The serializer calls this first and then overwrites only the elements it finds.
        /// </summary>
        public XmlDataClass() {
            this.Model    = 0;
            this.DispVer  = string.Empty;
            this.ArgVer   = string.Empty;
            this.BinVer   = string.Empty;
        }

	}

    /// <summary>
    /// XML専用のデータリスト
    /// </summary>
    [SerializableAttribute()]
    [XmlRootAttribute(ElementName = "XmlDataListClass")]
    [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
    public class XmlDataListClass {
        /// <summary>
        /// A list marked XmlElement is written with no wrapper, so each item appears directly under
        /// the root as its own XmlDataClass element.
        /// </summary>
        [XmlElement("XmlDataClass")]
        public List<XmlDataClass> XmlData_List { get; set; }

        /// <summary>
        /// A document with no items deserializes to an empty list, not null.
        /// </summary>
        public XmlDataListClass() {
            this.XmlData_List = new List<XmlDataClass>();
        }
    }
}
