/*
 * Maps the recorder setting XML for XmlSerializer, starting from a root element named "root" with
 * a version attribute. The XML holds a list of recorder ids and names, a list of camera model file
 * names, and one recorder element per recorder. Each recorder holds camera models, and each camera
 * model holds modelid entries. A modelid entry pairs a comp value and a stream number with a
 * recsetid. So a recorder id, a model, a comp value and a stream number lead to one recsetid.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Lorvolin.Bus.Asx.FW.APLogLib;


namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// ******************   ASR データバス仕様書   ******************  より抜粋
    /// No.26 ネットワークカメラ自動ポート番号割付及びネットワーク機器LAN不具合対応仕様書
    /// ネットワークカメラ毎の映像ポート番号、圧縮ポート番号(選択値)(通信に使用するポート番号 ポート番号が重複した場合の確認に使用します)
    /// を記したカメラモデル情報ファイル(xmlファイル)を作成した
    /// 当該xmlファイルから選択値のリストを読み出して(カメラモデル,ストリーム,レコーダID)→ポート番号(ポート番号取得参考タイトル10.)でポート番号を取得する
    /// 
    /// </summary>
    [XmlRoot("root")]
    public class RecorderSetting
    {
        /// <summary>
        /// Begins with a backslash, so it is appended straight to a directory path that has no
        /// trailing separator.
        /// </summary>
        public const string XML_FILENAME = @"\RecorderSetting.xml";
        [XmlAttribute("version")]
        public string version { get; set; }

        [XmlElement("recorderidlist")]
        public recorderidlist recorderidlist { get; set; }

        /// <summary>
        /// The XML element is resolutionXMLfilelist, and its file children fill cameramodellist.
        /// Renaming the property does not change what is read.
        /// </summary>
        [XmlElement("resolutionXMLfilelist")]
        public resolutionXMLfile resolutionXMLfile { get; set; }

        /// <summary>
        /// Because the attribute sits on a List, the recorder elements are read as repeated
        /// elements directly under root, with no wrapper element around them.
        /// </summary>
        [XmlElement("recorder")]
        public List<recorder> recorder { get; set; }


    }

    public class recorderidlist
    {
        [XmlElement("recorderid")]
        public List<recorderid> recorderid { get; set; }
    }
    public class recorderid
    {
        /// <summary>
        /// An int attribute that is missing deserializes as 0. A value that is not a number makes
        /// deserialization throw.
        /// </summary>
        [XmlAttribute("id")]
        public int id { get; set; }
        [XmlAttribute("name")]
        public string name { get; set; }
    }

    public class resolutionXMLfile
    {
        [XmlElement("file")]
        public List<XMLfile> cameramodellist { get; set; }

    }

    public class XMLfile
    {
        [XmlAttribute("name")]
        public string filename { get; set; }
    }


    public class recorder
    {

        [XmlAttribute("id")]
        public int id { get; set; }

        [XmlAttribute("version")]
        public string version { get; set; }

        /// <summary>
        /// The cameramodel elements repeat directly inside recorder and are told apart by their
        /// model attribute.
        /// </summary>
        [XmlElement("cameramodel")]
        public List<cameramodel> cameramodellist { get; set; }


    }

    /// <summary>
    /// RecordXMLから参照する
    /// CameraList.XMLを使用の機器
    /// NX食器以外、WVERS110のLANリモコン、WVCU983、PC-RemoteMonitorX、WV_GX系、現行WV_Mx、現行WV_CW系、WV_MK、WV_MHx、WV_AC系
    /// コーデック選択をカメラモデルの配下で管理する場合
    /// </summary>
    public class cameramodel
    {
        [XmlAttribute("model")]
        public string model { get; set; }

        [XmlElement("modelid")]
        public List<modelid> modelidlist { get; set; }
    }


    /// <summary>
    /// Holds one codec and stream choice for a camera model; recsetid is the number that choice
    /// maps to.
    /// </summary>
    public class modelid
    {
        [XmlAttribute("comp")]
        public string comp { get; set; }
        [XmlAttribute("stream")]
        public int stream { get; set; }
        [XmlAttribute("recsetid")]
        public int recsetid { get; set; }
    }
}
