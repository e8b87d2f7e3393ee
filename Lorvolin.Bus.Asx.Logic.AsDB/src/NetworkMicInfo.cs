/*
 * Looks up network mic records and the mic-to-camera linkage table through SQL components created
 * in the constructor. Each public method sets a parameter property on SqlNetworkMicInfo, runs one
 * of its Get methods through SQLiteDBConnection.ExecTransCommand, and then reads the result
 * property that method filled, so the set, the call and the read must happen in that order on the
 * same instance. GetNetworkMicInfo also asks EquipmentInfo for the equipment that owns the mic and
 * attaches the mic to it. The methods return 0 on success and 1 when nothing usable was found.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
	/// <summary>
	/// NetworkMic情報取得
	/// </summary>
	public class NetworkMicInfo : INetworkMicInfo
	{
		#region (変数)
		/// <summary>
		/// DB Access
		/// </summary>
		private SqlNetworkMicInfo _sqlMicLinkageInfo;

		/// <summary>
		/// DB Access
		/// </summary>
		private SqlEquipmentInfo _sqlEqInfo;

		#endregion (変数)

		#region (構築)

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public NetworkMicInfo()
		{
			// NetworkMic情報取得
			this._sqlMicLinkageInfo = new SqlNetworkMicInfo();
			this._sqlEqInfo = new SqlEquipmentInfo();
		}

		#endregion (構築)

		#region (破棄)

		/// <summary>
		/// 破棄
		/// </summary>
		/// <param name="disposing">
		/// 破棄フラグ<br />
		/// true:破棄する<br />
		/// false:破棄しない
		/// </param>
		protected virtual void Dispose(bool disposing)
		{
			// リソースの破棄チェック
			if (disposing)
			{
				// NetworkMic情報取得
				if (this._sqlMicLinkageInfo != null)
				{
					this._sqlMicLinkageInfo.Dispose();
					this._sqlMicLinkageInfo = null;
				}

				// 機器情報取得
				if (this._sqlEqInfo != null)
				{
					this._sqlEqInfo.Dispose();
					this._sqlEqInfo = null;
				}
			}
		}
		#endregion (破棄)

		#region (機能)

		#region 開放
		/// <summary>
		/// オブジェクトを開放する
		/// </summary>
		public void Dispose()
		{
			// オブジェクトの開放
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion 開放

		#region NetworkMic情報取得

		/// <summary>
		/// NetworkMic情報取得
		/// </summary>
		/// <param name="networkMicID">NetworkMicカメラID</param>
		/// <param name="micInfo">Network Mic情報／Micとカメラ情報取得</param>
		/// <returns>
		/// 処理に成功した時は０。<br />
		/// 失敗した時は１。<br />
		/// 重大なエラーが発生したとき－９９９９。<br />
		/// 接続エラーが発生したとき－４００７。<br />
		/// 返却値が0以外の場合に引数のメタデータ内のプロパティ(各モデルクラスの戻り値)は無保証。<br />
		/// </returns>
		public int GetNetworkMicInfo(int networkMicID, out EquipmentModel micInfo)
		{
			APLog.Print(
				"AsDB",
				APLogIniDefine.LOG_LEVEL_DEBUG,
				"NetworkMicMicInfo.GetNetworkMicInfo() networkMicID = " + networkMicID);

			// エラーステータス初期化
			int iErrInfo = -9999;

			// The SQL component reads this property when the delegate runs, so it must be set
			// before ExecTransCommand.
			this._sqlMicLinkageInfo.NetworkMicID = networkMicID;

			// DB接続無限リトライ
			SQLiteDBConnection.ExecTransCommand(
				this._sqlMicLinkageInfo.GetNetworkMicInfo,
				0,
				1000,
				false);

			// SqlNetworkMicInfo.GetNetworkMicInfo resets this to null before querying, so null
			// here means no row matched networkMicID.
			CameraModel camInfo = this._sqlMicLinkageInfo.NetworkMic;

			// 該当するNetworkMicなし
			if (camInfo == null)
			{
				micInfo = null;
				return 1;
			}

			// 機器情報取得
			EquipmentInfo equipmentinfo = new EquipmentInfo();
			// The mic's own row supplies EquipmentId, which selects the equipment record whose
			// model becomes the out value. Any nonzero result from that lookup is reported as 1.
			if (equipmentinfo.GetEquipmentInfo(camInfo.EquipmentId, out micInfo) != 0)
			{
				iErrInfo = 1;
			}
			else
			{
				iErrInfo = 0;
				// On success, the mic's camera model is added to the equipment's CameraList under
				// key 1.
				micInfo.CameraList.Add(1, camInfo);
			}
			equipmentinfo.Dispose();

			return iErrInfo;
		}
		#endregion NetworkMic情報取得

		#region Mic亜連動カメラ情報取得
		/// <summary>
		/// Mic亜連動カメラ情報取得
		/// </summary>
		/// <param name="camID">カメラID</param>
		/// <param name="micLinkageCamInfo">Mic亜連動カメラ情報</param>
		/// <param name="isMic">TRUE : 指定したIDはMicのID、FALSE指定したIDは連動カメラのID</param>
		/// <returns>
		/// 処理に成功した時は０。<br />
		/// 失敗した時は１。<br />
		/// 重大なエラーが発生したとき－９９９９。<br />
		/// 接続エラーが発生したとき－４００７。<br />
		/// 返却値が0以外の場合に引数のメタデータ内のプロパティ(各モデルクラスの戻り値)は無保証。<br />
		/// </returns>
		public int GetMicLinkageInfo(int camID, out NetworkMicModel micLinkageCamInfo, bool isMic)
		{
			APLog.Print("AsDB", APLogIniDefine.LOG_LEVEL_DEBUG,
				"NetworkMicMicInfo.GetMicLinkageInfoFromLinkageCamID() camID = " + camID);

			// エラーステータス初期化
			int iErrInfo = -9999;

			// Both branches store the id in the same ID property. isMic only chooses which query
			// reads it: the one matching NETWORK_MIC_ID or the one matching LINKAGE_CAMERA_ID.
			if (isMic)
			{
				this._sqlMicLinkageInfo.ID = camID;

				// DB接続無限リトライ
				SQLiteDBConnection.ExecTransCommand(
					this._sqlMicLinkageInfo.GetMicLinkageInfoFromMicID,
					0,
					1000,
					false);
			}
			else
			{
				this._sqlMicLinkageInfo.ID = camID;

				// DB接続無限リトライ
				SQLiteDBConnection.ExecTransCommand(
					this._sqlMicLinkageInfo.GetMicLinkageInfoFromLinkageCameraID,
					0,
					1000,
					false);
			}

			// The out value is never null here. With no match, the caller gets a newly constructed
			// model together with status 1.
			micLinkageCamInfo = new NetworkMicModel();

			if (this._sqlMicLinkageInfo.MicLinkageCamInfo.Count == 0)
			{
				iErrInfo = 1;
			}
			else
			{
				iErrInfo = 0;

				// Mic連動情報取得結果設定
				foreach (KeyValuePair<int, NetworkMicModel> info
					in this._sqlMicLinkageInfo.MicLinkageCamInfo)
				{
					// Both by-id SQL methods return after adding their first row, so the
					// dictionary holds at most one entry and this loop takes that one.
					micLinkageCamInfo = info.Value;
					break;
				}
			}

			return iErrInfo;
		}

		/// <summary>
		/// Mic亜連動カメラ情報取得
		/// </summary>
		/// <param name="micLinkageCamInfo">Mic亜連動カメラ情報</param>
		/// <returns>
		/// 処理に成功した時は０。<br />
		/// 失敗した時は１。<br />
		/// 重大なエラーが発生したとき－９９９９。<br />
		/// 接続エラーが発生したとき－４００７。<br />
		/// 返却値が0以外の場合に引数のメタデータ内のプロパティ(各モデルクラスの戻り値)は無保証。<br />
		/// </returns>
		public int GetMicLinkageInfo(out Dictionary<int, NetworkMicModel> micLinkageCamInfo)
		{
			APLog.Print("AsDB", APLogIniDefine.LOG_LEVEL_DEBUG,
				"NetworkMicMicInfo.GetExtractionAudioInfo()");
			micLinkageCamInfo = new Dictionary<int, NetworkMicModel>();

			// エラーステータス初期化
			int iErrInfo = -9999;

			// DB接続無限リトライ
			SQLiteDBConnection.ExecTransCommand(
				this._sqlMicLinkageInfo.GetMicLinkageInfo,
				0,
				1000,
				false);

			// Copies the entries into a dictionary the caller owns, separate from the one the
			// component keeps. The NetworkMicModel objects themselves are shared, not copied.
			micLinkageCamInfo =
				new Dictionary<int, NetworkMicModel>(this._sqlMicLinkageInfo.MicLinkageCamInfo);

			// An empty linkage table yields an empty dictionary and status 1.
			if (micLinkageCamInfo.Count == 0)
			{
				iErrInfo = 1;
			}
			else
			{
				iErrInfo = 0;
			}

			return iErrInfo;
		}
		#endregion Mic亜連動カメラ情報取得
		#endregion (機能)
	}
}
