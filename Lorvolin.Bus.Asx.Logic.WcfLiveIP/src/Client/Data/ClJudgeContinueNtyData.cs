/*
 * Holds one serializable integer result for a notification and declares the delegate that event
 * handlers use to receive it.
 */
namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    using System.Runtime.Serialization;
    
    /// <summary>フリーズ再生時にコマンド送信するのを抑制する</summary>
    [DataContract]
    public class ClJudgeContinueNtyData
    {
        /// <summary>
        /// -1 marks no result as set.
        /// </summary>
        [DataMember]
        public int sendResult = -1;
        
        /// <summary>
        /// Handlers receive the whole data object, not the bare integer.
        /// </summary>
        public delegate void DelegateClJudgeContinueNtyEvent(ClJudgeContinueNtyData data);
    }
}
