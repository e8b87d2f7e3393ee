/*
 * Declares only a parameterless delegate; the class itself has no serialized members.
 */
namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    using System.Runtime.Serialization;

    /// <summary>全体終了通知</summary>
    [DataContract]
    public class ClAreaClearNtyData
    {
        public delegate void DelegateClAreaClearNtyEvent();
    }
}
