/*
 * Edge recording playback control notice: a play time plus area, control kind, step, seconds and
 * time-zone fields travel together to one callback.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// 過去画像リクエスト通知データ
    /// </summary>
    [DataContract]
    public class SvEdgeRecordingCtlNtyData
    {
        /// <summary>
        /// Has no initializer, so it holds default(DateTime) until the sender sets it.
        /// </summary>
        [DataMember]
        public DateTime playTime; // 再生時刻

        [DataMember]
        public int areaNo = -1; // エリアNO

        [DataMember]
        public int ctrlType = -1; // 制御種別

        [DataMember]
        public int directStep = -1; // direct STEP

        [DataMember]
        public int addSeconds = -1; // 押下秒数

        /// <summary>
        /// TimeZone has no comment of its own; like the other integer fields here it is -1 until
        /// set.
        /// </summary>
        [DataMember]
        public int TimeZone = -1;

        [DataMember]
        public int summertime = -1; // 夏時間種別


        /// <summary>
        /// エッジ録画機能再生操作通知コールバック関数のデリゲートを定義します。
        /// エッジ録画機能再生操作通知を受信すると呼ばれます。
        /// </summary>
        /// <param name="data">SvEdgeRecordingCtlNtyData</param>
        public delegate void DelegateSvEdgeRecordingCtlNtyEvent(SvEdgeRecordingCtlNtyData data);
    }
}
