using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// Fields start at 0, null or false; additionImageInfo is null until it is set.
    /// </summary>
    [DataContract]
    public class ImageInfoData
    {

        /// <summary>
        /// メッセージ内容：機器Seq
        /// </summary>
        [DataMember]
        public int equipmentID;

        /// <summary>
        /// メッセージ内容：機器名
        /// </summary>
        [DataMember]
        public string equipmentName;

        /// <summary>
        /// メッセージ内容：機器種別
        /// </summary>
        [DataMember]
        public int equipmentType;

        /// <summary>
        /// メッセージ内容：カメラID
        /// </summary>
        [DataMember]
        public int cameraID;

        /// <summary>
        /// メッセージ内容：カメラCH
        /// </summary>
        [DataMember]
        public int cameraCH;

        /// <summary>
        /// メッセージ内容：カメラ名
        /// </summary>
        [DataMember]
        public string cameraName;

        /// <summary>
        /// メッセージ内容：映像種別
        /// </summary>
        [DataMember]
        public string type;

        /// <summary>
        /// メッセージ内容：アイコン種別
        /// </summary>
        [DataMember]
        public string iconType;

        /// <summary>
        /// メッセージ内容：取得対象
        /// </summary>
        [DataMember]
        public int getTarget;

        /// <summary>
        /// メッセージ内容：画像追加情報
        /// </summary>
        [DataMember]
        public AdditionImageInfo additionImageInfo;

        /// <summary>
        /// メッセージ内容：Liveフラグ
        /// </summary>
        [DataMember]
        public bool isLive;
    }
}
