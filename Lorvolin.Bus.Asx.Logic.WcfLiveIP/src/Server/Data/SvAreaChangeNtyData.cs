using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// エリア変更通知データ
    /// </summary>
    [DataContract]
    public class SvAreaChangeNtyData
    {
        /// <summary>
        /// エリア変更通知コールバック関数のデリゲートを定義します。
        /// エリア変更通知を受信すると尓ばれます。
        /// </summary>
        public delegate void DelegateSvAreaChangeNtyEvent();
    }
}
