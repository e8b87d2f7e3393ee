/*
 * Component holding four SQLite commands on one connection; they read network mic settings and the
 * table linking mics to cameras. A caller sets NetworkMicID or ID, hands one of the Get methods to
 * an executor that supplies an SQLiteDBConnection, and afterwards reads NetworkMic or
 * MicLinkageCamInfo, which that method rebuilt. GetNetworkMicInfo fills a CameraModel for a single
 * mic. The three linkage methods fill a dictionary of NetworkMicModel, either for one id or for
 * the whole table. Because parameters and results live in fields, each call replaces what the
 * previous call left.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
	/// <summary>
	/// DB接続クラス(NetworkMic情報)
	/// </summary>
	public class SqlNetworkMicInfo : Component
	{
		#region (変数)
		/// <summary>
		/// NetworkMic情報
		/// </summary>
		private CameraModel _networkMicInfo;

		/// <summary>
		/// Network Mic ID
		/// </summary>
		private int _networkMicID;

		/// <summary>
		/// ID
		/// </summary>
		private int _id;

		/// <summary>
		/// Mic亜連動カメラ情報
		/// </summary>
		private Dictionary<int, NetworkMicModel> _micLinkageCamInfo;
		#endregion (変数)

		#region (構築)
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SqlNetworkMicInfo()
		{
			// Builds the connection and commands. The network mic query's SQL text is loaded from
			// the class's embedded resources.
			this.InitializeComponent();
		}
		#endregion (構築)

		#region (アクセッサ)
		/// <summary>
		/// Network Mic情報
		/// </summary>
		public CameraModel NetworkMic
		{
			get
			{
				// Null before the first query and after a query that found no row; otherwise it is
				// the model built from the first matching row.
				return this._networkMicInfo;
			}
		}

		/// <summary>
		/// Network Mic ID
		/// </summary>
		public int NetworkMicID
		{
			get
			{
				return this._networkMicID;
			}

			set
			{
				// Read only by GetNetworkMicInfo, which binds it as @networkMicID and copies it
				// into the result's CameraId.
				this._networkMicID = value;
			}
		}

		/// <summary>
		/// ID
		/// </summary>
		public int ID
		{
			get
			{
				return this._id;
			}

			set
			{
				// Shared parameter for both by-id linkage queries: GetMicLinkageInfoFromMicID
				// binds it as @micID and GetMicLinkageInfoFromLinkageCameraID binds it as
				// @linkageCamID.
				this._id = value;
			}
		}

		/// <summary>
		/// Mic亜連動カメラ情報
		/// </summary>
		public Dictionary<int, NetworkMicModel> MicLinkageCamInfo
		{
			get
			{
				// Null until a query method runs. Each query method, including GetNetworkMicInfo,
				// replaces it with a new dictionary once its query has executed, so any dictionary
				// a caller already holds is left unchanged.
				return this._micLinkageCamInfo;
			}
		}
		#endregion (アクセッサ)

		#region (機能)

		#region NetworkMic情報取得
		/// <summary>
		/// NetworkMic情報取得
		/// </summary>
		/// <param name="dbConnect">接続クラス</param>
		/// <exception cref="ArgumentNullException">dbConnect が null の場合</exception>
		public void GetNetworkMicInfo(SQLiteDBConnection dbConnect)
		{
			APLog.Print(
				APLogIniDefine.TRACE_LOG,
				APLogIniDefine.LOG_LEVEL_DEBUG,
				"SqlMicLinkageInfo.GetMicLinkageInfo()");

			// 引数チェック
			if (dbConnect == null)
			{
				throw new System.ArgumentNullException("dbConnect");
			}

			// 検索結果
			this._networkMicInfo = null;

			// NULL Check用
			SQLiteDataReader dataReader = null;

			// The result is cleared before the query, so a missing row leaves NetworkMic null,
			// which NetworkMicInfo treats as not found. The linkage dictionary is also reset to an
			// empty one here.
			try
			{
				// 取得条件を追加
				this.sqlGetNetworkMicInfo.Parameters["@networkMicID"].Value = this._networkMicID;

				// Networkカメラ情報を取得
				dataReader = dbConnect.ExecQuery(this.sqlGetNetworkMicInfo, 0, 1000);

				// 亜連動カメラ情報保持Dicitionary生成
				this._micLinkageCamInfo = new Dictionary<int, NetworkMicModel>();

				if (dataReader.HasRows)
				{
					// Only the first row is read, and the method returns as soon as the model is
					// filled.
					while (dataReader.Read())
					{
						// Networkカメラモデル
						this._networkMicInfo = new CameraModel();

						string pass = null;

						// If DBCommon.TDesToString throws, the raw column text is used as the
						// password instead, so both converted and unconverted stored values are
						// accepted.
						try
						{

							// Networkカメラログインパスワード
							DBCommon.TDesToString(dataReader["CAMERA_LOG_PASS"].ToString(), out pass);

						}
						catch
						{
							pass = dataReader["CAMERA_LOG_PASS"].ToString();
						}

						// CameraId comes from the requested id, not from a column of the row.
						this._networkMicInfo.CameraId = this._networkMicID;
						this._networkMicInfo.CameraName = Convert.ToString(dataReader["CAMERA_NAME"]);
						this._networkMicInfo.ChannelId = Convert.ToInt32(dataReader["CHANNEL_ID"]);
						this._networkMicInfo.EquipmentId = Convert.ToInt32(dataReader["EQUIPMENT_ID"]);
						this._networkMicInfo.CatalogName = Convert.ToString(dataReader["CATALOG_NAME"]);
						this._networkMicInfo.DispCatalogName = Convert.ToString(dataReader["DISP_CATALOG_NAME"]);
						this._networkMicInfo.EncChannelId = Convert.ToInt32(dataReader["ENC_CHANNEL_ID"]);
						this._networkMicInfo.VersionNo = Convert.ToString(dataReader["VERSION_NO"]);
						this._networkMicInfo.CameraLogId = Convert.ToString(dataReader["CAMERA_LOG_ID"]);

						this._networkMicInfo.CameraLogPass = pass;
						this._networkMicInfo.IPAddress = Convert.ToString(dataReader["IP_ADDRESS"]);
						// Convert.ToInt32 throws InvalidCastException if any of these integer
						// columns holds a DB null. That ends the call, and the finally block still
						// closes the reader.
						this._networkMicInfo.HttpPortNo = Convert.ToInt32(dataReader["HTTP_PORT_NO"]);
						this._networkMicInfo.FtpPortNo = Convert.ToInt32(dataReader["FTP_PORT_NO"]);
						this._networkMicInfo.GetTarget = Convert.ToInt32(dataReader["GET_TARGET"]);
						this._networkMicInfo.PanTiltType = Convert.ToInt32(dataReader["PAN_TILT_TYPE"]);
						this._networkMicInfo.TimeZone = Convert.ToInt32(dataReader["TIME_ZONE"]);
						this._networkMicInfo.ResolutionType = Convert.ToInt32(dataReader["RESOLUTION_TYPE"]);
						// FRAME_RATE goes through its string form and float.Parse, which uses the
						// current culture's number format. A DB null becomes an empty string, and
						// float.Parse throws FormatException on it.
						this._networkMicInfo.FrameRate = float.Parse(dataReader["FRAME_RATE"].ToString());
						this._networkMicInfo.CompressType = Convert.ToInt32(dataReader["COMPRESS_TYPE"]);
						this._networkMicInfo.AudioBitrate = Convert.ToInt32(dataReader["AUDIO_BIT_RATE"]);
						this._networkMicInfo.AudionInterval = Convert.ToInt32(dataReader["AUDIO_INTERVAL"]);
						this._networkMicInfo.StreamType = Convert.ToInt32(dataReader["STREAM_TYPE"]);
						this._networkMicInfo.InternetModeType = Convert.ToInt32(dataReader["INTERNET_MODE_TYPE"]);
						this._networkMicInfo.AutoTracking = Convert.ToInt32(dataReader["AUTO_TRACKING"]);
						this._networkMicInfo.FourStreamMode = Convert.ToInt32(dataReader["FOUR_STREAM_MODE"]);
						this._networkMicInfo.FourStreamChName = Convert.ToString(dataReader["FOUR_STREAM_CHANNEL_NAME"]);
						this._networkMicInfo.Mikami = Convert.ToInt32(dataReader["MIKAMI"]);
						this._networkMicInfo.PCMOREnableFlag = Convert.ToBoolean(dataReader["PCMOR_ENABLE_FLG"]);
						this._networkMicInfo.PCMORInitialLearn = Convert.ToInt32(dataReader["PCMOR_INITIAL_LEARN"]);
						this._networkMicInfo.PCMORNormalLearn = Convert.ToInt32(dataReader["PCMOR_NORMAL_LEARN"]);
						this._networkMicInfo.BaseCatalogName = Convert.ToString(dataReader["BASE_CATALOG_NAME"]);
                        this._networkMicInfo.AIPrivacyGuard = Convert.ToInt32(dataReader["AI_PRIVACY_GUARD"]);
                        this._networkMicInfo.AIPrivacyGuardCh = Convert.ToInt32(dataReader["AI_PRIVACY_GUARD_CH"]);
						return;
                    }
				}
			}
			finally
			{
				// NULL チェック
				if (dataReader != null)
				{
					// クローズ
					dataReader.Close();
				}
			}
		}
		#endregion NetworkMic情報取得

		#region Mic亜連動カメラ情報取得

		/// <summary>
		/// Mic亜連動カメラ情報取得
		/// </summary>
		/// <param name="dbConnect">接続クラス</param>
		/// <exception cref="ArgumentNullException">dbConnect が null の場合</exception>
		public void GetMicLinkageInfoFromMicID(SQLiteDBConnection dbConnect)
		{
			APLog.Print(APLogIniDefine.TRACE_LOG, APLogIniDefine.LOG_LEVEL_DEBUG,
				"SqlMicLinkageInfo.GetMicLinkageInfo()");

			// 引数チェック
			if (dbConnect == null)
			{
				throw new System.ArgumentNullException("dbConnect");
			}

			// NULL Check用
			SQLiteDataReader dataReader = null;

			// Binds ID as @micID, so only the linkage rows for that mic are returned.
			try
			{
				// 取得条件を追加
				this.sqlGetMicLinkageInfoFromMicID.Parameters["@micID"].Value = this._id;

				// カメラ情報を取得
				dataReader = dbConnect.ExecQuery(this.sqlGetMicLinkageInfoFromMicID, 0, 1000);

				// Micと連動カメラ情報保持Dicitionary生成
				this._micLinkageCamInfo = new Dictionary<int, NetworkMicModel>();

				// If HasRows is false, the dictionary stays empty, which NetworkMicInfo reports as
				// status 1.
				if (dataReader.HasRows)
				{
					while (dataReader.Read())
					{
						NetworkMicModel model = new NetworkMicModel();

						model.LinkageCameraId = Convert.ToInt32(dataReader["LINKAGE_CAMERA_ID"]);
						// AV_TIMING_REVISION is converted to an integer first, so 0 becomes false
						// and any other value becomes true.
						model.AVTimingRevision = Convert.ToBoolean(Convert.ToInt32(dataReader["AV_TIMING_REVISION"]));

						if (this._micLinkageCamInfo.ContainsKey(model.NetworkMicId) == false)
						{
							this._micLinkageCamInfo.Add(model.NetworkMicId, model);
							// The method returns after the first row is added, so this query never
							// leaves more than one entry in the dictionary.
							return;
						}
						else
						{
							APLog.Print(APLogIniDefine.TRACE_LOG, APLogIniDefine.LOG_LEVEL_DEBUG,
								"SqlMicLinkageInfo.GetMicLinkageInfoFromMicID() ERROR Same LinkageCameraID : " + model.LinkageCameraId);
						}
					}
				}
			}
			finally
			{
				// NULL チェック
				if (dataReader != null)
				{
					// クローズ
					dataReader.Close();
				}
			}
		}

		/// <summary>
		/// Mic亜連動カメラ情報取得
		/// </summary>
		/// <param name="dbConnect">接続クラス</param>
		/// <exception cref="ArgumentNullException">dbConnect が null の場合</exception>
		public void GetMicLinkageInfoFromLinkageCameraID(SQLiteDBConnection dbConnect)
		{
			APLog.Print(APLogIniDefine.TRACE_LOG, APLogIniDefine.LOG_LEVEL_DEBUG,
				"SqlMicLinkageInfo.GetMicLinkageInfo()");

			// 引数チェック
			if (dbConnect == null)
			{
				throw new System.ArgumentNullException("dbConnect");
			}

			// NULL Check用
			SQLiteDataReader dataReader = null;

			// Binds ID as @linkageCamID, which selects the mics linked to that camera.
			try
			{
				// 取得条件を追加
				this.sqlGetMicLinkageInfoFromLinkageCameraID.Parameters["@linkageCamID"].Value = this._id;

				// カメラ情報を取得
				dataReader = dbConnect.ExecQuery(this.sqlGetMicLinkageInfoFromLinkageCameraID, 0, 1000);

				// Micと連動カメラ情報保持Dicitionary生成
				this._micLinkageCamInfo = new Dictionary<int, NetworkMicModel>();

				if (dataReader.HasRows)
				{
					while (dataReader.Read())
					{
						NetworkMicModel model = new NetworkMicModel();

						model.NetworkMicId = Convert.ToInt32(dataReader["NETWORK_MIC_ID"]);
						model.AVTimingRevision = Convert.ToBoolean(Convert.ToInt32(dataReader["AV_TIMING_REVISION"]));

						if (this._micLinkageCamInfo.ContainsKey(model.LinkageCameraId) == false)
						{
							this._micLinkageCamInfo.Add(model.LinkageCameraId, model);
							// As with the by-mic query, only the first matching row is kept before
							// returning.
							return;
						}
						else
						{
							APLog.Print(APLogIniDefine.TRACE_LOG, APLogIniDefine.LOG_LEVEL_DEBUG,
								"SqlMicLinkageInfo.GetMicLinkageInfo() ERROR Same LinkageCameraID : " + model.LinkageCameraId);
						}
					}
				}
			}
			finally
			{
				// NULL チェック
				if (dataReader != null)
				{
					// クローズ
					dataReader.Close();
				}
			}
		}

		/// <summary>
		/// Mic亜連動カメラ情報取得
		/// </summary>
		/// <param name="dbConnect">接続クラス</param>
		/// <exception cref="ArgumentNullException">dbConnect が null の場合</exception>
		public void GetMicLinkageInfo(SQLiteDBConnection dbConnect)
		{
			APLog.Print(
				APLogIniDefine.TRACE_LOG,
				APLogIniDefine.LOG_LEVEL_DEBUG,
				"SqlMicLinkageInfo.GetMicLinkageInfo()");

			// 引数チェック
			if (dbConnect == null)
			{
				throw new System.ArgumentNullException("dbConnect");
			}

			// NULL Check用
			SQLiteDataReader dataReader = null;

			// This query has no parameter and reads every row of the linkage table.
			try
			{
				// カメラ情報を取得
				dataReader = dbConnect.ExecQuery(this.sqlGetMicLinkageInfo, 0, 1000);

				// Micと連動カメラ情報保持Dicitionary生成
				this._micLinkageCamInfo = new Dictionary<int, NetworkMicModel>();

				if (dataReader.HasRows)
				{
					while (dataReader.Read())
					{
						NetworkMicModel model = new NetworkMicModel();

						model.NetworkMicId = Convert.ToInt32(dataReader["NETWORK_MIC_ID"]);
						model.LinkageCameraId = Convert.ToInt32(dataReader["LINKAGE_CAMERA_ID"]);
						model.AVTimingRevision = Convert.ToBoolean(Convert.ToInt32(dataReader["AV_TIMING_REVISION"]));

						// Rows are keyed by LINKAGE_CAMERA_ID, so each camera appears once: the
						// first row read for it wins, and later rows for the same camera are only
						// logged. For example, rows (mic 5, camera 2) then (mic 7, camera 2) leave
						// key 2 mapped to mic 5.
						if (this._micLinkageCamInfo.ContainsKey(model.LinkageCameraId) == false)
						{
							this._micLinkageCamInfo.Add(model.LinkageCameraId, model);
						}
						else
						{
							APLog.Print(APLogIniDefine.TRACE_LOG, APLogIniDefine.LOG_LEVEL_DEBUG,
								"SqlMicLinkageInfo.GetMicLinkageInfo() ERROR Same LinkageCameraID : " + model.LinkageCameraId);
						}
					}
				}
			}
			finally
			{
				// NULL チェック
				if (dataReader != null)
				{
					// クローズ
					dataReader.Close();
				}
			}
		}
		#endregion Mic亜連動カメラ情報取得
		#endregion (機能)

		#region (Auto Generated Code)
		#region InitializeComponent 内部で生成Code
		/// <summary>
		/// InitializeComponent 内部で生成したCode
		/// ※メソッド名称は、MS側で設計時の情報が埋め込まれているため変更不可！
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SqlNetworkMicInfo));
			this.sqlConnection1 = new System.Data.SQLite.SQLiteConnection();
			this.sqlGetMicLinkageInfo = new System.Data.SQLite.SQLiteCommand();
			this.sqlGetMicLinkageInfoFromLinkageCameraID = new System.Data.SQLite.SQLiteCommand();
			this.sqlGetNetworkMicInfo = new System.Data.SQLite.SQLiteCommand();
			this.sqlGetMicLinkageInfoFromMicID = new System.Data.SQLite.SQLiteCommand();
			// 
			// sqlConnection1
			// 
			this.sqlConnection1.ConnectionString = "Data Source=(local)\\ASM200;Initial Catalog=ASDB;Integrated Security=True;Persist" +
    " Security Info=True";
			// 
			// sqlGetMicLinkageInfo
			// 
			this.sqlGetMicLinkageInfo.CommandText = "SELECT            NETWORK_MIC_ID, LINKAGE_CAMERA_ID, AV_TIMING_REVISION\r\nFROM       " +
    "       T_MMIC_LINKAGE";
			this.sqlGetMicLinkageInfo.Connection = this.sqlConnection1;
			// 
			// sqlGetMicLinkageInfoFromLinkageCameraID
			// 
			this.sqlGetMicLinkageInfoFromLinkageCameraID.CommandText = "SELECT            NETWORK_MIC_ID, AV_TIMING_REVISION\r\nFROM              T_MMIC_" +
    "LINKAGE\r\nWHERE             (LINKAGE_CAMERA_ID = @linkageCamID)";
			this.sqlGetMicLinkageInfoFromLinkageCameraID.Connection = this.sqlConnection1;
			this.sqlGetMicLinkageInfoFromLinkageCameraID.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@linkageCamID", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "LINKAGE_CAMERA_ID", System.Data.DataRowVersion.Original, null)});
			// 
			// sqlGetNetworkMicInfo
			// 
			this.sqlGetNetworkMicInfo.CommandText = resources.GetString("sqlGetNetworkMicInfo.CommandText");
			this.sqlGetNetworkMicInfo.Connection = this.sqlConnection1;
			this.sqlGetNetworkMicInfo.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@networkMicID", System.Data.DbType.Int32, 4, "CAMERA_ID")});
			// 
			// sqlGetMicLinkageInfoFromMicID
			// 
			this.sqlGetMicLinkageInfoFromMicID.CommandText = "SELECT            LINKAGE_CAMERA_ID, AV_TIMING_REVISION\r\nFROM              T_MM" +
    "IC_LINKAGE\r\nWHERE             (NETWORK_MIC_ID = @micID)";
			this.sqlGetMicLinkageInfoFromMicID.Connection = this.sqlConnection1;
			this.sqlGetMicLinkageInfoFromMicID.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@micID", System.Data.DbType.Int32, 4, "NETWORK_MIC_ID")});
		}
		#endregion InitializeComponent 内部で生成Code

		#region (フィールド)
		/// <summary>
		/// This is the one connection object that InitializeComponent assigns to all four commands.
		/// </summary>
		private System.Data.SQLite.SQLiteConnection sqlConnection1;

		/// <summary>
		/// Mic亜連動カメラ情報取得
		/// </summary>
		private SQLiteCommand sqlGetMicLinkageInfo;

		/// <summary>
		/// Mic亜連動カメラ情報取得
		/// </summary>
		private SQLiteCommand sqlGetMicLinkageInfoFromLinkageCameraID;

		/// <summary>
		/// NetworkMic情報取得
		/// </summary>
		private SQLiteCommand sqlGetNetworkMicInfo;

		/// <summary>
		/// Mic亜連動カメラ情報取得
		/// </summary>
		private SQLiteCommand sqlGetMicLinkageInfoFromMicID;
		#endregion (フィールド)
		#endregion (Auto Generated Code)
	}
}
