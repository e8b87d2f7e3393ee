using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// カメラ配置通知データ
    /// </summary>
    [DataContract]
    public class SvCamLayoutNtyData
    {
        /// <summary>
        /// 表示カメラ有無 (IServer.SvCamLayoutNty carries it as an int)
        /// </summary>
        public enum CameraExists
        {
            NOT_EXIST = 0,

            EXIST = 1,
        }
    }
}
