using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.DateLib;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
	/// <summary>
	/// 通知系で発生した過去アラーム情報を格納するリストビュー
	/// </summary>
	internal class AlarmListItem : ListViewItem
	{
		/// <summary>カメラＩＤ</summary>
		private int _cameraId;
		/// <summary>カメラチャンネル</summary>
		private int _cameraCh;
		/// <summary>機器ＩＤ</summary>
		private int _equipmentId;
		/// <summary>年月日時分秒情報</summary>
		private AsDateTime _asDateTime;
		/// <summary>カメラ名</summary>
		private string _cameraName;
		/// <summary>機器名</summary>
		private string _equipmentName;

		/// <summary>
		/// コンストラクタ。
		/// </summary>
		/// <param name="cameraId">カメラＩＤ</param>
		/// <param name="cameraCh">カメラチャンネル</param>
		/// <param name="equipmentId">機器ＩＤ</param>
		/// <param name="asDateTime">年月日時分秒情報</param>
		/// <remarks>
		/// <para>対応する納入仕様書の画面一覧の画面名：(なし)</para>
		/// <para>改版情報：　</para>
		/// </remarks>
		public AlarmListItem(int cameraId, int cameraCh, int equipmentId, AsDateTime asDateTime)
		{
			// The values are fixed at construction, since the properties have getters only.
			this._cameraId = cameraId;
			this._cameraCh = cameraCh;
			this._equipmentId = equipmentId;
			// The timestamp is stored as it is passed, and may be null.
			this._asDateTime = asDateTime;
		}

		/// <summary>
		/// With the camera and recorder names, which the report entry form (the console's source)
		/// hands its download.
		/// </summary>
		public AlarmListItem(int cameraId, int cameraCh, string cameraName, int equipmentId, string equipmentName, AsDateTime asDateTime)
			: this(cameraId, cameraCh, equipmentId, asDateTime)
		{
			this._cameraName = cameraName;
			this._equipmentName = equipmentName;
		}

		#region プロパティ
		/// <summary>
		/// カメラＩＤ取得。
		/// </summary>
		public int CameraId
		{
			get { return this._cameraId; }
		}

		/// <summary>
		/// カメラチャンネル取得。
		/// </summary>
		public int CameraCh
		{
			get { return this._cameraCh; }
		}

		/// <summary>
		/// 機器ＩＤ取得。
		/// </summary>
		public int EquipmentId
		{
			get { return this._equipmentId; }
		}

		/// <summary>
		/// カメラ名取得。The lower-case n is the name the report entry form reads.
		/// </summary>
		public string Cameraname
		{
			get { return this._cameraName; }
		}

		/// <summary>
		/// 機器名取得。
		/// </summary>
		public string EquipmentName
		{
			get { return this._equipmentName; }
		}

		/// <summary>
		/// 年月日時分秒情報取得。
		/// </summary>
		public AsDateTime AsDateTime
		{
			get { return this._asDateTime; }
		}
		#endregion
	}
}
