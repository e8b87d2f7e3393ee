/*
 * Gives the POS equipment its catalog information: a list of header items, one per POS terminal ID
 * read from the transaction database, plus fixed replies for the summer, terminal, node, network
 * mic and fail-over queries. Only GetHdrInfo reaches outside the process, and it returns a status
 * code instead of throwing for database and data errors. Every method first rejects a null
 * connection with ArgumentNullException, thrown outside any try block so it reaches the caller as
 * an exception. The other getters return OK with a default or null payload and read nothing.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;

namespace Lorvolin.Bus.Asx.Logic.Equipments.POS
{
	/// <summary>
	/// POSコンポーネントクラスです。
	/// </summary>
	public class CatalogInfoComponent : ICatalogInfo, ICommand
	{
		/// <summary>
		/// ヘッダー情報カタログ情報を取得します。
		/// </summary>
		/// <param name="connection">接続情報を表す HttpConnection オブジェクト</param>
		/// <param name="dispCatalogName">情報カタログ名</param>
		/// <param name="catalogName">情報カタログ名</param>
		/// <returns>ヘッダー情報カタログ情報を表す HdrInfoData オブジェクト</returns>
		/// <exception cref="ArgumentNullException">
		/// 引数 connection が null の場合
		/// </exception>
		public HdrInfoData GetHdrInfo(HttpConnection connection, string dispCatalogName, string baseCatalogName, string catalogName, GetSecureInfoData getSecureInfoData, string camName, bool isSec, string mac)
		{
			APLog.Print("POS", APLog.LogLevel.Debug, "CatalogInfoComponent.GetHdrInfo()");
			// 引数チェック
			if (connection == null)
			{
				throw new ArgumentNullException("connection");
			}
			try
			{
				// The database session is opened with fixed timeouts of 5 and 150, the same values
				// the health check uses when its equipment type gives none, so catalog settings do
				// not change them here.
				SqlPOSInfo sql = new SqlPOSInfo(connection.HostName, connection.UserId, connection.Password, 5, 150);
				Collection<HdrInfoItem> OutList = new Collection<HdrInfoItem>();
				Collection<string> TransactionTerminalList = sql.GetPOSTerminalIDListInfo();
				foreach (string strTran in TransactionTerminalList)
				{
					// Each terminal ID becomes an item whose other fields are fixed placeholders,
					// with the ID as the eighth argument; the duplicate and range checks below use
					// the Port of that item.
					HdrInfoItem item = new HdrInfoItem(1, "0", "", "0", "", "", "", strTran, "", "", "", "");
					// This is a linear scan of the items accepted so far, so a repeat of any
					// earlier Port fails the whole call, and the valid items already collected are
					// not returned.
					foreach (HdrInfoItem itemTemp in OutList)
					{
						if (item.Port == itemTemp.Port)
						{
							APLog.Print("POS", APLog.LogLevel.Debug, "CatalogInfoComponent.GetHdrInfo() Duplicate Terminal : " + item.Port);
							return new HdrInfoData(CatalogInfoCallCgiResult.ErrorDuplicateTerminal, null);
						}
					}
					// Only Ports 0 to 999 are accepted, so 1000 or -1 ends the call with
					// ErrorUndefinedTerminal.
					if (item.Port < 0 || 999 < item.Port)
					{// 1-3桁以外
						APLog.Print("POS", APLog.LogLevel.Debug, "CatalogInfoComponent.GetHdrInfo() Invalid Terminal : " + item.Port);
						return new HdrInfoData(CatalogInfoCallCgiResult.ErrorUndefinedTerminal, null);
					}
					// The limit is checked after the Add, so at least one item is always kept:
					// with a maximum of 4 and six IDs, the first four are returned with OK, and a
					// maximum of 0 still returns one item.
					OutList.Add(item);
					// ターミナル登録は、最大件数に制限
					if (OutList.Count >= ConstantManager.Instance.GetAsInt("POSTransactionDBServer_MaxTerminal"))
					{
						APLog.Print("POS", APLog.LogLevel.Debug, "CatalogInfoComponent.GetHdrInfo() Terminal Over " + ConstantManager.Instance.GetAsInt("POSTransactionDBServer_MaxTerminal"));
						break;
					}
				}
				// An empty ID list from the database, or a loop that adds nothing, gives
				// ErrorNotregistered rather than OK with an empty collection.
				if (OutList.Count > 0)
				{
					return new HdrInfoData(CatalogInfoCallCgiResult.OK, OutList);
				}
				else
				{
					APLog.Print("POS", APLog.LogLevel.Debug, "CatalogInfoComponent.GetHdrInfo() Terminal is not registered");
					return new HdrInfoData(CatalogInfoCallCgiResult.ErrorNotregistered, null);
				}
			}
			catch (Exception ex)
			{
				// Any exception from the database read, item construction or constant lookup is
				// logged with its stack trace and reported as ErrorAccessDB, with no items.
				APLog.Print("POS", APLog.LogLevel.Error, "CatalogInfoComponent.GetHdrInfo() ★WebException ex=" + ex.Message + ", StackTrace = " + ex.StackTrace);
				return new HdrInfoData(CatalogInfoCallCgiResult.ErrorAccessDB, null);
			}
		}

		/// <summary>
		/// SummerInfo要求のCGIを発行するメソッド
		/// </summary>
		/// <param name="connection">HTTPコネクション情報</param>
		/// <returns>SummerInfo要求のCGI結果を格納したSummerInfoDataオブジェクト</returns>
		/// <exception cref="ArgumentNullException">引数connectionが無い場合</exception>
		public SummerInfoData GetSummerInfo(HttpConnection connection)
		{
			APLog.Print("POS", APLog.LogLevel.Debug, "CatalogInfoComponent.GetSummerInfo()");
			// 引数チェック
			if (connection == null)
			{
				throw new ArgumentNullException("connection");
			}

			// Callers get a default-constructed item rather than null for this query.
			SummerInfoItem item = new SummerInfoItem();
			return new SummerInfoData(CatalogInfoCallCgiResult.OK, item);
		}

		/// <summary>
		/// TerminalInfo要求のCGIを発行するメソッド
		/// </summary>
		/// <param name="connection">HTTPコネクション情報</param>
		/// <returns>TerminalInfo要求のCGI結果を格納したTerminalInfoDataオブジェクト</returns>
		/// <exception cref="ArgumentNullException">引数connectionが無い場合</exception>
		public TerminalInfoData GetTerminalInfo(HttpConnection connection)
		{
			APLog.Print("POS", APLog.LogLevel.Debug, "CatalogInfoComponent.GetTerminalInfo()");
			// 引数チェック
			if (connection == null)
			{
				throw new ArgumentNullException("connection");
			}

			// Like the node, network mic and fail-over getters, this performs no request and
			// always reports OK with a null payload.
			return new TerminalInfoData(CatalogInfoCallCgiResult.OK, null);
		}

		/// <summary>
		/// NodeInfo要求のCGIを発行するメソッド
		/// </summary>
		/// <param name="connection">HTTPコネクション情報</param>
		/// <returns>NodeInfo要求のCGI結果を格納したTerminalInfoDataオブジェクト</returns>
		/// <exception cref="ArgumentNullException">引数connectionが無い場合</exception>
		public ServerNodeInfoData GetNodeInfo(HttpConnection connection)
		{
			APLog.Print("POS", APLog.LogLevel.Debug, "CatalogInfoComponent.GetNodeInfo()");
			// 引数チェック
			if (connection == null)
			{
				throw new ArgumentNullException("connection");
			}

			// The node reply carries a null list, an empty string and 0 alongside the OK status.
			return new ServerNodeInfoData(CatalogInfoCallCgiResult.OK, null, "", 0);
		}

		/// <summary>
		/// NodeInfo要求のCGIを発行するメソッド
		/// </summary>
		/// <param name="connection">HTTPコネクション情報</param>
		/// <returns>NodeInfo要求のCGI結果を格納したNetworkMicInfoDataオブジェクト</returns>
		/// <exception cref="ArgumentNullException">引数connectionが無い場合</exception>
		public NetworkMicInfoData GetNetworkMicInfo(HttpConnection connection, GetSecureInfoData getSecureInfoData, bool isSec, string mac)
		{
			APLog.Print("POS", APLog.LogLevel.Debug, "CatalogInfoComponent.GetNetworkMicInfo()");
			// 引数チェック
			if (connection == null)
			{
				throw new ArgumentNullException("connection");
			}

			return new NetworkMicInfoData(CatalogInfoCallCgiResult.OK, null);
		}

		/// <summary>
		/// フェイルオーバー情報を取得します。
		/// </summary>
		/// <param name="connection">HTTPコネクション情報</param>
		/// <returns>FailOverInfoDataオブジェクト</returns>
		/// <exception cref="ArgumentNullException">引数connectionが無い場合</exception>
		public FailOverInfoData GetFailOverInfo(HttpConnection connection)
		{
			APLog.Print("POS", APLog.LogLevel.Debug, "CatalogInfoComponent.GetFailOverInfo()");
			// 引数チェック
			if (connection == null)
			{
				throw new ArgumentNullException("connection");
			}

			return new FailOverInfoData(CatalogInfoCallCgiResult.OK, null);
		}
	}
}
