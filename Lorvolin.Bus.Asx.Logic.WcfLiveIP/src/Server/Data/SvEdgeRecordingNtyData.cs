/*
 * Edge recording information request notice: a search time, the equipment, channel and camera, the
 * time-zone settings and the search results travel together to one callback.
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
    public class SvEdgeRecordingNtyData
    {
        /// <summary>
        /// Holds default(DateTime) until set; every integer field below starts at -1 when built
        /// with new.
        /// </summary>
        [DataMember]
        public DateTime searchTime; // 再生時刻

        [DataMember]
        public int equipmentID = -1; // 機器ID

        [DataMember]
        public int cameraCH = -1; // カメラCH

        [DataMember]
        public int cameraID = -1; // カメラSeq

        [DataMember]
        public int TimeZone = -1; // 時間オフセット

        [DataMember]
        public int summertime = -1; // 夏時間種別

        /// <summary>
        /// Filled in by the sender; -1 when built with new.
        /// </summary>
        [DataMember]
        public int sdSearchStatus = -1; // 検索結果ステータス

        [DataMember]
        public int sdStream = -1; // ストリーム

        [DataMember]
        public int sdDstType = -1; // 夏時間種別

        /// <summary>
        /// エッジ録画機能情報取得要求通知コールバック関数のデリゲートを定義します。
        /// エッジ録画機能情報取得要求通知を受信すると呼ばれます。
        /// </summary>
        /// <param name="data">SvEdgeRecordingNtyData</param>
        public delegate void DelegateSvEdgeRecordingNtyEvent(SvEdgeRecordingNtyData data);

    }
}
