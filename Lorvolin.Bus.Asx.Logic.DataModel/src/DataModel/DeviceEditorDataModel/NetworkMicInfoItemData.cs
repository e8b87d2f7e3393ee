/*
 * Carries the settings of one network microphone: its channel, ID, IP address, port, the channel
 * and camera it is linked to, and an audio timing flag. Every property reads and writes its own
 * private field with no checks, so each value is whatever the caller last set.
 */
namespace DataModel.DeviceEditorDataModel
{
	/// <summary>
	/// ネットワークマイク情報データクラス
	/// </summary>
   public class NetworkMicInfoItemData
    {
        /// <summary>ネットワークマイクのチャンネル</summary>
        private int _ch;
        /// <summary>ネットワークマイクのID</summary>
        private string _id;
        /// <summary>ネットワークマイクのIPアドレス</summary>
        private string _ipAddress;
        /// <summary>ネットワークマイクのポート</summary>
        private int _port;
        /// <summary>ネットワークマイクの紐付けチャンネル</summary>
        private int _linkageCh;
        /// <summary>ネットワークマイクの紐付けチャンネルのカメラID</summary>
        private int _cameraId;
        /// <summary>ネットワークマイクの音声タイミング</summary>
        private bool _avTiming;

        /// <summary>ネットワークマイクのチャンネル</summary>
		public int Ch
		{
			get { return _ch; }
			set { _ch = value; }
		}
        /// <summary>ネットワークマイクのID</summary>
		public string ID
		{
			get { return _id; }
			set { _id = value; }
		}
        /// <summary>ネットワークマイクのIPアドレス</summary>
		public string IPAddress
		{
			get { return _ipAddress; }
			// The address is kept as a string; no parsing or format check happens here.
			set { _ipAddress = value; }
		}
        /// <summary>ネットワークマイクのポート</summary>
		public int Port
		{
			get { return _port; }
			set { _port = value; }
		}
        /// <summary>ネットワークマイクの紐付けチャンネル</summary>
		public int LinkageCh
		{
			get { return _linkageCh; }
			// LinkageCh and CameraId are independent fields; setting one does not update the
			// other.
			set { _linkageCh = value; }
		}

        /// <summary>ネットワークマイクの紐付けチャンネルのカメラID</summary>
		public int CameraId
		{
			get { return _cameraId; }
			set { _cameraId = value; }
		}

        /// <summary>ネットワークマイクの音声タイミング</summary>
		public bool AvTiming
		{
			get { return _avTiming; }
			set { _avTiming = value; }
		}

    }
}
