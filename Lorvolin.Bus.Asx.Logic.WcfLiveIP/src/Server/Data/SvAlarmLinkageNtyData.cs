using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// 非常接点状態通知データ
    /// </summary>
    [DataContract]
    public class SvAlarmLinkageNtyData
    {
        /// <summary>
        /// 非常接点状態: 1 アラーム連動グループ表示中 (IServer.SvAlarmLinkageNty carries it as an int)
        /// </summary>
        public enum AlarmActive
        {
            NONE = 0,

            STOP = 1,
        }
    }
}
