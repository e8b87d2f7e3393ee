using System.Collections.Generic;

namespace SyteTix
{
    /// <summary>
    /// アラーム受信対象の機器情報: one registered device as the alarm receiver knows it (its ID,
    /// IP address and the camera ID behind each channel), kept in the receiver's table keyed by
    /// the device's MAC address.
    /// </summary>
    public class AlarmEquipmentInfo
    {
        /// <summary>
        /// 機器ID
        /// </summary>
        private int _equipmentId;

        /// <summary>
        /// IPアドレス
        /// </summary>
        private string _ipAddress;

        /// <summary>
        /// チャンネル番号 → カメラID
        /// </summary>
        private Dictionary<short, int> _cameraIds = new Dictionary<short, int>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="ipAddress">IPアドレス</param>
        public AlarmEquipmentInfo(int equipmentId, string ipAddress)
        {
            this._equipmentId = equipmentId;
            this._ipAddress = ipAddress;
        }

        /// <summary>
        /// 機器ID
        /// </summary>
        public int EquipmentId
        {
            get { return this._equipmentId; }
        }

        /// <summary>
        /// IPアドレス
        /// </summary>
        public string IPAddress
        {
            get { return this._ipAddress; }
        }

        /// <summary>
        /// カメラを追加する
        /// </summary>
        /// <param name="channel">チャンネル番号</param>
        /// <param name="cameraId">カメラID</param>
        public void AddCamera(short channel, int cameraId)
        {
            this._cameraIds[channel] = cameraId;
        }

        /// <summary>
        /// 指定チャンネルのカメラがあるかどうか
        /// </summary>
        public bool ContainsCameraChannel(short channel)
        {
            return this._cameraIds.ContainsKey(channel);
        }

        /// <summary>
        /// 指定チャンネルのカメラID (無ければ0)
        /// </summary>
        public int GetCameraId(short channel)
        {
            int cameraId;
            return this._cameraIds.TryGetValue(channel, out cameraId) ? cameraId : 0;
        }
    }
}
