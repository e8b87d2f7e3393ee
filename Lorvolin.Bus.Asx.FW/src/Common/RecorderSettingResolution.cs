/*
 * Defines the classes that XmlSerializer maps a recorder resolution settings document onto. The
 * root element "root" carries a version attribute and three kinds of children: a list of recorder
 * ids, a table of recorder parameters, and one or more camera resolution lists. Each camera
 * resolution list holds model entries, and each model entry holds the resolution entries that
 * belong to it. Every type has only auto-properties with public setters and an implicit
 * parameterless constructor, so the serializer can build the whole tree.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Lorvolin.Bus.Asx.FW.Common
{
    [XmlRoot("root")]
    public class RecorderSettingResolution
    {
        /// <summary>
        /// The version is kept as raw attribute text. Its format is not checked.
        /// </summary>
        [XmlAttribute("version")]
        public string version
        {
            get;
            set;
        }

        [XmlElement("recorderidlist")]
        public recorderlist recorderidlist
        {
            get;
            set;
        }
        [XmlElement("recparametertable")]
        public recparametertable recparametertable
        {
            get;
            set;
        }
        /// <summary>
        /// XmlElement sits on the List itself, so each cameraresolutioninfolist element becomes one
        /// list entry and there is no wrapper element. The other List properties below follow the
        /// same rule.
        /// </summary>
        [XmlElement("cameraresolutioninfolist")]
        public List<cameralist> cameralist
        {
            get;
            set;
        }
    }

    public class recorderlist
    {
        [XmlElement("recorderid")]
        public List<targetrecorder> recorderid
        {
            get;
            set;
        }
    }

    public class targetrecorder
    {
        /// <summary>
        /// An int attribute must hold integer text. A non-numeric value makes XmlSerializer fail
        /// the whole deserialization, and an absent attribute leaves the property at 0.
        /// </summary>
        [XmlAttribute("id")]
        public int id
        {
            get;
            set;
        }
    }

    public class recparametertable
    {
        [XmlElement("recparameter")]
        public List<recparameter> recparameter
        {
            get;
            set;
        }
    }

    public class recparameter
    {
        [XmlAttribute("recid")]
        public int recid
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
    }

    public class cameralist
    {
        [XmlAttribute("version")]
        public string version
        {
            get;
            set;
        }
        [XmlElement("model")]
        public List<modelinfolist> modelinfolist
        {
            get;
            set;
        }
    }
    public class modelinfolist
    {
        /// <summary>
        /// The C# name differs from the XML: this value comes from the model element's "name"
        /// attribute.
        /// </summary>
        [XmlAttribute("name")]
        public string cameraname
        {
            get;
            set;
        }
        [XmlElement("resolution")]
        public List<resolutioninfo> resolutionlist
        {
            get;
            set;
        }
    }

    public class resolutioninfo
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
        [XmlAttribute("resolutionid")]
        public int resolutionid
        {
            get;
            set;
        }

        [XmlAttribute("imagepattern")]
        public int imagepattern
        {
            get;
            set;
        }


        [XmlAttribute("defimagepatternflg")]
        public int defimagepatternflg
        {
            get;
            set;
        }
    }

}
