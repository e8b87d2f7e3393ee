/*
 * Answers catalog-information queries for this camera type with fixed results rather than data
 * read from the device. Every method rejects a null connection with ArgumentNullException and
 * otherwise returns an OK result without using the connection. Only GetHdrInfo returns any items,
 * built from the names it is given.
 */
using System;
using System.Collections.ObjectModel;
using System.Net;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera
{
	public class CatalogInfoComponent : ICatalogInfo, ICommand
	{
		public HdrInfoData GetHdrInfo(HttpConnection connection, string dispCatalogName, string baseCatalogName, string catalogName, GetSecureInfoData getSecureInfoData, string camName, bool isSec, string mac)
		{
			APLog.Print("CapabilityCamera", APLog.LogLevel.Always, "CatalogInfoComponent.GetHdrInfo()");
			if (connection == null)
			{
				throw new ArgumentNullException("connection");
			}
			// The list holds one item numbered 1 when dispCatalogName is non-null and stays empty
			// otherwise. baseCatalogName, getSecureInfoData, isSec and mac are not read.
			Collection<HdrInfoItem> items = new Collection<HdrInfoItem>();
			if (dispCatalogName != null)
			{
				HdrInfoItem item = new HdrInfoItem(1, dispCatalogName, catalogName, camName);
				items.Add(item);
			}
			return new HdrInfoData(CatalogInfoCallCgiResult.OK, items, false);
		}

		public SummerInfoData GetSummerInfo(HttpConnection connection)
		{
			APLog.Print("CapabilityCamera", APLog.LogLevel.Always, "CatalogInfoComponent.GetSummerInfo()");
			if (connection == null)
			{
				throw new ArgumentNullException("connection");
			}
			// A WebException raised while building the result is logged and turned into an NG
			// result with a null item instead of propagating. Other exception types still
			// propagate.
			try
			{
				SummerInfoItem summerInfo = new SummerInfoItem();
				return new SummerInfoData(CatalogInfoCallCgiResult.OK, summerInfo);
			}
			catch (WebException ex)
			{
				APLog.Print("CapabilityCamera", APLog.LogLevel.Always, "CatalogInfoComponent.GetSummerInfo() ★WebException ex=" + ex.Message);
				return new SummerInfoData(CatalogInfoCallCgiResult.NG, null);
			}
		}

		public TerminalInfoData GetTerminalInfo(HttpConnection connection)
		{
			APLog.Print("CapabilityCamera", APLog.LogLevel.Always, "CatalogInfoComponent.GetTerminalInfo()");
			if (connection == null)
			{
				throw new ArgumentNullException("connection");
			}
			// Success comes with null data here, and the network mic and fail-over queries below
			// work the same way, so callers get OK but no information.
			return new TerminalInfoData(CatalogInfoCallCgiResult.OK, null);
		}

		public ServerNodeInfoData GetNodeInfo(HttpConnection connection)
		{
			APLog.Print("CapabilityCamera", APLog.LogLevel.Always, "CatalogInfoComponent.GetNodeInfo()");
			if (connection == null)
			{
				throw new ArgumentNullException("connection");
			}
			return new ServerNodeInfoData(CatalogInfoCallCgiResult.OK);
		}

		public NetworkMicInfoData GetNetworkMicInfo(HttpConnection connection, GetSecureInfoData getSecureInfoData, bool isSec, string mac)
		{
			APLog.Print("CapabilityCamera", APLog.LogLevel.Always, "CatalogInfoComponent.GetNetworkMicInfo()");
			if (connection == null)
			{
				throw new ArgumentNullException("connection");
			}
			return new NetworkMicInfoData(CatalogInfoCallCgiResult.OK, null);
		}

		public FailOverInfoData GetFailOverInfo(HttpConnection connection)
		{
			APLog.Print("CapabilityCamera", APLog.LogLevel.Always, "CatalogInfoComponent.GetFailOverInfo()");
			if (connection == null)
			{
				throw new ArgumentNullException("connection");
			}
			return new FailOverInfoData(CatalogInfoCallCgiResult.OK, null);
		}
	}
}
