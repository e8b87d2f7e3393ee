/*
 * Answers catalog queries for an Hd300 device. GetHdrInfo and GetSummerInfo send a named CGI
 * request through the shared CgiSender instance, passing an array that holds only
 * CgiSender.GetRandomValue, and cast the reply to their result type. If the request fails with a
 * WebException, that failure is logged and returned as a result carrying
 * CatalogInfoNetworkWebError instead of being thrown. The other getters never contact the device
 * and return a fixed Success result with a null payload. Every method logs its entry and rejects a
 * null connection before doing anything else.
 */
using System;
using System.Net;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{

	/// <summary>
	/// カタログ電文処理クラス
	/// CGIの通信は機器との通信で実装する。
	/// </summary>
	public class CatalogInfoComponent : ICatalogInfo, ICommand
	{

		/// <summary>
		/// カタログ機器状態の取得を行う
		/// </summary>
		/// <param name="connection">機器接続クラス</param>
		/// <param name="dispCatalogName">表示用の機種名</param>
		/// <param name="catalogName">機種名</param>
		/// <returns>機器のカタログ状態</returns>
		public HdrInfoData GetHdrInfo(HttpConnection connection, string dispCatalogName, string baseCatalogName, string catalogName, GetSecureInfoData getSecureInfoData, string camName, bool isSec, string mac)
		{
			APLog.Print("Hd300", APLog.LogLevel.Info, "CatalogInfoComponent.GetHdrInfo()");

			// The null check runs before the CGI call, so a missing connection surfaces as
			// ArgumentNullException and is never mistaken for a network error.
			if (connection == null)
			{
				throw new ArgumentNullException("connection");
			}
			HdrInfoData cgiResult;

			try
			{
                // The cast expects CallCgi to return HdrInfoData for this CGI name. Only
                // WebException is caught below, so any other exception, including a failed cast,
                // reaches the caller.
                cgiResult = (HdrInfoData)CgiSender.Instance.CallCgi(connection, "Hd300HdrInfo_Cgi", new string[] { CgiSender.GetRandomValue });
			}
			catch (WebException ex)
			{
				APLog.Print("Hd300", APLog.LogLevel.Info, "CatalogInfoComponent.GetHdrInfo() ★WebException ex=" + ex.Message);
				// Turning the network failure into a result code means callers check the result's
				// status instead of catching exceptions.
				cgiResult =  new HdrInfoData(CatalogInfoCallCgiResult.CatalogInfoNetworkWebError, null);
			}

			return cgiResult;


		}


		/// <summary>
		/// Summerサーバー機器状態の取得を行う
		/// </summary>
		/// <param name="connection">機器接続クラス</param>
		/// <returns>機器のSummer状態</returns>
		public SummerInfoData GetSummerInfo(HttpConnection connection)
		{
			APLog.Print("Hd300", APLog.LogLevel.Info, "CatalogInfoComponent.GetSummerInfo()");

			if (connection == null)
			{
				throw new ArgumentNullException("connection");
			}

			SummerInfoData cgiResult;

			try
			{
                // Same pattern as GetHdrInfo, but with a different CGI name and a SummerInfoData
                // result.
                cgiResult = (SummerInfoData)CgiSender.Instance.CallCgi(connection, "Hd300AsGetInfo_Cgi", new string[] { CgiSender.GetRandomValue });

			}
			catch (WebException ex)
			{
				APLog.Print("Hd300", APLog.LogLevel.Info, "CatalogInfoComponent.GetSummerInfo() ★WebException ex=" + ex.Message);
				// As in GetHdrInfo, a network failure comes back as a result code with a null
				// payload.
				cgiResult =  new SummerInfoData(CatalogInfoCallCgiResult.CatalogInfoNetworkWebError, null);
			}

			return cgiResult;


		}

		/// <summary>
		/// 表示用端末情報を返します。常に成功を返します。
		/// </summary>
		/// <param name="connection">機器接続クラス</param>
		/// <returns>端末情報</returns>
		public TerminalInfoData GetTerminalInfo(HttpConnection connection)
		{
			APLog.Print("Hd300", APLog.LogLevel.Info, "CatalogInfoComponent.GetTerminalInfo()");

			if (connection == null)
			{
				throw new ArgumentNullException("connection");
			}

			// No request is sent, so the result is always Success, whatever the state of the
			// device.
			TerminalInfoData result = new TerminalInfoData(CatalogInfoCallCgiResult.Success, null);

			return result;
		}


		/// <summary>
		/// サーバノード情報を返します。常に成功を返します。
		/// </summary>
		/// <param name="connection">機器接続クラス</param>
		/// <returns>サーバノード情報</returns>
		public ServerNodeInfoData GetNodeInfo(HttpConnection connection)
		{
			APLog.Print("Hd300", APLog.LogLevel.Info, "CatalogInfoComponent.GetNodeInfo()");

			if (connection == null)
			{
				throw new ArgumentNullException("connection");
			}

			// Built without any device call. The empty string and zero fill the last two
			// constructor arguments.
			ServerNodeInfoData result = new ServerNodeInfoData(
				CatalogInfoCallCgiResult.Success
				, null
				, ""
				, 0);

			return result;
		}


		/// <summary>
		/// ネットワークマイク情報を返します。常に成功を返します。
		/// </summary>
		/// <param name="connection">機器接続クラス</param>
		/// <returns>ネットワークマイク情報</returns>
		public NetworkMicInfoData GetNetworkMicInfo(HttpConnection connection, GetSecureInfoData getSecureInfoData, bool isSec, string mac)
		{
			APLog.Print("Hd300", APLog.LogLevel.Info, "CatalogInfoComponent.GetNetworkMicInfo()");

			if (connection == null)
			{
				throw new ArgumentNullException("connection");
			}

			// The security and MAC arguments are not read. The result is always Success with a
			// null payload.
			NetworkMicInfoData result = new NetworkMicInfoData(CatalogInfoCallCgiResult.Success, null);

			return result;
		}


		/// <summary>
		/// フェイルオーバー情報を返します（この機器にはありません）。常に成功を返します。
		/// </summary>
		/// <param name="connection">機器接続クラス</param>
		/// <returns>フェイルオーバー情報</returns>
		public FailOverInfoData GetFailOverInfo(HttpConnection connection)
		{
			APLog.Print("Hd300", APLog.LogLevel.Info, "CatalogInfoComponent.GetFailOverInfo()");

			if (connection == null)
			{
				throw new ArgumentNullException("connection");
			}

			// Always returns Success with a null payload, so callers must not treat Success as
			// meaning that failover data exists.
			return new FailOverInfoData(CatalogInfoCallCgiResult.Success, null);
		}
	}
}
