using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
	/// <summary>
	/// 使用可能設備情報データモデル
	/// </summary>
	[Serializable]
	public class EnableEquipInfoModel
	{
		private int _enableEquipSeq;		/// < 使用可能設備通し番号
		private int _cameraPartSeq;			/// < カメラ部通し番号
		private int _equipmentId;			/// < 設備ID

		/// <summary>
		/// 使用可能設備通し番号
		/// </summary>
		public int EnableEquipSeq
		{
			get { return _enableEquipSeq; }
			// The sequence number can be set only inside this assembly or a subclass.
			// CameraPartSeq and EquipmentId remain public, and nothing here checks them.
			protected internal set { _enableEquipSeq = value; }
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
		/// 設備ID
		/// </summary>
		public int EquipmentId
		{
			get { return _equipmentId; }
			set { _equipmentId = value; }
		}
	}
}
