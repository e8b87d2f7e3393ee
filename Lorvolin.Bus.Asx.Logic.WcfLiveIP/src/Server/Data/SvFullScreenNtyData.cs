using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// 映像サイズ変更通知データ
    /// </summary>
    [DataContract]
    public class SvFullScreenNtyData
    {
        /// <summary>
        /// フル画面 (IServer.SvFullScreenNty carries it as an int)
        /// </summary>
        public enum FullScreenType
        {
            OFF = 0,

            ON = 1,
        }
    }
}
