/*
 * Answers each catalog-information query with a result built locally rather than read from the
 * connection: every method checks only that the connection is non-null and then returns a data
 * object marked CatalogInfoCallCgiResult.NORMA. The header query is the only one whose content
 * depends on its arguments, holding at most one item made from the caller's display name, catalog
 * name and camera name. The summer query returns a default item, and the remaining queries return
 * a null payload or none at all. No state is kept, so one instance can serve any number of calls.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Np1000
{
	/// <summary>
	///  CatalogInfo.cgi のレスポンス情報を取得するクラスです。
	/// </summary>
	public class CatalogInfoComponent : ICatalogInfo, ICommand
	{
		#region コンストラクタ
		/// <summary>
		///  CatalogInfoComponent クラスのインスタンスを初期化します。
		/// </summary>
		public CatalogInfoComponent()
		{
		}
		#endregion

		#region メソッド
		/// <summary>
		///  CatalogInfo.cgi（popHotWorkInfo）のレスポンス情報を取得します。
		/// </summary>
		/// <param name="connection">HTTP 接続オブジェクト</param>
		/// <param name="dispCatalogName">ユーザ表示用カタログ名称</param>
		/// <param name="baseCatalogName">通信用カタログ名称(ベースフォルダ名)</param>
		/// <param name="catalogName">通信用カタログ名称(階層フォルダ名)</param>
		/// <param name="getSecureInfoData">暗号化通信管理データクラス</param>
		/// <param name="camName">カメラの機器名</param>
		/// <param name="isSec">暗号化通信可能な端末かどうか</param>
		/// <param name="mac">MACアドレス（正確には、ログオン用クエリに文字変換して付与されていたMACアドレス文字列</param>
		/// <returns>HdrInfoData型の値。cgiGetの実行結果。</returns>
		public HdrInfoData GetHdrInfo(
					HttpConnection connection,
					string dispCatalogName,
					string baseCatalogName,
					string catalogName,
					GetSecureInfoData getSecureInfoData,
					string camName,
					bool isSec,
					string mac)
		{
			APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CatalogInfoComponent.GetHdrInfo()");
			
			// A null connection is the only rejected argument; baseCatalogName, getSecureInfoData,
			// isSec and mac are never read.
			if (null == connection) {
				throw new ArgumentNullException("connection");
			}

			Collection<HdrInfoItem> colHdrInfoItem = new Collection<HdrInfoItem>();
			// A null display name gives an empty collection rather than an error, so the caller
			// gets a NORMA result with zero items. Otherwise exactly one item is added with index
			// 1, and catalogName and camName are passed through even if null.
			if(null != dispCatalogName) {
				HdrInfoItem hdrInfoItem = new HdrInfoItem(1, dispCatalogName, catalogName, camName);
				colHdrInfoItem.Add(hdrInfoItem);
			}
			return new HdrInfoData(CatalogInfoCallCgiResult.NORMA, colHdrInfoItem, false);
		}

		/// <summary>
		///  CatalogInfo.cgi（popSummerInfo）のレスポンス情報を取得します。
		/// </summary>
		/// <param name="connection">HTTP 接続オブジェクト</param>
		/// <returns>SummerInfoData型の値。cgiGetの実行結果。</returns>
		public SummerInfoData GetSummerInfo(HttpConnection connection) 
		{
			APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CatalogInfoComponent.GetSummerInfo()");
			
			if (null == connection) {
				throw new ArgumentNullException("connection");
			}

			// Only object construction runs inside the try, so the usual path returns a default
			// SummerInfoItem with NORMA. If a WebException does reach the catch, it is logged and
			// an ERROR result with a null item is returned, so callers should check the result
			// before reading the item.
			try {
                SummerInfoItem item = new SummerInfoItem();

				return new SummerInfoData(CatalogInfoCallCgiResult.NORMA, item);
			} catch (System.Net.WebException webEx) {
				APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CatalogInfoComponent.GetSummerInfo() ★WebException ex=" + webEx.Message);
				return new SummerInfoData(CatalogInfoCallCgiResult.ERROR, null);
			}
		}

		/// <summary>
		///  CatalogInfo.cgi（popTerminalInfo）のレスポンス情報を取得します。
		/// </summary>
		/// <param name="connection">HTTP 接続オブジェクト</param>
		/// <returns>TerminalInfoData型の値。cgiGetの実行結果。</returns>
		public TerminalInfoData GetTerminalInfo(HttpConnection connection) 
		{
			APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CatalogInfoComponent.GetTerminalInfo()");
			
			if (null == connection) {
				throw new ArgumentNullException("connection");
			}

			// The terminal payload is null even though the result is NORMA, so callers cannot rely
			// on the status alone before dereferencing it.
			return new TerminalInfoData(CatalogInfoCallCgiResult.NORMA, null);
		}

		/// <summary>
		///  CatalogInfo.cgi（popNode）のレスポンス情報を取得します。
		/// </summary>
		/// <param name="connection">HTTP 接続オブジェクト</param>
		/// <returns>ServerNodeInfoData型の値。cgiGetの実行結果。</returns>
		public ServerNodeInfoData GetNodeInfo(HttpConnection connection) 
		{
			APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CatalogInfoComponent.GetNodeInfo()");
			
			if (null == connection) {
				throw new ArgumentNullException("connection");
			}

			// Node information carries only the result code; nothing is read from the connection.
			return new ServerNodeInfoData(CatalogInfoCallCgiResult.NORMA);
		}

		/// <summary>
		///  CatalogInfo.cgi（popNetworkMicInfo）のレスポンス情報を取得します。
		/// </summary>
		/// <param name="connection">HTTP 接続オブジェクト</param>
		/// <param name="getSecureInfoData">暗号化通信管理データクラス</param>
		/// <param name="isSec">暗号化通信可能な端末かどうか</param>
		/// <param name="mac">MACアドレス（正確には、ログオン用クエリに文字変換して付与されていたMACアドレス文字列</param>
		/// <returns>NetworkMicInfoData型の値。cgiGetの実行結果。</returns>
		public NetworkMicInfoData GetNetworkMicInfo(
			HttpConnection connection,
			GetSecureInfoData getSecureInfoData,
			bool isSec,
			string mac) 
		{
			APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CatalogInfoComponent.GetNetworkMicInfo()");
			
			if (null == connection) {
				throw new ArgumentNullException("connection");
			}

			// getSecureInfoData, isSec and mac are not read; the payload is null with a NORMA
			// result.
			return new NetworkMicInfoData(CatalogInfoCallCgiResult.NORMA, null);
		} 

		/// <summary>
		///  CatalogInfo.cgi（popFailOverInfo）のレスポンス情報を取得します。
		/// </summary>
		/// <param name="connection">HTTP 接続オブジェクト</param>
		/// <returns>FailOverInfo型の値。cgiGetの実行結果。</returns>
		public FailOverInfoData GetFailOverInfo(HttpConnection connection)
		{
			APLog.Print("Np1000", APLog.LogLevel.DEBUG, "CatalogInfoComponent.GetFailOverInfo()");
			
			if (null == connection) {
				throw new ArgumentNullException("connection");
			}

			// As with the other queries, the fail-over payload is null alongside a NORMA result.
			return new FailOverInfoData(CatalogInfoCallCgiResult.NORMA, null);
		}
		#endregion
	}
}
