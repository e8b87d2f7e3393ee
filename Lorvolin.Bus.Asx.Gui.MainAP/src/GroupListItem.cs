using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
	/// <summary>
	/// グループ情報を格納するリストビュー(共通)
	/// </summary>
	internal class GroupListItem : ListViewItem
	{
		/// <summary>機器ＩＤ</summary>
		private int[] _equipmentId;
		/// <summary>機種</summary>
		private int[] _equipmentType;
		/// <summary>機器名</summary>
		private string[] _equipmentName;
		/// <summary>カメラＩＤ</summary>
		private int[] _cameraId;
		/// <summary>カメラチャンネル</summary>
		private int[] _cameraCh;
		/// <summary>カメラ名</summary>
		private string[] _cameraName;
		/// <summary>グループ順</summary>
		private int _groupSeq;
		/// <summary>画面数</summary>
		private int _screenCount;

		/// <summary>
		/// コンストラクタ。
		/// </summary>
		/// <param name="equipmentId">機器ＩＤ</param>
		/// <param name="equipmentType">機種コード</param>
		/// <param name="equipmentName">機器名</param>
		/// <param name="cameraId">カメラＩＤ</param>
		/// <param name="cameraCh">カメラチャンネル</param>
		/// <param name="cameraName">カメラ名</param>
		/// <param name="groupSeq">グループ番号（１から１０００）</param>
		/// <param name="ScreenCount">画面数</param>
		/// <remarks>
		/// <para>対応する納入仕様書の画面一覧の画面名：(なし)</para>
		/// <para>改版情報：　</para>
		/// </remarks>
		public GroupListItem(int[] equipmentId, int[] equipmentType, string[] equipmentName,
			int[] cameraId, int[] cameraCh, string[] cameraName, int groupSeq, int screenCount)
		{
			// The arrays are stored as references, not copied, so later changes by the caller show
			// through these properties.
			this._equipmentId = equipmentId;
			this._equipmentType = equipmentType;
			this._equipmentName = equipmentName;
			this._cameraId = cameraId;
			this._cameraCh = cameraCh;
			this._cameraName = cameraName;
			// The parameter comment gives groupSeq a range of 1 to 1000, but no check is made
			// here.
			this._groupSeq = groupSeq;
			this._screenCount = screenCount;
		}

		#region プロパティ

		/// <summary>
		/// 機器ＩＤ取得。
		/// </summary>
		public int[] EquipmentId
		{
			// Index i of each array describes the same entry, so all arrays are expected to have
			// equal lengths.
			get { return this._equipmentId; }
		}

		/// <summary>
		/// 機種コード取得。
		/// </summary>
		public int[] EquipmentType
		{
			get { return this._equipmentType; }
		}

		/// <summary>
		/// 機器名取得。
		/// </summary>
		public string[] EquipmentName
		{
			get { return this._equipmentName; }
		}

		/// <summary>
		/// カメラＩＤ取得。
		/// </summary>
		public int[] CameraId
		{
			get { return this._cameraId; }
		}

		/// <summary>
		/// カメラチャンネル取得。
		/// </summary>
		public int[] CameraCh
		{
			get { return this._cameraCh; }
		}

		/// <summary>
		/// カメラ名取得。
		/// </summary>
		public string[] CameraName
		{
			get { return this._cameraName; }
		}

		/// <summary>
		/// グループ順取得。
		/// </summary>
		public int GroupSeq
		{
			get { return this._groupSeq; }
		}

		/// <summary>
		/// 画面数取得。
		/// </summary>
		public int ScreenCount
		{
			// ScreenCount is stored separately and is not derived from the array lengths.
			get { return this._screenCount; }
		}

		#endregion
	}
}
