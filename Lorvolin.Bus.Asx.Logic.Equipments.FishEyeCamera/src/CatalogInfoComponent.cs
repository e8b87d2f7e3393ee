/*
 * Implements the catalog-information queries for the fish-eye camera equipment. Each public method
 * writes a trace log entry and then rejects a null connection with ArgumentNullException. Only
 * after that check does it return a Success result. The HDR query is the only one that returns
 * real items: one per camera, built from the catalog and camera names passed in. The other methods
 * return a default item, a null payload or a bare result code.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FishEyeCamera
{
    /// <summary>
    /// プロダクトのカタログ情報処理コンポーネント。<br />
    /// </summary>
    public class CatalogInfoComponent : ICatalogInfo, ICommand
    {
#region 固定変数

        /// <summary>
        /// 魚眼カメラの台数<br />
        /// </summary>
        private const int FishEyeCameraCount = 4;

#endregion

#region HDR情報取得

        /// <summary>
        /// HDR情報を取得する。<br />
        /// </summary>
        /// <param name="connection">HttpConnection</param>
        /// <param name="camName">カメラ名</param>
        /// <returns>HDR情報</returns>
        public HdrInfoData GetHdrInfo(HttpConnection connection, string dispCatalogName, string baseCatalogName, string catalogName, GetSecureInfoData getSecureInfoData, string camName, bool isSec, string mac)
        {
            // The trace entry is written before the argument check, so a call that then fails on a
            // null connection still shows up in the log.
            APLog.Print("FishEyeCamera", APLog.LogLevel.Trace, "CatalogInfoComponent.GetHdrInfo()");

            //転送用HttpConnection の引数Nullチェック
            if (connection == null)
            {
                // The same guard runs in every method, so a null connection always ends the call
                // with an exception and never returns a Success result.
                throw new ArgumentNullException("connection");
            }

            Collection<HdrInfoItem> hdrInfoItems = new Collection<HdrInfoItem>();

            // When dispCatalogName is null, no items are added, yet the method still reports
            // Success with an empty collection.
            if (dispCatalogName != null)
            {
                // The loop runs from 1 to FishEyeCameraCount inclusive, so with the count of 4 it
                // creates items numbered 1, 2, 3 and 4. The largest index is 4, so the cast to
                // short cannot overflow.
                for (int i = 1; i <= FishEyeCameraCount; i++)
                {
                    // Every item shares the same dispCatalogName, catalogName and camName; only
                    // the index differs between the four cameras.
                    HdrInfoItem hdrInfoItem = new HdrInfoItem((short)i, dispCatalogName, catalogName, camName);
                    hdrInfoItems.Add(hdrInfoItem);
                }
            }

            // Success is reported whether the collection holds four items or none.
            return new HdrInfoData(CatalogInfoCallCgiResult.Success, hdrInfoItems, false);
        }

#endregion

#region 夏季情報取得

        /// <summary>
        /// SummerInfoData 夏季情報を取得する。<br />
        /// </summary>
        /// <param name="connection">HttpConnection</param>
        /// <returns>SummerInfoData 夏季情報</returns>
        public SummerInfoData GetSummerInfo(HttpConnection connection)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.Trace, "CatalogInfoComponent.GetSummerInfo()");

            //転送用HttpConnection の引数Nullチェック
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // A default-constructed summer item is returned as is; none of its members are set
            // here.
            SummerInfoItem summerInfoItem = new SummerInfoItem();

            return new SummerInfoData(CatalogInfoCallCgiResult.Success, summerInfoItem);
        }

#endregion

#region 端末情報取得

        /// <summary>
        /// TerminalInfoData  端末情報を取得する。<br />
        /// </summary>
        /// <param name="connection">HttpConnection</param>
        /// <returns>TerminalInfoData 端末情報</returns>
        public TerminalInfoData GetTerminalInfo(HttpConnection connection)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.Trace, "CatalogInfoComponent.GetTerminalInfo()");

            //転送用HttpConnection の引数Nullチェック
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // The terminal payload is null even though the result code is Success, so callers must
            // handle a missing payload.
            return new TerminalInfoData(CatalogInfoCallCgiResult.Success, null);
        }

#endregion

#region ノード情報取得

        /// <summary>
        /// ノード情報一覧を取得する。<br />
        /// </summary>
        /// <param name="connection">HttpConnection</param>
        /// <returns>ノード情報一覧(1ノードのみ)</returns>
        public ServerNodeInfoData GetNodeInfo(HttpConnection connection)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.Trace, "CatalogInfoComponent.GetNodeInfo()");

            //転送用HttpConnection の引数Nullチェック
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // Only the result code is supplied here, with no node entries passed to the
            // constructor.
            return new ServerNodeInfoData(CatalogInfoCallCgiResult.Success);
        }

#endregion

#region NetworkMic情報取得

        /// <summary>
        /// NetworkMic情報を取得する。<br />
        /// </summary>
        /// <param name="connection">HttpConnection</param>
        /// <param name="isSec">Security値</param>
        /// <param name="mac">Mac値</param>
        /// <returns>NetworkMic情報</returns>
        public NetworkMicInfoData GetNetworkMicInfo(HttpConnection connection, GetSecureInfoData getSecureInfoData, bool isSec, string mac)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.Trace, "CatalogInfoComponent.GetNetworkMicInfo()");

            //転送用HttpConnection の引数Nullチェック
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // The NetworkMic payload is null even though the result code is Success.
            return new NetworkMicInfoData(CatalogInfoCallCgiResult.Success, null);
        }

#endregion

#region フェイルオーバー情報取得

        /// <summary>
        /// フェイルオーバー情報を取得する。<br />
        /// </summary>
        /// <param name="connection">HttpConnection</param>
        /// <returns>フェイルオーバー情報</returns>
        public FailOverInfoData GetFailOverInfo(HttpConnection connection)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.Trace, "CatalogInfoComponent.GetFailOverInfo()");

            //転送用HttpConnection の引数Nullチェック
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // The failover payload is null even though the result code is Success, the same as the
            // terminal and NetworkMic queries.
            return new FailOverInfoData(CatalogInfoCallCgiResult.Success, null);
        }
#endregion
    }
}
