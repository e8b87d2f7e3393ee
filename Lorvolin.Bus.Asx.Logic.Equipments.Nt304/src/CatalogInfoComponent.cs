/*
 * Answers the catalog information queries without contacting the device. Each getter checks that
 * an HttpConnection was given, builds its result locally, and returns a Success result code. Only
 * GetHdrInfo fills in data, creating one entry per channel from the catalog names passed in. The
 * other getters return a default Summer item, null item data, or a bare node result. No request is
 * made, so the connection is only checked for null.
 */
using System;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using DataCommon = Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
    /// <summary>
    /// カタログ情報コンポーネントクラス
    /// </summary>
    public class CatalogInfoComponent : ICatalogInfo, ICommand
    {
        /// <summary>
        /// エンコーダーカメラチャンネル数
        /// </summary>
        private const int EncoderCameraCount = 4;


        #region メソッド

        // ********************
        // Get処理
        // ********************
        /// <summary>
        /// HDR情報を取得する。
        /// </summary>
        /// <param name="connection">[I] HTTP接続情報</param>
        /// <param name="dispCatalogName">[I] カタログ名(表示用)</param>
        /// <param name="baseCatalogName">[I] カタログ名(ベースネーム)</param>
        /// <param name="catalogName">[I] カタログ名(大文字)</param>
        /// <param name="getSecureInfoData">[I] セキュア情報</param>
        /// <param name="camName">[I] カメララベル</param>
        /// <param name="isSec">[I] セキュアモードフラグ</param>
        /// <param name="mac">[I] MACアドレス</param>
        /// <returns>カタログ情報結果HDR情報クラス</returns>
        public HdrInfoData GetHdrInfo(HttpConnection connection, string dispCatalogName, string baseCatalogName, string catalogName, GetSecureInfoData getSecureInfoData, string camName, bool isSec, string mac)
        {
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "CatalogInfoComponent.GetHdrInfo()");

            // The null check runs first, so even this local-only method throws
            // ArgumentNullException when the connection is missing.
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // The collection starts empty. If dispCatalogName is null it stays empty, and the
            // method still reports Success.
            Collection<HdrInfoItem> hdrInfoCollection = new Collection<HdrInfoItem>();

            //表示用カタログ名取得結果判定
            if (dispCatalogName != null)
            {
                //Number.CHを有効状態とする。
                int count = 0;
                // Only this exact catalogName value gets a single entry; every other name gets
                // EncoderCameraCount entries. The comparison is ordinal and case-sensitive, so a
                // name differing only in case falls into the multi-channel branch.
                if (catalogName == "IND_GXE100")
                {
                    //チャンネルなし
                    count = 1;
                }
                else
                {
                    // EncoderCameraCount fixes the channel count at 4; nothing from the device
                    // decides it.
                    count = EncoderCameraCount;
                }

                // Channels are numbered from 1: with count 4 the items carry 1, 2, 3 and 4, each
                // with the same display and catalog names.
                for(int chno=1; chno <= count; chno++ )
                {      
                      HdrInfoItem hdrInfoItem = new HdrInfoItem((short)chno, dispCatalogName, catalogName);
                      hdrInfoCollection.Add(hdrInfoItem);
                }
            }

            //結果
            return new HdrInfoData(DataCommon.CatalogInfoCallCgiResult.Success, hdrInfoCollection, false);
        }


        /// <summary>
        ///  Summer情報を取得する。
        /// </summary>
        /// <param name="connection">[I] HTTP接続情報</param>
        /// <returns>カタログ情報結果Summer情報クラス</returns>
        public SummerInfoData GetSummerInfo(HttpConnection connection)
        {
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "CatalogInfoComponent.GetSummerInfo()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            // A default SummerInfoItem is returned rather than null, so callers get an item
            // holding whatever defaults its constructor sets.
            SummerInfoItem summerItem = new SummerInfoItem();
            return new SummerInfoData(DataCommon.CatalogInfoCallCgiResult.Success, summerItem);
        }


        /// <summary>
        /// Terminal情報を取得する。
        /// </summary>
        /// <param name="connection">[I] HTTP接続情報</param>
        /// <returns>カタログ情報結果Terminal情報クラス</returns>
        public TerminalInfoData GetTerminalInfo(HttpConnection connection)
        {
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "CatalogInfoComponent.GetTerminalInfo()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // The terminal data is null; callers must not expect an item here.
            return new TerminalInfoData(DataCommon.CatalogInfoCallCgiResult.Success, null);
        }

        /// <summary>
        /// ノード情報を取得する。
        /// </summary>
        /// <param name="connection">[I] HTTP接続情報</param>
        /// <returns>カタログ情報結果ノード情報クラス</returns>
        public ServerNodeInfoData GetNodeInfo(HttpConnection connection)
        {
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "CatalogInfoComponent.GetNodeInfo()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // The node result carries the Success code and no further data.
            return new ServerNodeInfoData(DataCommon.CatalogInfoCallCgiResult.Success);
        }

        /// <summary>
        /// ネットワークマイク情報を取得する。
        /// </summary>
        /// <param name="connection">[I] HTTP接続情報</param>
        /// <param name="getSecureInfoData">[I] セキュア情報</param>
        /// <param name="isSec">[I] セキュアモードフラグ</param>
        /// <param name="mac">[I] MACアドレス</param>
        /// <returns>カタログ情報結果ネットワークマイク情報クラス</returns>
        public NetworkMicInfoData GetNetworkMicInfo(HttpConnection connection, GetSecureInfoData getSecureInfoData, bool isSec, string mac)
        {
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "CatalogInfoComponent.GetNetworkMicInfo()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // Network microphone data is null whatever getSecureInfoData, isSec and mac hold.
            return new NetworkMicInfoData(DataCommon.CatalogInfoCallCgiResult.Success, null);
        }

        /// <summary>
        /// FailOver情報を取得する。
        /// </summary>
        /// <param name="connection">[I] HTTP接続情報</param>
        /// <returns>カタログ情報結果FailOver情報クラス</returns>
        public FailOverInfoData GetFailOverInfo(HttpConnection connection)
        {
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "CatalogInfoComponent.GetFailOverInfo()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // FailOver data is null; the Success code means only that the call completed.
            return new FailOverInfoData(DataCommon.CatalogInfoCallCgiResult.Success, null);
        }
        #endregion
    }
}
