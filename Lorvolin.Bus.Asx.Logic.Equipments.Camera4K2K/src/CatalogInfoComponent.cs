/*
 * Answers catalogue information queries for this camera without contacting it. Each method throws
 * ArgumentNullException when the connection is null and otherwise returns a Success result built
 * locally. GetHdrInfo returns one item per channel, and GetSummerInfo returns a new
 * SummerInfoItem. The terminal, node, network-mic and fail-over queries return null lists or
 * items.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System;
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Camera4K2K
{
	public class CatalogInfoComponent : ICatalogInfo, ICommand
	{
		/// <summary>
		/// The number of channels the HDR loop below reports.
		/// </summary>
		private const int Camera4K2KCount = 4;

		public HdrInfoData GetHdrInfo(HttpConnection connection, string dispCatalogName, string catalogName, GetSecureInfoData getSecureInfoData, string camName)
		{
			APLog.Print("Camera4K2K", APLog.LogLevel.Info, "CatalogInfoComponent.GetHdrInfo()");
			if (connection == null)
			{
				throw new ArgumentNullException("connection");
			}
			Collection<HdrInfoItem> collection = new Collection<HdrInfoItem>();
			// A null dispCatalogName gives an empty collection, still marked Success.
			if (dispCatalogName != null)
			{
				for (int i = 1; i <= Camera4K2KCount; i++)
				{
					// Items are numbered 1 to 4, and each carries the same catalogue and camera
					// names.
					collection.Add(new HdrInfoItem((short)i, dispCatalogName, catalogName, camName));
				}
			}
			return new HdrInfoData(CatalogInfoCallCgiResult.Success, collection);
		}

		public SummerInfoData GetSummerInfo(HttpConnection connection)
		{
			APLog.Print("Camera4K2K", APLog.LogLevel.Info, "CatalogInfoComponent.GetSummerInfo()");
			if (connection == null)
			{
				throw new ArgumentNullException("connection");
			}
			// The item is a freshly constructed SummerInfoItem with nothing filled in here.
			SummerInfoItem systemInfo = new SummerInfoItem();
			return new SummerInfoData(CatalogInfoCallCgiResult.Success, systemInfo);
		}

		public TerminalInfoData GetTerminalInfo(HttpConnection connection)
		{
			APLog.Print("Camera4K2K", APLog.LogLevel.Info, "CatalogInfoComponent.GetTerminalInfo()");
			if (connection == null)
			{
				throw new ArgumentNullException("connection");
			}
			// Callers receive null rather than an empty collection, together with Success.
			Collection<TerminalInfoItem> terminalInfoItemList = null;
			return new TerminalInfoData(CatalogInfoCallCgiResult.Success, terminalInfoItemList);
		}

		public ServerNodeInfoData GetNodeInfo(HttpConnection connection)
		{
			APLog.Print("Camera4K2K", APLog.LogLevel.Info, "CatalogInfoComponent.GetNodeInfo()");
			if (connection == null)
			{
				throw new ArgumentNullException("connection");
			}
			// As with the terminal query, the list is null while the result is Success.
			Collection<ServerNodeInfoItem> nodeInfoItemList = null;
			return new ServerNodeInfoData(CatalogInfoCallCgiResult.Success, nodeInfoItemList, "", 0);
		}

		public NetworkMicInfoData GetNetworkMicInfo(HttpConnection connection, GetSecureInfoData getSecureInfoData)
		{
			APLog.Print("Camera4K2K", APLog.LogLevel.Info, "CatalogInfoComponent.GetNetworkMicInfo()");
			if (connection == null)
			{
				throw new ArgumentNullException("connection");
			}
			// The list is null while the result is Success.
			Collection<NetworkMicInfoItem> networkMicInfoItemList = null;
			return new NetworkMicInfoData(CatalogInfoCallCgiResult.Success, networkMicInfoItemList);
		}

		// The interface's forms: the base catalogue name, the security flag and the MAC address play no
		// part for this camera.
		HdrInfoData ICatalogInfo.GetHdrInfo(HttpConnection connection, string dispCatalogName, string baseCatalogName, string catalogName, GetSecureInfoData getSecureInfoData, string camName, bool isSec, string mac)
		{
			return GetHdrInfo(connection, dispCatalogName, catalogName, getSecureInfoData, camName);
		}

		NetworkMicInfoData ICatalogInfo.GetNetworkMicInfo(HttpConnection connection, GetSecureInfoData getSecureInfoData, bool isSec, string mac)
		{
			return GetNetworkMicInfo(connection, getSecureInfoData);
		}

		public FailOverInfoData GetFailOverInfo(HttpConnection connection)
		{
			APLog.Print("Camera4K2K", APLog.LogLevel.Info, "CatalogInfoComponent.GetFailOverInfo()");
			if (connection == null)
			{
				throw new ArgumentNullException("connection");
			}
			// No fail-over data is produced: the item is null while the result is Success.
			FailOverInfoItem failoverInfo = null;
			return new FailOverInfoData(CatalogInfoCallCgiResult.Success, failoverInfo);
		}
	}
}
