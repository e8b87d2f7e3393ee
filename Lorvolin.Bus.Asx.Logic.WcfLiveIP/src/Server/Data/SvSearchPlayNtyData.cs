using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// サーチ再生通知データ
    /// </summary>
    [DataContract]
    public class SvSearchPlayNtyData
    {
        /// <summary>
        /// サーチ再生通知の際のサーチ再生種類
        /// </summary>
        public enum SearchPlayType
        {
            /// <summary>
            /// 通常
            /// </summary>
            SEARCH,

            /// <summary>
            /// 簡易
            /// </summary>
            EASY,
            // Names the viewer (016) reads the same kinds under.
            Searchplay = SEARCH, LivePlay = EASY,
            // Names the console (017) sends the search play under.
            SearchPlay = SEARCH, VALUE_0 = SEARCH,
            // The console's (017) HDD panel name for the normal search play.
            SEARCH_TYPE_PLAY = SEARCH,
            // 017: the simple play (time only) and the SD card play of one camera.
            FULL = EASY, PLAY = EASY, Start = SEARCH,
        } ;


        /// <summary>サーチ再生時刻</summary>
        [DataMember]
        public DateTime searchTime ;

        /// <summary>機器ID</summary>
        [DataMember]
        public Int32 equipmentID = -1;

        /// <summary>カメラヘッドの番号</summary>
        [DataMember]
        public Int32 cameraCH = -1;

        /// <summary>カメラID</summary>
        [DataMember]
        public Int32 cameraID = -1;

        /// <summary>時間帯</summary>
        [DataMember]
        public Int32 TimeZone = -1;

        /// <summary>サマータイム</summary>
        [DataMember]
        public Int32 summertime = -1;

        /// <summary>SDサーチ種別</summary>
        [DataMember]
        public Int32 sdSearchStatus = -1;

        /// <summary>SDストリーム種別</summary>
        [DataMember]
        public Int32 sdSteramType = 1;

        /// <summary>
        /// イベントのデリゲート
        /// </summary>
        /// <param name="type">サーチ再生通知の際のサーチ再生種類</param>
        /// <param name="data">サーチ再生通知データ</param>
        public delegate void DelegateSvSearchPlayNtyEvent(SearchPlayType type , SvSearchPlayNtyData data);
    }
}
