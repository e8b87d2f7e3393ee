/*
 * Holds one monitoring map: name, detail text, sequence number, the map image as an in-memory
 * stream, camera icon scale, and the cameras and icons placed on it. The image stream is the one
 * resource the object owns, and Dispose releases it; the other members are plain stored values.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;

using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// マップ監視情報格納クラス
    /// </summary>
	[Serializable]
	public class MapMonitorInfoModel : IDisposable
	{
        /// <summary>マップ名</summary>
		private string _mapName;
        /// <summary>マップ詳細</summary>
		private string _mapDetail;
        /// <summary>マップ連番</summary>
		private int _mapSequence;
        /// <summary>マップ画像</summary>
		private MemoryStream _mapImage = new MemoryStream();
        /// <summary>マップカメラ情報</summary>
		private Collection<MapMonitorInfoCameraModel> _mapCameraData;
        /// <summary>マップアイコン情報</summary>
		private Collection<MapIconDataModel> _mapIconData;

        /// <summary>
        /// Disposeメソッド
        /// </summary>
		public void Dispose()
		{
			// Runs the explicit clean-up, then tells the runtime that this object needs no
			// finalization.
			Dispose(true);
			GC.SuppressFinalize(this);
		}

        /// <summary>
        /// Disposeメソッド
        /// </summary>
        /// <param name="disposing">
        /// true：明示的な呼出しの場合
        /// false：未参照によるDestructorの場合
        /// </param>
		protected virtual void Dispose(bool disposing)
		{
			// Only explicit disposal touches the stream; a call with false does nothing here.
			if (disposing)
			{
				if (_mapImage != null)
				{
					_mapImage.Dispose();
					// Setting the field to null makes a second Dispose do nothing and makes
					// MapImage read null afterwards.
					_mapImage = null;
				}
			}
		}

		/// <summary>マップ名</summary>
		public string MapName
		{
			set { _mapName = value; }
			get { return _mapName; }
		}

		/// <summary>マップ詳細</summary>
		public string MapDetail
		{
			set { _mapDetail = value; }
			get { return _mapDetail; }
		}

		/// <summary>マップ連番</summary>
		public int MapSequence
		{
			set { _mapSequence = value; }
			get { return _mapSequence; }
		}

		/// <summary>マップ画像</summary>
		public MemoryStream MapImage
		{
			set { _mapImage = value; }
			// Assigning a new stream drops the old reference without disposing it; releasing the
			// replaced stream is up to the caller.
			get { return _mapImage; }
		}

		/// <summary>カメラアイコンサイズ</summary>
		public double CameraScale
		{
			// Defaults to 1.0 until set.
			set;
			get;
		} = 1d;

		/// <summary>マップカメラ情報</summary>
		public Collection<MapMonitorInfoCameraModel> MapCameraData
		{
			set { _mapCameraData = value; }
			get { return _mapCameraData; }
		}

		/// <summary>マップアイコン情報</summary>
		public Collection<MapIconDataModel> MapIconData
		{
			set { _mapIconData = value; }
			get { return _mapIconData; }
		}


        /// <summary>地図の並び順</summary>
        public int MapOrder { get; set; }
	}
}
