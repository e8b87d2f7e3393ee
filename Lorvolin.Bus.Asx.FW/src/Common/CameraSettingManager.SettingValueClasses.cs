using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;


namespace Lorvolin.Bus.Asx.FW.Common
{
    #region カメラ設定値クラス
    /// <summary>
    /// 画質
    /// </summary>
    /*
     * 筐体クラス使用方針のため同じxml用のクラスをコンバート時にここで用意。 
     */
    [XmlRoot("root")]
    public class CameraSettingQuality
    {
        //ファイル名 カメラ設定においてファイル定数は固定
        public const string XML_FILENAME = @"\CameraSettingQuality.xml";

        /// <summary>
        /// バージョン
        /// </summary>
        [XmlAttribute("version")]
        public string version { get; set; }
        
        /// <summary>
        /// 画質取得
        /// </summary>
        [XmlElement("qualitylist")]
        public qualitylist qualitylist { get; set; }

        /// <summary>
        /// 画質マッピング
        /// </summary>
        [XmlElement("typelist")]
        public qualitytypelist typelist { get; set; }
    }
    
    /// <summary>
    /// 画質取得
    /// </summary>
    public class qualitylist {
        /// <summary>
        /// 画質デフォルトID
        /// </summary>
        [XmlAttribute("defaultid")]
        public int defaultid { get; set; }

        /// <summary>
        /// 画質リスト
        /// </summary>
        [XmlElement("quality")]
        public List<quality> quality { get; set; }
    }

    /// <summary>
    /// 画質リスト
    /// </summary>
    public class quality 
    {
        /// <summary>
        /// ID
        /// </summary>
        [XmlAttribute("id")]
        public int id { get; set; }

        /// <summary>
        /// 値
        /// </summary>
        [XmlAttribute("value")]
        public int value { get; set; }

        /// <summary>
        /// 表示値
        /// </summary>
        [XmlAttribute("display")]
        public string display { get; set; }
    }

    /// <summary>
    /// 画質マッピング
    /// </summary>
    public class qualitytypelist
    {
        /// <summary>
        /// 画質マッピングリスト
        /// </summary>
        [XmlElement("type")]
        public List<qualitytype> qualitytype { get; set; }
    }

    /// <summary>
    /// 画質マッピングID
    /// </summary>
    public class qualitytype
    {
        /// <summary>
        /// ID
        /// </summary>
        [XmlAttribute("id")]
        public int id { get; set; }

        /// <summary>
        /// デフォルト画質ID
        /// </summary>
        [XmlAttribute("defquality")]
        public int defquality { get; set; }

        /// <summary>
        /// 使用可能値
        /// </summary>
        [XmlElement("qualityid")]
        public List<qualityid> qualityid { get; set; }
    }

    /// <summary>
    /// 使用可能画質
    /// </summary>
    public class qualityid
    {
        /// <summary>
        /// 画質ID
        /// </summary>
        [XmlAttribute("value")]
        public int value { get; set; }
    }


    /// <summary>
    /// FrameRate
    /// </summary>
    /*
     * 筐体クラス使用方針のため同じxml用のクラスをコンバート時にここで用意。 
     */
    [XmlRoot("root")]
    public class CameraSettingRate
    {
        //ファイル名 カメラ設定においてファイル定数は固定
        public const string XML_FILENAME = @"\CameraSettingRate.xml";

        /// <summary>
        /// バージョン
        /// </summary>
        [XmlAttribute("version")]
        public string version { get; set; }

        /// <summary>
        /// フレームレート取得
        /// </summary>
        [XmlElement("ratelist")]
        public ratelist ratelist { get; set; }

        /// <summary>
        /// フレームレートマッピング
        /// </summary>
        [XmlElement("typelist")]
        public ratetypelist typelist { get; set; }
    }

    /// <summary>
    /// フレームレート取得
    /// </summary>
    public class ratelist {
        
        /// <summary>
        /// フレームレートリスト
        /// </summary>
        [XmlElement("rate")]
        public List<rate> rate { get; set; }
    }

    /// <summary>
    /// フレームレートリスト
    /// </summary>
    public class rate {
        /// <summary>
        /// ID
        /// </summary>
        [XmlAttribute("id")]
        public int id { get; set; }

        /// <summary>
        /// 値
        /// </summary>
        [XmlAttribute("value")]
        public int value { get; set; }

        /// <summary>
        /// 単位
        /// </summary>
        [XmlAttribute("unit")]
        public string unit { get; set; }

        /// <summary>
        /// 表示値
        /// </summary>
        [XmlAttribute("display")]
        public string display { get; set; }
    }

    /// <summary>
    /// フレームレートマッピング
    /// </summary>
    public class ratetypelist
    {
        /// <summary>
        /// フレームレートマッピングリスト
        /// </summary>
        [XmlElement("type")]
        public List<ratetype> ratetype { get; set; }
    }

    /// <summary>
    /// フレームレートマッピングID
    /// </summary>
    public class ratetype
    {
        /// <summary>
        /// ID
        /// </summary>
        [XmlAttribute("id")]
        public int id { get; set; }

