using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
	/// <summary>
	/// カメラ部データモデル
	/// </summary>
	[Serializable]
	public class CameraPartModel
	{
		private int _cameraPartSeq;				/// < カメラ部通しNo
		/// <summary>
		/// Both flags default to false on a new instance. The class does not keep them consistent
		/// with each other.
		/// </summary>
		private bool _allEnabledFlag;			/// < 保有カメラ部の全機器情報取得済み（true:取得済み false:未取得）
		private bool _deleteFlag;				/// < 削除フラグ（true:削除対象 false:削除対象ではない）

		/// <summary>
		/// カメラ部通し番号
		/// </summary>
		public int CameraPartSeq
		{
			get { return _cameraPartSeq; }
			set { _cameraPartSeq = value; }
		}

		/// <summary>
		/// 保有カメラ部の全機器情報取得済み
		/// </summary>
		public bool AllEnabledFlag
		{
			get { return _allEnabledFlag; }
			set { _allEnabledFlag = value; }
		}

		/// <summary>
		/// 削除フラグ
		/// </summary>
		public bool DeleteFlag
		{
			get { return _deleteFlag; }
			set { _deleteFlag = value; }
		}
	}
}
