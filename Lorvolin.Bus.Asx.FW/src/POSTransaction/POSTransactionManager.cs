/*
 * Writes one POS transaction record to an XML file through XmlSerializer. The Pos root carries
 * fixed type and version attributes and a transaction element whose store, recorder, camera,
 * start-time and end-time children each hold a single value attribute. Optional receipt and note
 * elements carry text split into repeated line elements, marked with xml:space.
 * POSTransactionWrite builds this object graph from its string arguments, adds receipt and note
 * only when their flags are set, and overwrites the named file with the serialized document.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml.Serialization;
using System.Xml;

namespace Lorvolin.Bus.Asx.FW.POSTransaction
{
    /// <summary>
    ///     pos-transaction.xml情報を書き込むクラス
    /// </summary>
    public class Pos
    {
        /// <summary>
        ///     //固定
        /// </summary>
        [XmlAttribute("type")]
        public string Type { get; set; }

        /// <summary>
        ///     //固定
        /// </summary>
        [XmlAttribute("version")]
        public string Version { get; set; }

        /// <summary>
        ///     トランザクションデータ
        /// </summary>
        [XmlElement("transaction")]
        public transaction TD { get; set; }

        /// <summary>
        ///     レシートデータ
        /// </summary>
        [XmlElement("receipt")]
        public receipt RT { get; set; }

        /// <summary>
        ///     通知データ
        /// </summary>
        [XmlElement("note")]
        public note NOTE { get; set; }
    }

    /// <summary>
    ///     トランザクションデータ
    /// </summary>
    public class transaction
    {
        /// <summary>
        ///     //ストア名
        /// </summary>
        [XmlElement("storename")]
        public storename StoreName { get; set; }

        /// <summary>
        ///     //レコーダ名
        /// </summary>
        [XmlElement("recordername")]
        public recordername RecorderName { get; set; }

        /// <summary>
        ///     //カメラ名
        /// </summary>
        [XmlElement("cameraname")]
        public cameraname CameraName { get; set; }

        /// <summary>
        ///     //トランザクション開始時間
        /// </summary>
        [XmlElement("transactionStartTime")]
        public transactionStartTime StartTime { get; set; }

        /// <summary>
        ///     //トランザクション終了時間
        /// </summary>
        [XmlElement("transactionEndTime")]
        public transactionEndTime EndTime { get; set; }
    }

    //ストア名
    public class storename
    {
        /// <summary>
        ///     //ストア名入力データ
        /// </summary>
        [XmlAttribute("value")]
        public string Value { get; set; }
    }

    //レコーダ名
    public class recordername
    {
        /// <summary>
        ///     //レコーダ名入力データ
        /// </summary>
        [XmlAttribute("value")]
        public string Value { get; set; }
    }

    //カメラ名
    public class cameraname
    {
        /// <summary>
        ///     //カメラ名入力データ
        /// </summary>
        [XmlAttribute("value")]
        public string Value { get; set; }
    }

    //トランザクション開始時間
    public class transactionStartTime
    {
        /// <summary>
        ///     //トランザクション開始時間入力データ
        /// </summary>
        [XmlAttribute("value")]
        public string Value { get; set; }
    }

    //トランザクション終了時間
    public class transactionEndTime
    {
        /// <summary>
        ///     //トランザクション終了時間入力データ
        /// </summary>
        [XmlAttribute("value")]
        public string Value { get; set; }
    }

    /// <summary>
    ///     レシートデータ
    /// </summary>
    public class receipt
    {
        /// <summary>
        ///     //固定
        /// </summary>
        [XmlAttribute("xml:space")]
        public string Space { get; set; }

        /// <summary>
        ///     //レシート行
        /// </summary>
        [XmlElement("line")]
        public List<string> Line { get; set; }
    }

    /// <summary>
    ///     通知データ
    /// </summary>
    public class note
    {
        /// <summary>
        ///     //固定
        /// </summary>
        [XmlAttribute("xml:space")]
        public string Space { get; set; }

        /// <summary>
        ///     //通知行
        /// </summary>
        [XmlElement("line")]
        public List<string> Line { get; set; }
    }

    /// <summary>
    ///     POSトランザクション情報を書き込むクラス
    /// </summary>
    public class POSTransactionDataCreate
    {
        //固定
        private const string POS_TYPE = @"Retalix Storeline";
        //固定
        private const string POS_VERSION = "1.0";
        //固定
        private const string NAME_SPACE = "preserve";

        /// <summary>
        ///指定した入力データを書き込む
        /// </summary>
        public static void POSTransactionWrite(string fileName, string storeName, string recorderName, string cameraName, string startTime, string endTime, bool transactionDataFlag, bool noteFlag, string transactionData, string note)
        {
            //pos-transaction.xml情報
            Pos pos = new Pos();

            // Both come from constants and become attributes on the root element, named Pos after
            // the class because no root name is given.
            pos.Type = POS_TYPE;
            pos.Version = POS_VERSION;

            // All five child objects are created before any value is set; a null argument leaves
            // its element with no value attribute, because XmlSerializer omits null attributes.
            pos.TD = new transaction();
            pos.TD.StoreName = new storename();
			pos.TD.RecorderName = new recordername();
            pos.TD.CameraName = new cameraname();
            pos.TD.StartTime = new transactionStartTime();
            pos.TD.EndTime = new transactionEndTime();

            pos.TD.StoreName.Value = storeName;
            pos.TD.RecorderName.Value = recorderName;
            pos.TD.CameraName.Value = cameraName;
            pos.TD.StartTime.Value = startTime;
            pos.TD.EndTime.Value = endTime;

            // When the flag is false RT stays null and no receipt element is written; when it is
            // true, transactionData must be non-null or the Replace call throws.
            if (transactionDataFlag)
            {
                pos.RT = new receipt();
                pos.RT.Space = NAME_SPACE;
                pos.RT.Line = new List<string>();
                // CRLF is replaced before lone CR so that each Windows line break becomes one
                // break, not two: "a\r\nb\rc" becomes "a\nb\nc" and splits into three lines.
                transactionData = transactionData.Replace("\r\n", "\n");
                transactionData = transactionData.Replace("\r", "\n");
                foreach (string line in transactionData.Split('\n'))
                {
                    // Each receipt line is padded with spaces to at least 80 characters and longer
                    // lines are kept whole; a trailing newline yields a final line of 80 spaces,
                    // and the preserve setting asks readers to keep those spaces.
                    pos.RT.Line.Add(line.PadRight(80));
                }
            }
            // Same flag rule as the receipt: note must be non-null when noteFlag is true, and a
            // false flag leaves NOTE null so no note element is written.
            if (noteFlag)
            {
                pos.NOTE = new note();
                pos.NOTE.Space = NAME_SPACE;
                pos.NOTE.Line = new List<string>();
                note = note.Replace("\r\n", "\n");
                note = note.Replace("\r", "\n");
                foreach (string line in note.Split('\n'))
                {
                    // Note lines are stored as split, without the 80-character padding used for
                    // receipt lines.
                    pos.NOTE.Line.Add(line);
                }

            }

            //POSデータをXmlSerializerでシリアライズしてファイルに書き込む
            XmlSerializer serializer = new XmlSerializer(typeof(Pos));
            // Passing false overwrites any existing file, and Encoding.UTF8 writes a byte-order
            // mark at the start.
            StreamWriter streamWriter = new StreamWriter(fileName, false, Encoding.UTF8);
            XmlSerializerNamespaces xsn = new XmlSerializerNamespaces();
            // Registering only an empty prefix and namespace stops the serializer from adding its
            // default xsi and xsd namespace declarations to the root element.
            xsn.Add("", "");
            
            serializer.Serialize(streamWriter, pos, xsn);
            streamWriter.Close();
        }
    }
}
