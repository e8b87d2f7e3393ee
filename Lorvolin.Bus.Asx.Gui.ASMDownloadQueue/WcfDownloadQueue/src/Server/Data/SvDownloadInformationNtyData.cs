using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Logic.WcfDownloadQueue.Server.Data
{
    /// <summary>
    /// One download job sent to the queue.
    /// </summary>
    [DataContract]
    public class SvDownloadInformationNtyData
    {
        /// <summary>
        /// 機器ID
        /// </summary>
        [DataMember]
        public int equipmentID;

        /// <summary>
        /// 保存先フォルダ
        /// </summary>
        [DataMember]
        public string dirPath;

        /// <summary>
        /// 機器上のファイル名
        /// </summary>
        [DataMember]
        public string downloadFileName;

        /// <summary>
        /// ビューア付加
        /// </summary>
        [DataMember]
        public bool viewerFlg;

        /// <summary>
        /// 音声付加
        /// </summary>
        [DataMember]
        public bool audioFlg;

        /// <summary>
        /// 予約取出し
        /// </summary>
        [DataMember]
        public bool reservedSDFlg;

        /// <summary>
        /// ASR500 音声エラー
        /// </summary>
        [DataMember]
        public bool asr500AudioErrorFlg;

        /// <summary>
        /// 保存ファイル名
        /// </summary>
        [DataMember]
        public string saveFileName;

        /// <summary>
        /// 録画機名称
        /// </summary>
        [DataMember]
        public string recorderName;

        /// <summary>
        /// カメラ名称
        /// </summary>
        [DataMember]
        public string cameraName;

        /// <summary>
        /// ファイル形式
        /// </summary>
        [DataMember]
        public int fileType;

        /// <summary>
        /// SDメモリカードのダウンロード予定リスト (null: not an SD-card download)
        /// </summary>
        [DataMember]
        public Collection<SDDownloadInfo> downloadList;

        /// <summary>
        /// UID
        /// </summary>
        [DataMember]
        public string uid;
    }
}
