/*
 * Answers the framework's catalog-info queries for a fixed camera without sending any request.
 * Each method throws ArgumentNullException when no connection is given and otherwise returns an OK
 * result built locally. GetHdrInfo returns at most one item built from the given names.
 * GetSummerInfo returns an empty SummerInfoItem, and the remaining methods return results with no
 * data.
 */
using System;
using System.Collections.ObjectModel;
using System.Net;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FixedCamera
{
    /// <summary>
    /// 各種カタログ情報取得クラスです。
    /// </summary>
    public class CatalogInfoComponent : ICatalogInfo, ICommand
    {
        /// <summary>
        /// Hdr情報取得CGIを実行します。
        /// </summary>
        /// <param name="connection">HttpConnectionオブジェクト</param>
        /// <param name="dispCatalogName">当該アーキテクチャにおける表示用カタログ名</param>
        /// <param name="baseCatalogName">フレームワーク側で吸収すべきBaseカタログ名</param>
        /// <param name="catalogName">CGI側から取得したカタログ名</param>
        /// <param name="getSecureInfoData">GetSecureInfoData オブジェクト</param>
        /// <param name="camName">カメラ名</param>
        /// <param name="isSec">認証ならTrue、認証しないのであればfalseを指定</param>
        /// <param name="mac">SecureCgi暗号化を行うMacAddress</param>
        /// <returns>Hdr情報取得CGIの実行結果</returns>
        public HdrInfoData GetHdrInfo(HttpConnection connection, String dispCatalogName, string baseCatalogName, String catalogName, GetSecureInfoData getSecureInfoData, String camName, bool isSec, String mac)
        {
            APLog.Print("FixedCamera", APLog.LogLevel.Debug1, "CatalogInfoComponent.GetHdrInfo()");
            // The connection is checked even though no request is sent through it, so a null still
            // fails as it would for a camera that is queried.
            if (null == connection)
                throw new ArgumentNullException("connection");

            // When dispCatalogName is null the collection stays empty, and the caller gets OK with
            // no HDR items.
            Collection<HdrInfoItem> itemColl = new Collection<HdrInfoItem>();
            //1の固定（指定が必要なのか不明）
            if (dispCatalogName != null)
            {
                // The item pairs the display name with the catalog name from the caller and the
                // camera name.
                HdrInfoItem item = new HdrInfoItem(1, dispCatalogName, catalogName, camName);
                itemColl.Add(item);
            }
            return new HdrInfoData(CatalogInfoCallCgiResult.OK, itemColl, false);
        }
        
        /// <summary>
        /// Summer情報取得CGIを実行します。
        /// </summary>
        /// <param name="connection">HttpConnectionオブジェクト</param>
        /// <returns>Summer情報取得CGIの実行結果</returns>
        public SummerInfoData GetSummerInfo(HttpConnection connection)
        {
            APLog.Print("FixedCamera", APLog.LogLevel.Debug1, "CatalogInfoComponent.GetSummerInfo()");
            if (null == connection)
                throw new ArgumentNullException("connection");

            try
            {
                SummerInfoItem item = new SummerInfoItem();
                // The item is newly constructed rather than read from the camera, so it carries
                // only SummerInfoItem's default values.
                return new SummerInfoData(CatalogInfoCallCgiResult.OK, item);
            }
            catch (WebException ex)
            {
                // On a WebException the result is Error with a null item, so callers must check
                // the result before reading the item.
                APLog.Print("FixedCamera", APLog.LogLevel.Debug1, "CatalogInfoComponent.GetSummerInfo() ★WebException ex=" + ex.Message);
                return new SummerInfoData(CatalogInfoCallCgiResult.Error, (SummerInfoItem)null);
            }
        }

        /// <summary>
        /// Terminal情報取得CGIを実行します。
        /// </summary>
        /// <param name="connection">HttpConnectionオブジェクト</param>
        /// <returns>Terminal情報取得CGIの実行結果</returns>
        public TerminalInfoData GetTerminalInfo(HttpConnection connection)
        {
            APLog.Print("FixedCamera", APLog.LogLevel.Debug1, "CatalogInfoComponent.GetTerminalInfo()");
            if (null == connection)
                throw new ArgumentNullException("connection");

            // The payload is null, so callers receive success with no terminal data to read.
            return new TerminalInfoData(CatalogInfoCallCgiResult.OK, null);
        }

        /// <summary>
        /// NODE情報取得CGIを実行します。
        /// </summary>
        /// <param name="connection">HttpConnectionオブジェクト</param>
        /// <returns>NODE情報取得CGIの実行結果</returns>
        public ServerNodeInfoData GetNodeInfo(HttpConnection connection)
        {
            APLog.Print("FixedCamera", APLog.LogLevel.Debug1, "CatalogInfoComponent.GetNodeInfo()");
            if (null == connection)
                throw new ArgumentNullException("connection");

            // Only a result code is returned; no node data is attached.
            return new ServerNodeInfoData(CatalogInfoCallCgiResult.OK);
        }

        /// <summary>
        /// NetworkMic情報取得CGIを実行します。
        /// </summary>
        /// <param name="connection">HttpConnectionオブジェクト</param>
        /// <param name="getSecureInfoData">GetSecureInfoData オブジェクト</param>
        /// <param name="isSec">認証ならTrue、認証しないのであればfalseを指定</param>
        /// <param name="mac">SecureCgi暗号化を行うMacAddress</param>
        /// <returns>NetworkMic情報取得CGIの実行結果</returns>
        public NetworkMicInfoData GetNetworkMicInfo(HttpConnection connection, GetSecureInfoData getSecureInfoData, bool isSec, String mac)
        {
            APLog.Print("FixedCamera", APLog.LogLevel.Debug1, "CatalogInfoComponent.GetNetworkMicInfo()");
            if (null == connection)
                throw new ArgumentNullException("connection");

            // The secure-info object, isSec and MAC are accepted for the interface, but the result
            // is OK with a null payload regardless of their values.
            return new NetworkMicInfoData(CatalogInfoCallCgiResult.OK, null);
        }

        /// <summary>
        /// FailOver情報取得CGIを実行します。
        /// </summary>
        /// <param name="connection">HttpConnectionオブジェクト</param>
        /// <returns>FailOver情報取得CGIの実行結果</returns>
        public FailOverInfoData GetFailOverInfo(HttpConnection connection)
        {
            APLog.Print("FixedCamera", APLog.LogLevel.Debug1, "CatalogInfoComponent.GetFailOverInfo()");
            if (null == connection)
                throw new ArgumentNullException("connection");

            // Success with a null payload; no failover data is gathered.
            return new FailOverInfoData(CatalogInfoCallCgiResult.OK, null);
        }
    }
}
