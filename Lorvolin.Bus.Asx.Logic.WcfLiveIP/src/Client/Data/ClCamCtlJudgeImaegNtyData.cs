/*
 * Holds a single judgeImage flag and declares a two-argument delegate whose first argument, a
 * MethodType, names the camera-control action the flag belongs to.
 */
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>画像補正要求情報データクラス</summary>
    [DataContract]
    public class ClCamCtlJudgeImaegNtyData
    {
        [DataMember]
        public bool judgeImage = false;

        public delegate void DelegateClCamCtlJudgeImaegNtyEvent(MethodType type, ClCamCtlJudgeImaegNtyData data);

        /// <summary>
        /// Members take implicit values in declaration order, from REGISTRATION_PRESET = 0 up to
        /// COMPENSATION_RESET = 9. Inserting a member in the middle renumbers every later one for
        /// any code that stores or casts them as ints.
        /// </summary>
        public enum MethodType
        {
            /// <summary>プリセット登録</summary>
            REGISTRATION_PRESET,

            /// <summary>プライバシーマスクボタンON押下</summary>
            PRIVACYMODE_ON,

            /// <summary>プライバシーマスクボタンOFF押下</summary>
            PRIVACYMODE_OFF,

            /// <summary>オートバックフォーカス開始</summary>
            AUTOBACKFOCUS_START,

            /// <summary>スパ歪み撮影停止画像取得</summary>
            SUPERDYNAMIC_ON,

            /// <summary>スパ歪み撮影開始画像取得</summary>
            SUPERDYNAMIC_OFF,

            /// <summary>スパ歪み補正切り出しエリア設定ボタンON押下</summary>
            COMPENSATION_ON,

            /// <summary>スパ歪み補正切り出しエリア設定ボタンOFF押下</summary>
            COMPENSATION_OFF,

            /// <summary>スパ歪み補正切り出しエリア枠変更</summary>
            COMPENSATION_CHANGE,

            /// <summary>スパ歪み補正切り出しエリアリセットボタン押下</summary>
            COMPENSATION_RESET
        }
    }
}
