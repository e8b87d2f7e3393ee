/*
 * Supplies catalog-information results for the Decoder device without contacting it. Each method
 * logs its call, rejects a null connection with ArgumentNullException, and then returns a fixed OK
 * result built locally. Only GetHdrInfo puts data into its result, as a single item from the
 * display and catalog names. The terminal, microphone and failover results carry null data, the
 * node result carries only the result code, and the summer result wraps a default-constructed
 * item. Nothing is read from or stored on the instance, so the methods may be called in any order.
 */
using System;
using System.Collections.ObjectModel;
using System.Net;
using System.Net.Sockets;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Equipments;

using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Decoder
{
    /// <summary>
    /// Decoder機器カタログ情報取得クラスです。
    /// </summary>
    public class CatalogInfoComponent : ICatalogInfo, ICommand
    {
        #region    ICatalogInfo メンバ

        /// <summary>
        /// HDR機器のHDR情報を取得します。
        /// </summary>
        /// <returns>HDR情報データ</returns>
        public HdrInfoData GetHdrInfo(HttpConnection connection, string dispCatalogName, string baseCatalogName, string catalogName, GetSecureInfoData getSecureInfoData, string camName, bool isSec, string mac)
        {
            // Each method logs its own name at Info level under the Decoder category before any
            // check, so a call is recorded even when it then throws.
            APLog.Print("Decoder", APLog.LogLevel.Info, "CatalogInfoComponent.GetHdrInfo()");

            // 引数がNULLならエラー
            if (connection == null)
            {
                // The connection is not used for any request below; this check only enforces that
                // callers pass one.
                throw new ArgumentNullException("connection");
            }

            // 仮のAPフォーマットを用意
            Collection<HdrInfoItem> hdrInfoItemCollection = new Collection<HdrInfoItem>();
            // With a null display name the collection stays empty but the result is still OK, so
            // callers must handle zero items.
            if(dispCatalogName != null)
            {
                // The item pairs the display name with catalogName, so one call yields at most one
                // item.
                HdrInfoItem item = new HdrInfoItem(1, dispCatalogName, catalogName);
                hdrInfoItemCollection.Add(item);
            }
            return new HdrInfoData(CatalogInfoCallCgiResult.OK, hdrInfoItemCollection, false);
        }

        /// <summary>
        /// HDR機器のサマー情報を取得します。
        /// </summary>
        /// <param name="connection">通信インスタンス</param>
        /// <returns>サマー情報</returns>
        public SummerInfoData GetSummerInfo(HttpConnection connection)
        {
            APLog.Print("Decoder", APLog.LogLevel.Info, "CatalogInfoComponent.GetSummerInfo()");

            // 引数がNULLならエラー
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            
            try
            {
                // 戻り値（仮）
                SummerInfoItem item = new SummerInfoItem();
                // The OK result wraps a default-constructed SummerInfoItem, so its fields hold
                // whatever that constructor sets.
                return new SummerInfoData(CatalogInfoCallCgiResult.OK,
                                          item);
            }
            catch (WebException ex)
            {
                APLog.Print("Decoder",
                            APLog.LogLevel.Info,
                            "CatalogInfoComponent.GetSummerInfo() ★WebException ex=" + ex.Message);

                return new SummerInfoData(CatalogInfoCallCgiResult.NG, null);
            }
        }

        /// <summary>
        /// HDR機器の端末情報を取得します。
        /// </summary>
        /// <returns>端末情報データ</returns>
        public TerminalInfoData GetTerminalInfo(HttpConnection connection)
        {
            // The terminal result is OK with null data, so an OK result here does not mean
            // terminal data is present.
            APLog.Print("Decoder", APLog.LogLevel.Info, "CatalogInfoComponent.GetTerminalInfo()");

            // 引数がNULLならエラー
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // 今回はカタログ情報CGI対象外機器のため、本処理は不要（仮のAPフォーマットで返す）
            return new TerminalInfoData(CatalogInfoCallCgiResult.OK,
                                        null);
        }

        /// <summary>
        /// HDR機器のサーバーノード情報を取得します。
        /// </summary>
        /// <returns>サーバーノードデータ</returns>
        public ServerNodeInfoData GetNodeInfo(HttpConnection connection)
        {
            // The node result is built from the result code alone, with no payload to read.
            APLog.Print("Decoder", APLog.LogLevel.Info, "CatalogInfoComponent.GetNodeInfo()");

            // 引数がNULLならエラー
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // 今回はカタログ情報CGI対象外機器のため、本処理は不要（仮のAPフォーマットで返す）
            return new ServerNodeInfoData(CatalogInfoCallCgiResult.OK);
        }

        /// <summary>
        /// HDR機器のネットワークマイク状態を取得します。
        /// </summary>
        /// <returns>ネットワークマイク状態情報データ</returns>
        public NetworkMicInfoData GetNetworkMicInfo(HttpConnection connection, GetSecureInfoData getSecureInfoData, bool isSec, string mac)
        {
            // As with the terminal result, an OK microphone result carries null data.
            APLog.Print("Decoder", APLog.LogLevel.Info, "CatalogInfoComponent.GetNetworkMicInfo()");

            // 引数がNULLならエラー
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // 今回はカタログ情報CGI対象外機器のため、本処理は不要（仮のAPフォーマットで返す）
            return new NetworkMicInfoData(CatalogInfoCallCgiResult.OK,
                                          null);
        }

        /// <summary>
        /// HDR機器のフェイルオーバー情報を取得します。
        /// </summary>
        /// <returns>フェイルオーバー情報データ</returns>
        public FailOverInfoData GetFailOverInfo(HttpConnection connection)
        {
            // The failover result is likewise OK with null data.
            APLog.Print("Decoder", APLog.LogLevel.Info, "CatalogInfoComponent.GetFailOverInfo()");

            // 引数がNULLならエラー
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // 今回はカタログ情報CGI対象外機器のため、本処理は不要（仮のAPフォーマットで返す）
            return new FailOverInfoData(CatalogInfoCallCgiResult.OK,
                                        null);
        }

        #endregion
    }
}
