/*
 * Declares only a parameterless delegate and carries no serialized members.
 */
namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    using System.Runtime.Serialization;

    /// <summary>ダウンロード中フラグを立てるデータクラス</summary>
    [DataContract]
    public class ClFlgDownloadNtyData
    {
        public delegate void DelegateClFlgDownloadNtyEvent();
    }
}
