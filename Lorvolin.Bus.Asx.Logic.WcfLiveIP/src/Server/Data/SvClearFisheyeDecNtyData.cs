using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// 魚眼 展開方向クリア通知データ
    /// </summary>
    [DataContract]
    public class SvClearFisheyeDecNtyData
    {
        /// <summary>
        /// メッセージ内容 選択位置
        /// </summary>
        [DataMember]
        public int selectPos = -1;


        /// <summary>
        /// 魚眼 展開方向クリア通知LCコールバック関数のデリゲートを定義します。
        /// 魚眼 展開方向クリア通知受信すると呼ばれます。
        /// </summary>
        /// <param name="data">SvClearFisheyeDecNtyData</param>
        public delegate void DelegateSvClearFisheyeDecNtyEvent(SvClearFisheyeDecNtyData data);
    }
}
