/*
 * Extends the camera group data with how a camera appears on a map: icon kind, X and Y position,
 * icon image bytes, placement order and display order. Each property simply reads or writes its
 * own field.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// カメラ情報クラス
    /// </summary>
	[Serializable]
	public class MapMonitorInfoCameraModel : CameraGroupDataModel
	{
        /// <summary>カメラアイコン区分</summary>
		private int _cameraIcon;
        /// <summary>カメラX座標</summary>
		private int _camera_x_position;
        /// <summary>カメラY座標</summary>
		private int _camera_y_position;
        /// <summary>アイコン画像(バイト)</summary>
		private byte[] _iconImage;
        /// <summary>カメラ配置順序</summary>
		private int _camera_arrange_seq;


		/// <summary>カメラアイコン区分</summary>
		public int CameraIcon
		{
			set { _cameraIcon = value; }
			get { return _cameraIcon; }
		}

		/// <summary>カメラX座標</summary>
		public int XPosition
		{
			set { _camera_x_position = value; }
			get { return _camera_x_position; }
		}

		/// <summary>カメラY座標</summary>
		public int YPosition
		{
			set { _camera_y_position = value; }
			get { return _camera_y_position; }
		}

		/// <summary>アイコン画像</summary>
		public byte[] IconImage
		{
			// The byte array is stored by reference, so changes to the caller's array appear in
			// IconImage; null is accepted.
			set { _iconImage = value; }
			get { return _iconImage; }
		}

		/// <summary>カメラ配置順序</summary>
		public int CameraArrangeSeq
		{
			// CameraArrangeSeq and CameraDisplayOrder are separate values; neither is derived from
			// the other.
			set { _camera_arrange_seq = value; }
			get { return _camera_arrange_seq; }
		}
		

        /// <summary>カメラの表示順</summary>
        public int CameraDisplayOrder { get; set; }
	}
}
