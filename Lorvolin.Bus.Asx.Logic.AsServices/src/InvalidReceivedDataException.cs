namespace Lorvolin.Bus.Asx.Logic.AsServices
{
	using System;

	/// <summary>
	/// 無効受信データ例外: a received alarm message that is refused (bad format, category,
	/// message ID, no matching device, or an alarm to be discarded), with the reason.
	/// </summary>
	[Serializable]
	public class InvalidReceivedDataException : Exception
	{
		/// <summary>無効受信データ理由。</summary>
		private InvalidReceivedDataReason _reason;

		/// <summary>機器ID。</summary>
		private int _equipmentId;

		/// <summary>カメラ番号。</summary>
		private int _cameraNo;

		/// <summary>
		/// コンストラクタ。
		/// </summary>
		/// <param name="message">理由の説明。</param>
		/// <param name="reason">無効受信データ理由。</param>
		/// <param name="equipmentId">機器ID (不明なら0)。</param>
		/// <param name="cameraNo">カメラ番号 (不明なら0)。</param>
		public InvalidReceivedDataException(string message, InvalidReceivedDataReason reason, int equipmentId, int cameraNo)
			: base(message)
		{
			this._reason = reason;
			this._equipmentId = equipmentId;
			this._cameraNo = cameraNo;
		}

		/// <summary>Gets 無効受信データ理由。</summary>
		public InvalidReceivedDataReason Reason
		{
			get { return this._reason; }
		}

		/// <summary>
		/// プロパティ値を返します。
		/// </summary>
		public override string ToString()
		{
			return "Reason:" + this._reason + " EquipmentId:" + this._equipmentId + " CameraNo:" + this._cameraNo + " " + base.ToString();
		}
	}
}
