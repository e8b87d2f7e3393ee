using System;
using System.Runtime.Serialization;


namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// 順送り開始通知データ
    /// </summary>
    [DataContract]
    public class SvSetStartSequenceNtyData
    {
        /// <summary>
        /// イベントのデリゲート
        /// </summary>
        /// <param name="sequenceId">順送りグループID</param>
        public delegate void DelegateSvSetStartSequenceNtyEvent(Int32 sequenceId);
    }

    /// <summary>
    /// グループ開始通知データ
    /// </summary>
    [DataContract]
    public class SvSetStartGroupNtyData
    {
        /// <summary>
        /// イベントのデリゲート
        /// </summary>
        /// <param name="groupId">グループID</param>
        public delegate void DelegateSvSetStartGroupNtyEvent(Int32 groupId);
    }
}
