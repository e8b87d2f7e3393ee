/*
 * Names an equipment and camera pair for the shown-video deletion notice; the callback receives
 * both IDs in one object.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// Both IDs start at -1 when built with new, so an unset value differs from ID 0.
    /// </summary>
    [DataContract]
    public class SvDelAndRestartNtyData
    {
        /// <summary>
        /// メッセージ内容：機器ID
        /// </summary>
        [DataMember]
        public int equipmentId = -1;

        /// <summary>
        /// メッセージ内容：カメラID
        /// </summary>
        [DataMember]
        public int cameraId = -1;



        /// <summary>
        /// 表示中映像情報削除通知コールバック関数のデリゲートを定義します。
        /// 表示処理に失敗した際に削除してください。
        /// </summary>
        /// <param name="data">SvDelAndRestartNtyData</param>
        public delegate void DelegateSvDelAndRestartNtyEvent(SvDelAndRestartNtyData data);
    }
}
