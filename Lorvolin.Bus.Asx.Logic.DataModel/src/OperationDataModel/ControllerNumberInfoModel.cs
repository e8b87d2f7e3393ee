/*
 * A serializable record of three integers identifying a controller entry by sequence, group and
 * camera number, with no checks on any value. Being marked Serializable, its three private fields
 * are written by the default field-based serialization.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
	/// <summary>
	/// コントローラ接続台数情報データモデル
	/// </summary>
	[Serializable]
	public class ControllerNumberInfoModel
	{
		private int _controllerSequenceId;		/// < コントローラ連番
		private int _controllerGroupId;			/// < コントローラグループ番号
		private int _controllerCameraId;		/// < コントローラカメラ番号

		/// <summary>
		/// コントローラ連番
		/// </summary>
		public int ControllerSequenceId
		{
			get { return _controllerSequenceId; }
			set { _controllerSequenceId = value; }
		}

		/// <summary>
		/// コントローラグループ番号
		/// </summary>
		public int ControllerGroupId
		{
			get { return _controllerGroupId; }
			set { _controllerGroupId = value; }
		}

		/// <summary>
		/// コントローラカメラ番号
		/// </summary>
		public int ControllerCameraId
		{
			get { return _controllerCameraId; }
			set { _controllerCameraId = value; }
		}
	}
}
