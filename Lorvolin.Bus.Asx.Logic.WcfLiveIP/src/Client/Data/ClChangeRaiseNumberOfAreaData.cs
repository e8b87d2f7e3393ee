/*
 * Pairs two flags, judgeImage and disioration, both false by default; the two-argument constructor
 * sets both at once.
 */
namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    using System.Runtime.Serialization;

    /// <summary>
    /// カメラ制御画面の変更前状態、カメラからの通知により変化した状態情報データクラス
    /// </summary>
    [DataContract]
    public class ClChangeRaiseNumberOfAreaData
    {
        [DataMember]
        public bool judgeImage = false;
        [DataMember]
        public bool disioration = false;

        /// <summary>
        /// Declaring any constructor removes the implicit one, so this empty constructor keeps new
        /// ClChangeRaiseNumberOfAreaData() compiling, with both flags left false.
        /// </summary>
        public ClChangeRaiseNumberOfAreaData()
        {
        }

        public ClChangeRaiseNumberOfAreaData(bool _judgeImage, bool _disioration)
        {
            this.judgeImage = _judgeImage;
            this.disioration = _disioration;
        }

        public delegate void DelegateClChangeRaiseNumberOfAreaNtyEvent(ClChangeRaiseNumberOfAreaData data);
    }
}
