/*
 * Declares only a parameterless delegate and carries no serialized members.
 */
namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    using System.Runtime.Serialization;

    /// <summary>ライブ画像取得用クライアント(LiveIPPC)終了通知.</summary>
    [DataContract]
    public class ClLiveCloseNtyData
    {
        public delegate void DelegateClLiveCloseNtyEvent();
    }
}
