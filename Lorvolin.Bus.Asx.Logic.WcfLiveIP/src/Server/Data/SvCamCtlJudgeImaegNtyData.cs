/*
 * Adds no fields to BaseData; the Client.Data import supplies the MethodType enum that the
 * callback takes beside the inherited area fields.
 */
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// カメラコントロール機能has画像判定複数選択データ
    /// </summary>
    [DataContract]
    public class SvCamCtlJudgeImaegNtyData: BaseData
    {
        public delegate void DelegateSvCamCtlJudgeImaegNtyEvent(ClCamCtlJudgeImaegNtyData.MethodType type, SvCamCtlJudgeImaegNtyData data);
    }
}
