/*
 * Holds an int Param that defaults to -1; the delegate declared here takes no arguments.
 */
namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    using System.Runtime.Serialization;

    /// <summary>顔追尾のフレームを表示する.</summary>
    [DataContract]
    public class ClFaceTrackStartNtyData
    {
        [DataMember]
        public int Param = -1;

        public delegate void DelegateClFaceTrackStartNtyEvent();
    }
}
