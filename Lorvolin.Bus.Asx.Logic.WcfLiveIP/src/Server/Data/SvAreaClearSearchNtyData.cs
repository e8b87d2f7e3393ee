using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// エリアクリア（サーチ）通知データ
    /// </summary>
    [DataContract]
    public class SvAreaClearSearchNtyData: BaseData
    {
        /// <summary>
        /// エリアクリア（サーチ）通知コールバック関数のデリゲートを定義します。
        /// エリアクリア（サーチ）通知を受信すると尓ばれます。
        /// </summary>
        /// <param name="data">SvAreaClearSearchNtyData</param>
        public delegate void DelegateSvAreaClearSearchNtyEvent(SvAreaClearSearchNtyData data);
    }
}
