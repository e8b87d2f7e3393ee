using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// カメラ状態更新通知データ: the notice itself is the whole signal, it carries no values.
    /// </summary>
    [DataContract]
    public class ClCameraStatusNtyData
    {
    }
}
