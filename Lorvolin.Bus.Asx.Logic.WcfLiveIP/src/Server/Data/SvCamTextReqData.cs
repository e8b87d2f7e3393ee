/*
 * It has the same shape as the date-time request: one integer value, -1 when built with new, and a
 * callback that takes the whole object.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    [DataContract]
    public class SvCamTextReqData 
    {
        /// <summary>
        /// 値
        /// </summary>
        [DataMember]
        public int val = -1;

        /// <summary>
        /// カメラテキスト受信通知コールバック関数のデリゲートを定義する。
        /// ASR500Pantiltにて実装してください。
        /// </summary>
        /// <param name="data">受信データ</param>
        public delegate void DelegateSvCamTextReqEvent(SvCamTextReqData data);


    }
}
