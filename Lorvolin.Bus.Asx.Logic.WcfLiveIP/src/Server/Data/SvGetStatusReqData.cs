using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// The bools default to false and the ints to -1 when unset; volume2317 is a separate value
    /// from volume.
    /// </summary>
    [DataContract]
    public class SvGetStatusReqData
    {
        /// <summary>
        /// フラッシュアイコン状態判定
        /// </summary>
        [DataMember]
        public bool flgDownloadForm;

        /// <summary>
        /// コントロールパネル表示状態判定
        /// </summary>
        [DataMember]
        public bool controlPanelChecked;

        /// <summary>
        /// ライブ判定
        /// </summary>
        [DataMember]
        public bool livePlay;

        /// <summary>
        /// 分割数
        /// </summary>
        [DataMember]
        public int areaMode = -1;

        /// <summary>
        /// 音声状態
        /// </summary>
        [DataMember]
        public int soundState = -1;

        /// <summary>
        /// 音量
        /// </summary>
        [DataMember]
        public int volume = -1;

        /// <summary>
        /// 音量(23-17)
        /// </summary>
        [DataMember]
        public int volume2317 = -1;

        /// <summary>
        /// 情報通知（機器連携用）コールバック関数のデリゲートを定義します。
        /// </summary>
        /// <param name="data">SvGetStatusReqData</param>
        public delegate void DelegateSvGetStatusNtyEvent(SvGetStatusReqData data);
    }
}
