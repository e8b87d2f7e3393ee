using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// Area position and size with the image shown in it; ints default to 0 and imageInfo to null
    /// until it is set.
    /// </summary>
    [DataContract]
    public class AreaInfoData
    {
        /// <summary>
        /// メッセージ内容：幅
        /// </summary>
        [DataMember]
        public int width;

        /// <summary>
        /// メッセージ内容：高さ
        /// </summary>
        [DataMember]
        public int height;

        /// <summary>
        /// メッセージ内容：横位置
        /// </summary>
        [DataMember]
        public int locationX;

        /// <summary>
        /// メッセージ内容：縦位置
        /// </summary>
        [DataMember]
        public int locationY;

        /// <summary>
        /// メッセージ内容：映像情報
        /// </summary>
        [DataMember]
        public ImageInfoData imageInfo;
    }
}
