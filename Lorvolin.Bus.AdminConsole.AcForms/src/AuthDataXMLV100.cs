/*
 * Holds the six credential entries as the XML document stored in the boot admin file, and converts
 * that document to and from bytes. ConvertToByte serializes the object with XmlSerializer and
 * encrypts the whole XML text with the BootAdmin key. ConverToXML decrypts with the same key,
 * deserializes a fresh instance and copies its entries in through ImportData. Inside the XML, each
 * entry's user and password stay encrypted with a second key held by UserPass, so the stored data
 * carries two layers of encoding.
 */
using System.Linq;
using System.Text;
using Lorvolin.Bus.AdminConsole.AcCommon;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using Lorvolin.Bus.AdminConsole.AcSettingCtrl;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    /// <summary>
    /// XmlSerializer builds this type through the public parameterless constructor, so any element
    /// missing from the XML keeps the default the constructor set.
    /// </summary>
    [XmlRoot("Authentication")]
    public class AuthDataXMLV100
    {
        /// <summary>
        /// Private fields are not written by XmlSerializer; every instance, including ones the
        /// serializer creates, gets its own manager from the constructor.
        /// </summary>
        private AESCryptographyManager cryptoMng;

        //PSSデータ
        [XmlElement("PSSCT")]
        public UserPass PSSCT { get; set; }
        //カメラデータ
        [XmlElement("Camera")]
        public UserPass Camera { get; set; }
        //HCMデータ
        [XmlElement("HCM")]
        public UserPass HCM { get; set; }
        //レコーダーデータ
        [XmlElement("Recorder")]
        public UserPass Recorder { get; set;}
        // CTv4サーバ
        [XmlElement("RecNX")]
        public UserPass RecNX { set; get; }
        //他
        [XmlElement("Others")]
        public UserPass Others { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AuthDataXMLV100()
        {
            PSSCT = new UserPass();
            // These defaults go through the two-argument UserPass constructor, which stores them
            // unchanged, so the CameraBase values are treated as already-encrypted text; PSSCT and
            // RecNX start as encrypted empty strings.
            Camera = new UserPass(CameraBase.USERID_DEFAULT_CAMERA, CameraBase.PASSWORD_DEFAULT_CAMERA);
            HCM = new UserPass(CameraBase.USERID_DEFAULT_HCM,CameraBase.PASSWORD_DEFAULT_HCM);
            Recorder = new UserPass(CameraBase.USERID_DEFAULT_RECORDER, CameraBase.PASSWORD_DEFAULT_RECORDER);
            RecNX = new UserPass();
            Others = new UserPass(CameraBase.USERID_DEFAULT_OTHER, CameraBase.PASSWORD_DEFAULT_OTHER);

            cryptoMng = new AESCryptographyManager((int)AESCryptographyManager.KeyID.BootAdmin);
        }

        /// <summary>
        /// データのコピー
        /// </summary>
        /// <param name="data"></param>
        public void ImportData(AuthDataXMLV100 data)
        {
            // Copies through the decrypting getters and encrypting setters, so this object keeps
            // its own UserPass instances and shares none with data.
            PSSCT.User = data.PSSCT.User;
            PSSCT.Password = data.PSSCT.Password;
            Camera.User = data.Camera.User;
            Camera.Password = data.Camera.Password;
            HCM.User = data.HCM.User;
            HCM.Password = data.HCM.Password;
            Recorder.User = data.Recorder.User;
            Recorder.Password = data.Recorder.Password;
            RecNX.User = data.RecNX.User;
            RecNX.Password = data.RecNX.Password;
            Others.User = data.Others.User;
            Others.Password = data.Others.Password;
        }
        
        /// <summary>
        /// バイト配列で受け取ったデータをXmlに変換するし値を格納する
        /// </summary>
        /// <param name="byteArray"></param>
        public void ConverToXML(byte[] byteArray)
        {
            string sourceArray = Encoding.UTF8.GetString(byteArray);

            // The input is the UTF-8 text that ConvertToByte produces; decoding it with the same
            // BootAdmin key yields the XML.
            string decodeArray = cryptoMng.Decode(sourceArray);

            using (StringReader sr = new StringReader(decodeArray))
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(AuthDataXMLV100));
                // The deserialized copy is a separate object; only its values are taken, leaving
                // this object's manager and UserPass instances in place.
                AuthDataXMLV100 authData = (AuthDataXMLV100)xmlSerializer.Deserialize(sr);
                ImportData(authData);
            }
        }

        /// <summary>
        /// Xmlシリアライズ化したものをバイト配列で返す
        /// </summary>
        /// <returns></returns>
        public byte[] ConvertToByte()
        {
            MemoryStream msWriter = new MemoryStream();
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(AuthDataXMLV100));
            // Only the encrypted User and Password elements of each entry are written, because the
            // plain-text properties are marked XmlIgnore.
            xmlSerializer.Serialize(msWriter, this);

            string sourceArray = Encoding.UTF8.GetString(msWriter.ToArray());
            string encodeArray = cryptoMng.Encode(sourceArray);

            return Encoding.UTF8.GetBytes(encodeArray);
        }
    }
}
