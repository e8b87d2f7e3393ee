using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// val is -1 when unset.
    /// </summary>
    [DataContract]
    public class SvFaceflameCheckNtyData
    {
        /// <summary>
        /// 値
        /// </summary>
        [DataMember]
        public int val = -1;

        /// <summary>The values of val as the console (017) sends them: the viewer shows face frames for 1 only.</summary>
        public enum FaceframeCheckType
        {
            OFF = 0,
            ON = 1,
        }


        /// <summary>
        /// 自カメラ顔認識表示機能連携通知コールバック関数のデリゲートを定義します。
        /// ASR500Pantiltにて実装してください。
        /// </summary>
        /// <param name="data">データ</param>
        public delegate void DelegateSvFaceflameCheckNtyEvent(SvFaceflameCheckNtyData data);
    }
}
