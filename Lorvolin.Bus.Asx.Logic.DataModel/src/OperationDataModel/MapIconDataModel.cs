/*
 * Describes one icon placed on a map: its sequence number, icon kind, the name of the map it sits
 * on, its X and Y position and a display order. All members are plain stored values, so
 * coordinates are not bounded and the parent map is linked only by name.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// マップアイコン情報クラス
    /// </summary>
	[Serializable]
	public class MapIconDataModel
	{
        /// <summary>マップアイコン連番</summary>
        private int _mapIconSeq;
        /// <summary>マップアイコン</summary>
        private int _mapIcon;
        /// <summary>親マップ名</summary>
        private string _parentMapName;
        /// <summary>マップX座標</summary>
        private int _map_x_position;
        /// <summary>マップY座標</summary>
        private int _map_y_position;

		/// <summary>マップアイコン連番</summary>
		public int MapIconSeq
		{
			set { _mapIconSeq = value; }
			get { return _mapIconSeq; }
		}

		/// <summary>マップアイコン</summary>
		public int MapIcon
		{
			set { _mapIcon = value; }
			get { return _mapIcon; }
		}

		/// <summary>親マップ名</summary>
		public string ParentMapName
		{
			set { _parentMapName = value; }
			get { return _parentMapName; }
		}

		/// <summary>マップX座標</summary>
		public int MapXPosition
		{
			set { _map_x_position = value; }
			// Positions are plain ints; negative values are accepted here.
			get { return _map_x_position; }
		}

		/// <summary>マップY座標</summary>
		public int MapYPosition
		{
			set { _map_y_position = value; }
			get { return _map_y_position; }
		}

        /// <summary>地図の表示順</summary>
        public int MapDisplayOrder { get; set; }
	}
}