        /// <summary>
        /// デフォルトフレームレートID
        /// </summary>
        [XmlAttribute("defrate")]
        public int defrate { get; set; }

        /// <summary>
        /// 使用可能値
        /// </summary>
        [XmlElement("rateid")]
        public List<rateid> rateid { get; set; }
    }

    /// <summary>
    /// 使用可能フレームレート
    /// </summary>
    public class rateid
    {
        /// <summary>
        /// フレームレートID
        /// </summary>
        [XmlAttribute("value")]
        public int value { get; set; }
    }

    /// <summary>
    /// 解像度
    /// </summary>
    /*
     * 筐体クラス使用方針のため同じxml用のクラスをコンバート時にここで用意。 
     */
    [XmlRoot("root")]
    public class CameraSettingResolution
    {
        //ファイル名 カメラ設定においてファイル定数は固定
        public const string XML_FILENAME = @"\CameraSettingResolution.xml";

        /// <summary>
        /// バージョン
        /// </summary>
        [XmlAttribute("version")]
        public string version { get; set; }

        /// <summary>
        /// 解像度取得
        /// </summary>
        [XmlElement("resolutionlist")]
        public resolutionlist resolutionlist { get; set; }

        /// <summary>
        /// 解像度マッピングテーブル
        /// </summary>
        [XmlElement("imagepatternlist")]
        public imagepatternlist imagepatternlist { get; set; }

        /// <summary>
        /// 解像度マッピング
        /// </summary>
        [XmlElement("typelist")]
        public resolutiontypelist typelist { get; set; }
    }

    /// <summary>
    /// 解像度取得
    /// </summary>
    public class resolutionlist
    {
        /// <summary>
        /// 解像度デフォルトID
        /// </summary>
        [XmlAttribute("defaultid")]
        public int defaultid { get; set; }

        /// <summary>
        /// 解像度リスト
        /// </summary>
        [XmlElement("resolution")]
        public List<resolution> resolution { get; set; }
    }

    /// <summary>
    /// 解像度リスト
    /// </summary>
    public class resolution
    {
        /// <summary>
        /// ID
        /// </summary>
        [XmlAttribute("id")]
        public int id { get; set; }

        /// <summary>
        /// 横サイズ
        /// </summary>
        [XmlAttribute("width")]
        public int width { get; set; }

        /// <summary>
        /// 縦サイズ
        /// </summary>
        [XmlAttribute("height")]
        public int height { get; set; }

        /// <summary>
        /// アスペクト比
        /// </summary>
        [XmlAttribute("ratio")]
        public string ratio { get; set; }

        /// <summary>
        /// 項目名
        /// </summary>
        [XmlAttribute("name")]
        public string name { get; set; }

        /// <summary>
        /// 表示値
        /// </summary>
        [XmlAttribute("display")]
        public string display { get; set; }
    }

    /// <summary>
    /// 解像度マッピングテーブル
    /// </summary>
    public class imagepatternlist
    {
        /// <summary>
        /// マッピングリスト
        /// </summary>
        [XmlElement("imagepattern")]
        public List<imagepattern> imagepattern { get; set; } 
    }

    /// <summary>
    /// 解像度マッピングテーブル
    /// </summary>
    public class imagepattern
    {
        /// <summary>
        /// ID
        /// </summary>
        [XmlAttribute("id")]
        public int id { get; set; }

        /// <summary>
        /// DrawGUI用パラメータ
        /// </summary>
        [XmlAttribute("cgiparam")]
        public string cgiparam { get; set; }
    }
 
    /// <summary>
    /// 解像度マッピング
    /// </summary>
    public class resolutiontypelist
    {
        /// <summary>
        /// 解像度マッピングリスト
        /// </summary>
        [XmlElement("type")]
        public List<resolutiontype> resolutiontype { get; set; }
    }

    /// <summary>
    /// 解像度マッピングID
    /// </summary>
    public class resolutiontype
    {
        /// <summary>
        /// ID
        /// </summary>
        [XmlAttribute("id")]
        public int id { get; set; }

        /// <summary>
        /// デフォルト解像度ID
        /// </summary>
        [XmlAttribute("defresolution")]
        public int defresolution { get; set; }

        /// <summary>
        /// 使用可能値
        /// </summary>
        [XmlElement("resolutionid")]
        public List<resolutionid> resolutionid { get; set; }
    }

    /// <summary>
    /// 使用可能値
    /// </summary>
    public class resolutionid
    {
        /// <summary>
        /// 解像度ID
        /// </summary>
        [XmlAttribute("value")]
        public int value { get; set; }

        /// <summary>
        /// 使用可能パターンID
        /// </summary>
        [XmlAttribute("imagepattern")]
        public int imagepattern { get; set; }

        /// <summary>
        /// パターンデフォルト切り替えフラグ
        /// </summary>
        [XmlAttribute("defimagepatternflg")]
        public int defimagepatternflg { get; set; }

    } 

    #endregion

}
