using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// ライブ映像表示開始通知データ
    /// </summary>
    [DataContract]
    public class SvLiveStartNtyData : BaseData
    {
        /// <summary>
        /// ライブ映像表示の表示タイプ(SvLiveStartNtyDataで使用)
        /// </summary>
        public enum LiveType
        {
            /// <summary>
            /// １画面
            /// </summary>
            ONE_SCREEN,

            /// <summary>
            /// 選択画面
            /// </summary>
            SELECT_SCREEN,

            /// <summary>
            /// 指定画面
            /// </summary>
            DESIGNATE_SCREEN,

            SINGLE_EQUIPMENT = ONE_SCREEN,
            BINARY_PATTERN = SELECT_SCREEN,
            AREA = DESIGNATE_SCREEN,
            // The console's (017) name: a clicked area is the designated screen.
            areaClick = DESIGNATE_SCREEN,
            // The console's (017) alarm control: the alarm camera's live view, started in the single screen it returns to.
            NotSwitchMainUltra = ONE_SCREEN,
            // 017: live started in a given area, in the selected area, and in the single-camera display.
            LIVETYPE_BUTTON_OPERATION = DESIGNATE_SCREEN, SET_IMAGE_LOCATION = SELECT_SCREEN, SET_IMAGE_MODE = ONE_SCREEN,
        };

        /// <summary>カメラ映像表示の機器ID</summary>
        [DataMember]
        public Int32 equipmentID;

        /// <summary>カメラ映像表示のカメラID</summary>
        [DataMember]
        public Int32 cameraID;

        /// <summary>アラームメッセージ</summary>
        [DataMember]
        public String alarmMessage;

        /// <summary>
        /// イベントのデリゲート
        /// </summary>
        /// <param name="type">表示タイプ</param>
        /// <param name="data">SvLiveStartNtyData</param>
        public delegate void DelegateSvLiveStartNtyEvent(LiveType type, SvLiveStartNtyData data);
    }
}
