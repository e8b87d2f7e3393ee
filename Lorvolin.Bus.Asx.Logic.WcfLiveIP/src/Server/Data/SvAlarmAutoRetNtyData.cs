using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// アラーム自動復帰変更通知データ
    /// </summary>
    [DataContract]
    public class SvAlarmAutoRetNtyData
    {
        /// <summary>
        /// 自動復帰状態: 0 アラーム表示のまま、1 グループ復帰、2 シーケンス復帰 (IServer.SvAlarmAutoRetNty carries it as an int)
        /// </summary>
        public enum AlarmAuto
        {
            ALARM = 0,

            GROUP = 1,

            SEQUENCE = 2,
        }
    }
}
