using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// エリアクリア通知データ
    /// </summary>
    [DataContract]
    public class SvImageAreaClearNtyData
    {
        /// <summary>
        /// エリアクリア通知コールバック関数のデリゲートを定義します。
        /// </summary>
        public delegate void DelegateSvImageAreaClearNtyEvent();
    }
}
