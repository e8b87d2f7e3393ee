/*
 * Builds catalog information results for this camera type without sending any request over the
 * given connection: each method only checks that the connection is non-null and then returns a
 * Success result. Only GetHdrInfo fills in data, taken from the names passed to it; the summer,
 * terminal, node, microphone and failover results carry default-constructed, null or fixed
 * payloads.
 */
using System;
using System.Collections.ObjectModel;
using System.Net;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CameraH265
{
    /// <summary>
    /// カタログ情報制御 コンポーネントクラス
    /// </summary>
    public class CatalogInfoComponent : ICatalogInfo, ICommand
    {
        /// <summary>
        /// Hdr情報取得を行う。
        /// </summary>
        /// <param name="connection">HTTP通信</param>
        /// <param name="dispCatalogName">カタログ情報の表示名</param>
        /// <param name="catalogName">機種名</param>
        /// <param name="getSecureInfoData">カメラ情報</param>
        /// <param name="camName">カメラ名</param>
        /// <returns>Hdr情報</returns>
        public HdrInfoData GetHdrInfo(HttpConnection connection, string dispCatalogName, string baseCatalogName, string catalogName, GetSecureInfoData getSecureInfoData, string camName, bool isSec, string mac)
        {
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CatalogInfoComponent.GetHdrInfo()");

            if (connection == null)
            {
                // Every method here throws ArgumentNullException on a null connection before
                // building a result, even though the connection is not otherwise read.
                throw new ArgumentNullException("connection");
            }

            var items = new Collection<HdrInfoItem>();
            // Without a display name the collection stays empty, yet the result still reports
            // Success; for example, a null dispCatalogName yields Success with zero items.
            if (dispCatalogName != null)
            {
                // The item is built only from dispCatalogName, catalogName and camName as passed;
                // catalogName and camName are not tested for null.
                var item = new HdrInfoItem(
                    1,
                    dispCatalogName,
                    catalogName,
                    camName);
                items.Add(item);
            }

            return new HdrInfoData(
                CatalogInfoCallCgiResult.Success,
                items
            );
        }


        /// <summary>
        /// Summer情報取得を行う。
        /// </summary>
        /// <param name="connection">HTTP通信</param>
        /// <returns>Summer情報</returns>
        public SummerInfoData GetSummerInfo(HttpConnection connection)
        {
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CatalogInfoComponent.GetSummerInfo()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // A WebException raised inside this block is logged and turned into an Error result
            // with a null item instead of propagating; other exception types pass through.
            try
            {
                // A default-constructed item is returned, not one filled from the camera.
                var item = new SummerInfoItem();

                return new SummerInfoData(
                    CatalogInfoCallCgiResult.Success,
                    item
                );
            }
            catch (WebException wex)
            {
                // ログ出力(例外エラー)
                APLog.Print("CameraH265", APLog.LogLevel.Debug,
                    "CatalogInfoComponent.GetSummerInfo() ★WebException ex=" + wex.Message);
                return new SummerInfoData(CatalogInfoCallCgiResult.Error, (SummerInfoItem)null);
            }
        }

        /// <summary>
        /// Terminal情報取得を行う。
        /// </summary>
        /// <param name="connection">HTTP通信</param>
        /// <returns>Terminal情報</returns>
        public TerminalInfoData GetTerminalInfo(HttpConnection connection)
        {
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CatalogInfoComponent.GetTerminalInfo()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // Success with a null collection, so a caller receives null here rather than an empty
            // list.
            return new TerminalInfoData(
                CatalogInfoCallCgiResult.Success
                , (Collection<TerminalInfoItem>)null
            );
        }

        /// <summary>
        /// サーバーノード情報取得を行う。
        /// </summary>
        /// <param name="connection">HTTP通信</param>
        /// <returns>サーバーノード情報</returns>
        public ServerNodeInfoData GetNodeInfo(HttpConnection connection)
        {
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CatalogInfoComponent.GetNodeInfo()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // Success with a null node collection, plus a fixed empty string and zero for the
            // remaining fields.
            return new ServerNodeInfoData(
                CatalogInfoCallCgiResult.Success
                , (Collection<ServerNodeInfoItem>)null
                , ""
                , 0
            );
        }

        /// <summary>
        /// Network Microphone情報取得を行う。
        /// </summary>
        /// <param name="connection">HTTP通信</param>
        /// <param name="getSecureInfoData">カメラ情報</param>
        /// <returns>Network Microphone情報</returns>
        public NetworkMicInfoData GetNetworkMicInfo(HttpConnection connection, GetSecureInfoData getSecureInfoData, bool isSec, string mac)
        {
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CatalogInfoComponent.GetNetworkMicInfo()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            // The same shape as the terminal result: Success with a null microphone list; the
            // secure-info, isSec and mac arguments do not affect it.
            return new NetworkMicInfoData(
                CatalogInfoCallCgiResult.Success
                , (Collection<NetworkMicInfoItem>)null
            );
        }

        /// <summary>
        /// FailOver情報取得を行う。
        /// </summary>
        /// <param name="connection">HTTP通信</param>
        /// <returns>FailOver情報</returns>
        public FailOverInfoData GetFailOverInfo(HttpConnection connection)
        {
            APLog.Print("CameraH265", APLog.LogLevel.Debug, "CatalogInfoComponent.GetFailOverInfo()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // Failover data is reported as Success with a null item, unlike GetSummerInfo, which
            // returns a constructed item.
            return new FailOverInfoData(
                CatalogInfoCallCgiResult.Success
                , (FailOverInfoItem)null
            );
        }

    }
}
