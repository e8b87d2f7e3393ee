 using System.Runtime.Serialization;
 using System.ServiceModel;
 using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// 撮影エリア枠表示通知データ
    /// </summary>
    [DataContract]
    public class SvClearFrameNtyData
    {
        /// <summary>
        /// メッセージ内容：画面モード
        /// </summary>
        [DataMember]
        public int mode;

        /// <summary>
        /// メッセージ内容：エリアNo
        /// </summary>
        [DataMember]
        public int area;

        /// <summary>
        /// 撮影エリア枠表示通知コールバック関数のデリゲートを定義します。
        /// 撮影エリア枠表示通知を受信すると呼ばれます。
        /// </summary>
        /// <param name="data">SvClearFrameNtyData</param>
        public delegate void DelegateSvClearFrameNtyEvent(SvClearFrameNtyData data);
    }
}
