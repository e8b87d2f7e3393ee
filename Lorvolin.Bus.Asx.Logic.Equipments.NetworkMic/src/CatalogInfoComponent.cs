/*
 * Supplies catalog information for a network microphone through the ICatalogInfo methods, and most
 * of them answer with a fixed successful result without contacting the device. Each method logs
 * its name and rejects a null connection first, so callers must pass a connection even where it is
 * not otherwise read. Only GetNetworkMicInfo goes over the network: it calls a CGI through the
 * shared CgiSender and turns a WebException into a ConnectionFailed result, while any other
 * exception reaches the caller.
 */
using System;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic
{
   public class CatalogInfoComponent : ICatalogInfo, ICommand
   {
      /// <summary>
      /// 見出し情報取得
      /// </summary>
      /// <param name="dispCatalogName">カタログ表示名</param>
      /// <param name="catalogName">カタログ名</param>
      /// <param name="getSecureInfoData">セキュア情報取得結果データ</param>
      /// <param name="camName">カメラ名</param>
      /// <returns>見出し情報取得結果データ</returns>
      public HdrInfoData GetHdrInfo(HttpConnection connection, string dispCatalogName, string baseCatalogName, string catalogName, GetSecureInfoData getSecureInfoData, string camName, bool isSec, string mac)
      {
         APLog.Print("NetworkMic", APLog.LogLevel.Normal, "CatalogInfoComponent.GetHdrInfo()");
         if (connection == null)
         {
            throw new ArgumentNullException("connection");
         }

         // 結果生成
         Collection<HdrInfoItem> hdrInfoItems = new Collection<HdrInfoItem>();

         // With a null display name the result is still Success but holds no items, so callers
         // must handle an empty collection.
         if (dispCatalogName != null)
         {
            // The single header item is numbered 1 and is built only from the display name,
            // catalog name and camera name, so the other arguments do not change it.
            HdrInfoItem hdrInfoItem = new HdrInfoItem(1, dispCatalogName, catalogName, camName);
            hdrInfoItems.Add(hdrInfoItem);
         }

         return new HdrInfoData(CatalogInfoCallCgiResult.Success, hdrInfoItems);
      }

      /// <summary>
      /// サマー情報取得
      /// </summary>
      /// <returns>サマー情報取得結果データ</returns>
      public SummerInfoData GetSummerInfo(HttpConnection connection)
      {
         APLog.Print("NetworkMic", APLog.LogLevel.Normal, "CatalogInfoComponent.GetSummerInfo()");
         if (connection == null)
         {
            throw new ArgumentNullException("connection");
         }

         // 結果生成
         SummerInfoItem summerInfoItem = new SummerInfoItem();

         // A newly constructed SummerInfoItem is returned rather than null.
         return new SummerInfoData(CatalogInfoCallCgiResult.Success, summerInfoItem);
      }

      /// <summary>
      /// 端末情報取得
      /// </summary>
      /// <returns>端末情報取得結果データ</returns>
      public TerminalInfoData GetTerminalInfo(HttpConnection connection)
      {
         APLog.Print("NetworkMic", APLog.LogLevel.Normal, "CatalogInfoComponent.GetTerminalInfo()");
         if (connection == null)
         {
            throw new ArgumentNullException("connection");
         }

         // Reports success with a null payload, so consumers must null-check the data before using
         // it.
         return new TerminalInfoData(CatalogInfoCallCgiResult.Success, null);
      }

      /// <summary>
      /// サーバーノード情報取得
      /// </summary>
      /// <returns>サーバーノード情報取得結果データ</returns>
      public ServerNodeInfoData GetNodeInfo(HttpConnection connection)
      {
         APLog.Print("NetworkMic", APLog.LogLevel.Normal, "CatalogInfoComponent.GetNodeInfo()");
         if (connection == null)
         {
            throw new ArgumentNullException("connection");
         }

         // Success with null data, an empty string and zero, so nothing here identifies a server
         // node.
         return new ServerNodeInfoData(CatalogInfoCallCgiResult.Success, null, "", 0);
      }

      /// <summary>
      /// NetworkMic情報取得
      /// </summary>
      /// <param name="connection">通信設定</param>
      /// <returns>NetworkMic情報取得結果データ</returns>
      public NetworkMicInfoData GetNetworkMicInfo(HttpConnection connection, GetSecureInfoData getSecureInfoData, bool isSec, string mac)
      {
         APLog.Print("NetworkMic", APLog.LogLevel.Normal, "CatalogInfoComponent.GetNetworkMicInfo()");
         if (connection == null)
         {
            throw new ArgumentNullException("connection");
         }
         try
         {
            // The CGI name selects the request and the random value is its only argument. The
            // returned object is cast to NetworkMicInfoData, so any other result type raises
            // InvalidCastException, which is not caught here.
            return (NetworkMicInfoData)CgiSender.Instance.CallCgi(connection
                                                    , "NetworkMic_GetMicInfo_Cgi"
                                                    , new string[] { CgiSender.GetRandomValue });
         }
         catch (System.Net.WebException e)
         {
            APLog.Print("NetworkMic", APLog.LogLevel.Normal, string.Format("CatalogInfoComponent.GetNetworkMicInfo() ★WebException ex={0}", e.Message));
            // Only network-level failures end up here, and they become ConnectionFailed with null
            // data instead of an exception.
            return new NetworkMicInfoData(CatalogInfoCallCgiResult.ConnectionFailed, null);
         }
      }

      /// <summary>
      /// フェイルオーバー情報取得（マイクにはない）
      /// </summary>
      /// <returns>フェイルオーバー情報取得結果データ</returns>
      public FailOverInfoData GetFailOverInfo(HttpConnection connection)
      {
         APLog.Print("NetworkMic", APLog.LogLevel.Normal, "CatalogInfoComponent.GetFailOverInfo()");
         if (connection == null)
         {
            throw new ArgumentNullException("connection");
         }

         // Always succeeds with null data, matching the summary's note that a microphone has no
         // failover information.
         return new FailOverInfoData(CatalogInfoCallCgiResult.Success, null);
      }
   }
}
