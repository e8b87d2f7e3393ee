using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// MOR RGB命令情報通知データ
    /// </summary>
    [DataContract]
    public class SvMorPcNtyData
    {
        /// <summary>
        /// MOR RGB命令情報のMORPC種類(SvMorPcNtyDataで使用)
        /// </summary>
        public enum MorPcType
        {
            /// <summary>
            /// フラグ
            /// </summary>
            FLAG,

            /// <summary>
            /// メニュー
            /// </summary>
            MENU,

            /// <summary>
            /// 使用
            /// </summary>
            USE,

            /// <summary>
            /// タイトル
            /// </summary>
            TITLE,

            /// <summary>
            /// 初期化
            /// </summary>
            INITIALIZATION,
            // Names the viewer (016) reads the same kinds under.
            PCMORStart = FLAG, PCMORInitialize = INITIALIZATION, PCMORTextDisplay = TITLE, PCMORStop = 5, PCMORLearn = 6,
            // The console's (017) name for the PC-MOR flag.
            PcMorFlag = FLAG,
            // The console's (017) name for the flag kind.
            VALUE = FLAG,
            // The console's (017) alarm control: the PC-MOR text shown on the area.
            TextMessage = TITLE,
            // The console's (017) alarm control after a live restart: the camera's learning result is reset, then learnt again (both read only cameraId).
            BeforeMorTime = INITIALIZATION, TimeRecalc = PCMORLearn,
            // The console's (017) PC-MOR on/off (pcMorFlag) from the menu and the operation reset.
            MORTYPE_LIVE = FLAG, MorPcState = FLAG,

        }

        /// <summary>画面遷移用のフラグ</summary>
        [DataMember]
        public Boolean pcMorFlag;

        /// <summary>カメラID</summary>
        [DataMember]
        public Int32 cameraId = -1;

        /// <summary>文字列のタイプ</summary>
        [DataMember]
        public Int32 txtType = -1;

        /// <summary>文字列の文字位置</summary>
        [DataMember]
        public Int32 txtPosition = -1;

        /// <summary>表示文字列</summary>
        [DataMember]
        public String sendMsg = String.Empty;

        /// <summary>
        /// イベントのデリゲート
        /// </summary>
        /// <param name="type">MOR RGB命令情報のMORPC種類</param>
        /// <param name="data">MOR RGB命令情報通知データ</param>
        public delegate void DelegateSvMorPcNtyEvent(MorPcType type, SvMorPcNtyData data);
    }
}
