using System;
using System.Runtime.Serialization;


namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// 選択座標要求データ
    /// </summary>
    [DataContract]
    public class SvSelectPosReqData : BaseResData
    {
        /// <summary>選択座標の種類 0: x、1: y</summary>
        [DataMember]
        public Int32 val = -1;

        /// <summary>
        /// イベントのデリゲート
        /// </summary>
        /// <returns>SvSelectPosReqDataRes</returns>
        /// <param name="data">SvSelectPosReqData</param>
        public delegate SvSelectPosReqDataRes DelegateSvSelectPosReqEvent(SvSelectPosReqData data);
    }
}
