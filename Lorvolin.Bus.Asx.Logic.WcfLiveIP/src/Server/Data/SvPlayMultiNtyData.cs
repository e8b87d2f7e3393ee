using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// 再生マルチ通知データ
    /// </summary>
    [DataContract]
    public class SvPlayMultiNtyData
    {
        /// <summary>再生マルチ実行時刻</summary>
        [DataMember]
        public DateTime playTime;

        /// <summary>処理中の画面</summary>
        [DataMember]
        public Int32 selectArea = -1;

        /// <summary>画面数</summary>
        [DataMember]
        public Int32 screenCount = -1;

        /// <summary>エリア情報</summary>
        [DataMember]
        public List<AreaInfoData> areaInfo = new List<AreaInfoData>(64);

        /// <summary>時間帯</summary>
        [DataMember]
        public Int32 timeZone = -1;

        /// <summary>サマータイム</summary>
        [DataMember]
        public Int32 summertime = -1;

        /// <summary>
        /// イベントのデリゲート
        /// </summary>
        /// <param name="data">SvPlayMultiNtyData</param>
        public delegate void DelegateSvPlayMultiNtyEvent(SvPlayMultiNtyData data);
    }
}
