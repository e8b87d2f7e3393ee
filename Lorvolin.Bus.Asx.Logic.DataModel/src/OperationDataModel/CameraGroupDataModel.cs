using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
	/// <summary>
	/// カメラグループデータモデル
	/// </summary>
	[Serializable()]
	public class CameraGroupDataModel
	{
		/// <summary>
		/// The class carries only [Serializable] with no custom serializer, so every private field,
		/// including these, is written by the formatter. Renaming or retyping a field changes what
		/// older serialized data can be read back into.
		/// </summary>
		private string		_cameraName;		/// < カメラ名称
		private int			_channelId;			/// < チャンネルID
		private int			_equipmentId;		/// < 設備ID
		private string		_catalogName;		/// < 機種カタログ名
		private string		_versionNo;			/// < 機種ROMバージョン
		private int			_getTarget;			/// < 全体情報/個別情報フラグ
		private int			_panTiltType;		/// < PT/PTZ区分
		private int			_compressType;		/// < 動画圧縮形式
		/// <summary>
		/// GroupInfoSeq and GroupSeq are separate numbers, so one must not stand in for the other.
		/// </summary>
		private int			_groupInfoSeq;		/// < カメラグループ情報通し番号
		private int			_groupSeq;			/// < カメラグループ通番
		private int			_cameraId;			/// < カメラID
		/// <summary>
		/// None of these fields is checked on set; unset ints stay 0 and unset strings stay null.
		/// </summary>
		private int			_areaNo;			/// < カメラグループエリア番号

		#region プロパティ
		/// <summary>
		/// カメラ名称
		/// </summary>
		public string CameraName
		{
			get { return _cameraName; }
			set { _cameraName = value; }
		}

		/// <summary>
		/// チャンネルID
		/// </summary>
		public int ChannelId
		{
			get { return _channelId; }
			set { _channelId = value; }
		}

		/// <summary>
		/// 設備ID
		/// </summary>
		public int EquipmentId
		{
			get { return _equipmentId; }
			set { _equipmentId = value; }
		}

		/// <summary>
		/// 機種カタログ名
		/// </summary>
		public string CatalogName
		{
			get { return _catalogName; }
			set { _catalogName = value; }
		}

		/// <summary>
		/// 機種ROMバージョン
		/// </summary>
		public string VersionNo
		{
			get { return _versionNo; }
			set { _versionNo = value; }
		}

		/// <summary>
		/// 全体情報/個別情報
		/// </summary>
		public int GetTarget
		{
			get { return _getTarget; }
			set { _getTarget = value; }
		}

		/// <summary>
		/// PT/PTZ区分
		/// </summary>
		public int PanTiltType
		{
			get { return _panTiltType; }
			set { _panTiltType = value; }
		}

		/// <summary>
		/// 動画圧縮形式
		/// </summary>
		public int CompressType
		{
			get { return _compressType; }
			set { _compressType = value; }
		}

		/// <summary>
		/// カメラグループ情報通し番号
		/// </summary>
		public int GroupInfoSeq
		{
			get { return _groupInfoSeq; }
			set { _groupInfoSeq = value; }
		}

		/// <summary>
		/// カメラグループ通番
		/// </summary>
		public int GroupSeq
		{
			get { return _groupSeq; }
			set { _groupSeq = value; }
		}

		/// <summary>
		/// カメラID
		/// </summary>
		public int CameraId
		{
			get { return _cameraId; }
			set { _cameraId = value; }
		}

		/// <summary>
		/// カメラグループエリア番号
		/// </summary>
		public int AreaNo
		{
			get { return _areaNo; }
			set { _areaNo = value; }
		}
		#endregion
	}
}
