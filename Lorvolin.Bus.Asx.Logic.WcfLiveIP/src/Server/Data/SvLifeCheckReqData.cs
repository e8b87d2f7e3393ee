using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// 生存確認要求データ
    /// </summary>
    [DataContract]
    public class SvLifeCheckReqData
    {
        /// <summary>
        /// イベントのデリゲート
        /// </summary>
        /// <returns>
        /// false:ビジー、true:正常
        /// </returns>
        public delegate Int32 DelegateSvLifeCheckReqEvent();
    }
}
