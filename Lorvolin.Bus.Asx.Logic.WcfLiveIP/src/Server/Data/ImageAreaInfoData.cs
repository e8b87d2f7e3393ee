using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// Every int is -1 and every string empty when unset, unlike ImageInfoData, whose fields start
    /// at 0 and null.
    /// </summary>
    [DataContract]
    public class ImageAreaInfoData
    {
        /// <summary>
        /// メッセージ内容：幅
        /// </summary>
        [DataMember]
        public int width = -1;

        /// <summary>
        /// メッセージ内容：高さ
        /// </summary>
        [DataMember]
        public int height = -1;

        /// <summary>
        /// メッセージ内容：横位置
        /// </summary>
        [DataMember]
        public int locationX = -1;

        /// <summary>
        /// メッセージ内容：縦位置
        /// </summary>
        [DataMember]
        public int locationY = -1;

        /// <summary>
        /// メッセージ内容：機器ID
        /// </summary>
        [DataMember]
        public int equipmentID = -1;

        /// <summary>
        /// メッセージ内容：機器名
        /// </summary>
        [DataMember]
        public string equipmentName = string.Empty;

        /// <summary>
        /// メッセージ内容：機器種別
        /// </summary>
        [DataMember]
        public int equipmentType = -1;

        /// <summary>
        /// メッセージ内容：カメラID
        /// </summary>
        [DataMember]
        public int cameraID = -1;

        /// <summary>
        /// メッセージ内容：カメラCH
        /// </summary>
        [DataMember]
        public int cameraCH = -1;

        /// <summary>
        /// メッセージ内容：カメラ名
        /// </summary>
        [DataMember]
        public string cameraName = string.Empty;

        /// <summary>
        /// メッセージ内容：映像種別
        /// </summary>
        [DataMember]
        public string type = string.Empty;

        /// <summary>
        /// メッセージ内容：アイコン種別
        /// </summary>
        [DataMember]
        public string iconType = string.Empty;

        /// <summary>
        /// メッセージ内容：取得対象
        /// </summary>
        [DataMember]
        public int getTarget = -1;

        /// <summary>
        /// メッセージ内容：映像下部アラームメッセージ
        /// </summary>
        [DataMember]
        public string alarmMessage = string.Empty;
    }
}
