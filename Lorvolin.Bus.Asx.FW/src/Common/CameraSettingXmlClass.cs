/*
 * Maps two XML documents for System.Xml.Serialization, each with a root element named "root".
 * CameraSetting holds a category list and a sequence of per-category camera setting lists, each
 * entry carrying a model list and configuration values. CameraSettingBitrate holds a bitrate list
 * and tables grouped by comp that contain bitrate values. Scalar values are XML attributes, and
 * each List property marked XmlElement is read from repeated child elements with no wrapper
 * element.
 */
using System.Collections.Generic;
using System.Windows;
using System.Xml.Serialization;

namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// Shares the root name with CameraSettingBitrate, so the serializer type chosen, not the
    /// document, decides which class a file is read into.
    /// </summary>
    [XmlRoot("root")]
    public class CameraSetting
    {
        /// <summary>
        /// Starts with a backslash, so appending it to a directory path without a trailing
        /// separator yields the file path.
        /// </summary>
        public const string XML_FILENAME = @"\CameraSetting.xml";

        /// <summary>コンポーネントのバージョン</summary>
        [XmlAttribute("version")]
        public string version
        {
            get;
            set;
        }

        [XmlElement("categorylist")]
        public categorylist categorylist
        {
            get;
            set;
        }

        [XmlElement("camsettinglist")]
        public List<camsettinglist> camsettinglist
        {
            get;
            set;
        }
    }

    public class categorylist
    {
        [XmlElement("category")]
        public List<category> category
        {
            get;
            set;
        }
    }

    public class category
    {
        /// <summary>
        /// Integer attributes here and below must parse as int; a non-numeric value makes
        /// deserialization fail.
        /// </summary>
        [XmlAttribute("id")]
        public int id
        {
            get;
            set;
        }

        [XmlAttribute("name")]
        public string name
        {
            get;
            set;
        }
    }

    public class camsettinglist
    {
        [XmlAttribute("category")]
        public int category
        {
            get;
            set;
        }

        //camsettingをリストにして保持
        [XmlElement("camsetting")]
        public List<camsetting> settinglist
        {
            get;
            set;
        }
    }

    public class camsetting
    {
        [XmlAttribute("resolutioncondition")]
        public int resolutioncondition
        {
            get;
            set;
        }

        [XmlAttribute("defaultcomp")]
        public int defaultcomp
        {
            get;
            set;
        }

        /// <summary>
        /// A single modellist element whose model children fill its list.
        /// </summary>
        [XmlElement("modellist")]
        public modellist modellist
        {
            get;
            set;
        }

        //configurationをリストにして保持
        [XmlElement("configuration")]
        public List<configration> configrationlist
        {
            get;
            set;
        }
    }

    public class modellist
    {
        [XmlElement("model")]
        public List<model> model
        {
            get;
            set;
        }
    }

    public class model
    {
        [XmlAttribute("name")]
        public string name
        {
            get;
            set;
        }

        [XmlAttribute("maxstream")]
        public int maxstream
        {
            get;
            set;
        }

        [XmlAttribute("quoridortype")]
        public int quoridortype
        {
            get;
            set;
        }
    }

    /// <summary>
    /// The element read into this class is "configuration", as set on camsetting.configrationlist;
    /// the class name itself does not affect the XML.
    /// </summary>
    public class configration
    {
        [XmlAttribute("comp")]
        public int comp
        {
            get;
            set;
        }

        [XmlAttribute("stream")]
        public int stream
        {
            get;
            set;
        }

        [XmlAttribute("resolution")]
        public int resolution
        {
            get;
            set;
        }

        [XmlAttribute("resolutiontype")]
        public int resolutiontype
        {
            get;
            set;
        }

        [XmlAttribute("rate")]
        public int rate
        {
            get;
            set;
        }

        [XmlAttribute("quality")]
        public int quality
        {
            get;
            set;
        }

        [XmlAttribute("recording")]
        public int recording
        {
            get;
            set;
        }

        [XmlAttribute("bitrate")]
        public int bitrate
        {
            get;
            set;
        }
    }

    //ビットレート情報取得用
    [XmlRoot("root")]
    public class CameraSettingBitrate
    {
        public const string XML_FILENAME = @"\CameraSettingBitrate.xml";

        /// <summary>コンポーネントのバージョン</summary>
        [XmlAttribute("version")]
        public string version
        {
            get;
            set;
        }

        [XmlElement("bitratelist")]
        public bitratelist bitratelist
        {
            get;
            set;
        }

        /// <summary>
        /// Property bitratetablelist reads element "tablelist", whose "table" children fill
        /// bitratetable.
        /// </summary>
        [XmlElement("tablelist")]
        public bitratetablelist bitratetablelist
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Element "bitrate" maps to bitratelistitem under bitratelist but to the bitrate class under
    /// comp; the enclosing type decides which.
    /// </summary>
    public class bitratelist
    {
        [XmlElement("bitrate")]
        public List<bitratelistitem> bitrate
        {
            get;
            set;
        }
    }

    public class bitratelistitem
    {
        [XmlAttribute("id")]
        public int id
        {
            get;
            set;
        }

        [XmlAttribute("value")]
        public int value
        {
            get;
            set;
        }

        [XmlAttribute("display")]
        public string display
        {
            get;
            set;
        }
    }

    public class bitratetablelist
    {
        [XmlElement("table")]
        public List<bitratetable> bitratetable
        {
            get;
            set;
        }
    }

    public class bitratetable
    {
        [XmlAttribute("id")]
        public int id
        {
            get;
            set;
        }

        //compをリストにして保持
        [XmlElement("comp")]
        public List<comp> complist
        {
            get;
            set;
        }
    }

    public class comp
    {
        [XmlAttribute("id")]
        public int id
        {
            get;
            set;
        }

        [XmlAttribute("resolutionid")]
        public int resolutionid
        {
            get;
            set;
        }

        [XmlElement("bitrate")]
        public List<bitrate> bitratelist
        {
            get;
            set;
        }
    }

    public class bitrate
    {
        [XmlAttribute("quality")]
        public int quality
        {
            get;
            set;
        }

        [XmlAttribute("rate")]
        public int rate
        {
            get;
            set;
        }

        [XmlAttribute("value")]
        public int value
        {
            get;
            set;
        }

        /// <summary>
        /// XML names are case-sensitive, so the attribute must be spelled smartCoding exactly.
        /// </summary>
        [XmlAttribute("smartCoding")]
        public int smartCoding
        {
            get;
            set;
        }
    }
}
