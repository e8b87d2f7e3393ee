using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
	/// <summary>
	/// ユニットツリーを拡張したクラス。
	/// </summary>
	/// <remarks>
	/// <para>対応する納入仕様書の画面一覧の画面名：　(なし) </para>
	/// <para>改版情報：　</para>
	/// </remarks>
	internal class EquipmentTreeNode : TreeNode
	{
		/// <summary>
		/// 機器ＩＤ。
		/// </summary>
		private int			_equipmentId;
		/// <summary>
		/// 機種。
		/// </summary>
		private int			_equipmentType;
		/// <summary>
		/// 機器名。
		/// </summary>
		private string		_equipmentName;
		/// <summary>
		/// カメラＩＤ。
		/// </summary>
		private int			_cameraId;
		/// <summary>
		/// カメラチャンネル。
		/// </summary>
		private int			_cameraCh;
		/// <summary>
		/// カメラ名。
		/// </summary>
		private string		_cameraName;

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ。
		/// </summary>
		/// <param name="text">ユニットツリーに表示する文字列</param>
		/// <param name="equipmentId">機器ＩＤ</param>
		/// <param name="equipmentType">機種コード</param>
		/// <param name="equipmentName">機器名</param>
		/// <param name="cameraId">カメラＩＤ</param>
		/// <param name="cameraCh">カメラチャンネル</param>
		/// <param name="cameraName">カメラ名</param>
		/// <remarks>
		/// <para>対応する納入仕様書の画面一覧の画面名：(なし)</para>
		/// <para>改版情報：　</para>
		/// </remarks>
		public EquipmentTreeNode(string text, int imageIndex, int selectedImageIndex,
								int equipmentId, int equipmentType, string equipmentName,
								int cameraId, int cameraCh, string cameraName)
		{
			// メンバ変数の初期化
			this.Text				= text;
			// Image indexes refer to the ImageList of the TreeView that holds this node.
			this.ImageIndex			= imageIndex;
			this.SelectedImageIndex	= selectedImageIndex;
			// The fields only hold the values given; they are not checked against each other or
			// against the node's text.
			this._equipmentId		= equipmentId;
			this._equipmentType		= equipmentType;
			this._equipmentName		= equipmentName;
			this._cameraId			= cameraId;
			this._cameraCh			= cameraCh;
			this._cameraName		= cameraName;
		}

		/// <summary>
		/// コンストラクタ。
		/// </summary>
		/// <remarks>
		/// <para>対応する納入仕様書の画面一覧の画面名：(なし)</para>
		/// <para>改版情報：　</para>
		/// </remarks>
		public EquipmentTreeNode()
		{
			// do nothing.
		}
		#endregion

		#region プロパティ
		/// <summary>
		/// 機器ＩＤ取得・設定。
		/// </summary>
		public int EquipmentId
		{
			// The parameterless constructor leaves every numeric field 0 and both names null until
			// they are set.
			get { return this._equipmentId; }
			set { this._equipmentId = value; }
		}
		/// <summary>
		/// 機種コード取得・設定。
		/// </summary>
		public int EquipmentType
		{
			get { return this._equipmentType; }
			set { this._equipmentType = value; }
		}
		/// <summary>
		/// 機器名取得・設定。
		/// </summary>
		public string EquipmentName
		{
			get { return this._equipmentName; }
			set { this._equipmentName = value; }
		}
		/// <summary>
		/// カメラＩＤ取得・設定。
		/// </summary>
		public int CameraId
		{
			// CameraId and CameraCh sit next to the equipment fields, so one node can carry both
			// equipment and camera data.
			get { return this._cameraId; }
			set { this._cameraId = value; }
		}
		/// <summary>
		/// カメラチャンネル取得・設定。
		/// </summary>
		public int CameraCh
		{
			get { return this._cameraCh; }
			set { this._cameraCh = value; }
		}
		/// <summary>
		/// カメラ名取得・設定。
		/// </summary>
		public string CameraName
		{
			// Names may be null if the node was made with the parameterless constructor.
			get { return this._cameraName; }
			set { this._cameraName = value; }
		}
		#endregion
	}
}
