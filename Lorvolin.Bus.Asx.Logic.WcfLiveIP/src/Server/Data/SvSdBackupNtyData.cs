using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// SDバックアップのNTY通知
    /// </summary>
    [DataContract]
    public class SvSdBackupNtyData
    {
        /// <summary>値</summary>
        [DataMember]
        public Int32 val = -1;

        /// <summary>
        /// イベントのデリゲート
        /// </summary>
        /// <param name="data">SvSdBackupNtyData</param>
        public delegate void DelegateSvSdBackupNtyEvent(SvSdBackupNtyData data);
    }
}
