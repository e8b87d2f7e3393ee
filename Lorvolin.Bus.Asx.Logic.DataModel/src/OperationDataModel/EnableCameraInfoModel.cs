using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
	/// <summary>
	/// 使用可能カメラ情報データモデル
	/// </summary>
	[Serializable]
	public class EnableCameraInfoModel
	{
		private int _enableCameraSeq;						/// < 使用可能カメラ通し番号
		private int _cameraPartSeq;							/// < カメラ部通し番号
		/// <summary>
		/// CameraPartSeq links this entry to a CameraPartModel by value only. Nothing here verifies
		/// that the part or the camera exists.
		/// </summary>
		private int _cameraId;								/// < カメラID

		/// <summary>
		/// 使用可能カメラ通し番号
		/// </summary>
		public int EnableCameraSeq
		{
			get { return _enableCameraSeq; }
			set { _enableCameraSeq = value; }
		}

		/// <summary>
		/// カメラ部通し番号
		/// </summary>
		public int CameraPartSeq
		{
			get { return _cameraPartSeq; }
			set { _cameraPartSeq = value; }
		}

		/// <summary>
		/// カメラID
		/// </summary>
		public int CameraId
		{
			get { return _cameraId; }
			set { _cameraId = value; }
		}
	}
}
